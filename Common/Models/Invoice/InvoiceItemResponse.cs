/*
 * One invoice line: name, net and gross price, quantity, VAT rate or code, optional discount and a
 * link to an original item.
 */
namespace Common.Models.Invoice;

public class InvoiceItemResponse
{
    public long Id { get; set; }
    public string Name { get; set; }
    public decimal PriceNetto { get; set; }
    public decimal PriceBrutto { get; set; }
    public decimal? VatPercent { get; set; }
    public string Pkwiu { get; set; }
    public int Quantity { get; set; }
    public long? OriginalItemId { get; set; }
    public string VatCode { get; set; }
    public decimal? Discount { get; set; }
}
