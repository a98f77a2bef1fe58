/*
 * One line of a transaction to record: product, Pkwiu, VAT code, net and gross prices, quantity,
 * photo, optional discount and crop settings.
 */
namespace Common.Models.Transaction
{
    [Serializable]
    public class TransactionItemRequest
    {
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string Pkwiu { get; set; }
        public string VatCode { get; set; }
        public decimal Netto { get; set; }
        public decimal Brutto { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Both VAT fields are nullable and are sent as given; nothing here computes them from
        /// Brutto the way Product does.
        /// </summary>
        public decimal? VatValue { get; set; }
        public decimal? VatPercent { get; set; }
        public ProductType ProductType { get; set; }
        public long PhotoId { get; set; }
        public decimal? Discount { get; set; }
        public CropSettingRequest Crop { get; set; }
    }
}
