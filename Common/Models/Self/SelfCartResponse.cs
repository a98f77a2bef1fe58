/*
 * Returns a self-service cart, keyed by SelfTransactionId as text. It holds the payment method,
 * photo session, tax id and item lines.
 */
using Common.Models.Product;

namespace Common.Models.Self
{
    public class SelfCartResponse : ResponseData
    {
        public override string Key => SelfTransactionId.ToString();
        public long SelfTransactionId { get; set; }
        public PaymentMethods PaymentMethod { get; set; }

        public int PhotoSessionId { get; set; }
        public string TaxId { get; set; }
        /// <summary>
        /// Starts empty, so a cart with no lines shows an empty collection rather than null.
        /// </summary>
        public ICollection<SelfCartItem> Items { get; set; } = new List<SelfCartItem>();
    }

    /// <summary>
    /// One cart line: a product applied to a specific photo, with its count, gross and net amounts,
    /// VAT data, Pkwiu, discounts and crop settings.
    /// </summary>
    public class SelfCartItem
    {
        public int Count { get; set; }
        public decimal Brutto { get; set; }
        public decimal Netto { get; set; }
        public string VatCode { get; set; }
        public ProductType ProductType { get; set; }
        /// <summary>
        /// Both VatRate and VatPercent are nullable decimals. Neither is derived from the other
        /// here, so each must be set on its own.
        /// </summary>
        public decimal? VatRate { get; set; }
        public decimal VatValue { get; set; }

        public long PhotoId { get; set; }
        public int PhotoIndex { get; set; }
        public int PhotoSessionId { get; set; }
        public int PhotoSessionNumber { get; set; }
        public string Pkwiu { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }

        public decimal? VatPercent { get; set; }
        public IList<ProductDiscountInfo> DiscountInfo { get; set; }
        public CropSettingRequest Crop { get; set; }
    }
}
