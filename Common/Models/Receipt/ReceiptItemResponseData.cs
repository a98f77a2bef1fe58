/*
 * Returns one receipt line: name, quantity, gross and net amounts, VAT rate and value, product
 * type, VAT code and an optional discount, keyed by Id as text. Unlike Product, Netto and VatValue
 * are stored here, not computed.
 */
namespace Common.Models.Receipt
{
    public class ReceiptItemResponseData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public DateTime CreatedAt { get; set; }
        public string Name { get; set; }
        public decimal Brutto { get; set; }
        public decimal Netto { get; set; }
        public int Quantity { get; set; }
        public decimal? VatPrecent { get; set; }
        public decimal VatValue { get; set; }
        public ProductType ProductType { get; set; }
        public string VatCode { get; set; }
        public decimal? Discount { get; set; }
    }
}
