/*
 * Returns a full receipt: header, buyer data, totals, cancel and fiscal flags, the amount paid by
 * each method, and its lines as ReceiptItemResponseData. Key is Id as text.
 */
namespace Common.Models.Receipt
{
    public class ReceiptResponseData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public string Number { get; set; }
        public DateTime CreatedAt { get; set; }
        public string PersonFullName { get; set; }
        public string Nip { get; set; }
        public decimal Amount { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from false; CanceledAt is likewise null when no cancel
        /// time is held.
        /// </summary>
        public bool? IsCanceled { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime? CanceledAt { get; set; }
        public bool IsFiscalized { get; set; }
        public bool IsPrinted { get; set; }
        /// <summary>
        /// Each payment method has its own amount, and bank transfer is split into prepaid and
        /// paid. This type does not check that they add up to Amount.
        /// </summary>
        public decimal AmountPayedByCash { get; set; }
        public decimal AmountPayedByCard { get; set; }

        public decimal AmountPrePayedByBankTransfer { get; set; }
        public decimal AmountPayedByBankTransfer { get; set; }
        /// <summary>
        /// No initialiser, so it is null unless filled.
        /// </summary>
        public IList<ReceiptItemResponseData> Items { get; set; }
    }
}
