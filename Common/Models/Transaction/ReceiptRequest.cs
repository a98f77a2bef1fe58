/*
 * Carries a receipt to record, with creation and sale dates, tax id, net and gross prices,
 * discount, VAT, a printed flag, the main payment method and the list of payments.
 */
namespace Common.Models.Transaction
{
    [Serializable]
    public class ReceiptRequest
    {
        public DateTime CreatedAt { get; set; }
        public DateTime Date { get; set; }
        public string TaxId { get; set; }
        public decimal PriceNetto { get; set; }
        public decimal PriceBrutto { get; set; }
        public decimal Discount { get; set; }
        public decimal VatValue { get; set; }
        public bool IsPrinted { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        /// <summary>
        /// No initialiser, so it is null unless the sender fills it.
        /// </summary>
        public IList<PaymentRequest> Payments { get; set; }
    }
}
