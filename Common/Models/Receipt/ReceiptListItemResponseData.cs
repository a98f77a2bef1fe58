/*
 * A receipt summary for lists. It has the fields of ReceiptResponseData without CanceledAt, the
 * per-method paid amounts and Items. IsCanceled is nullable, so null stays distinct from false.
 * Key is Id as text.
 */
namespace Common.Models.Receipt
{
    public class ReceiptListItemResponseData : ResponseData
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
        public bool? IsCanceled { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsFiscalized { get; set; }
        public bool IsPrinted { get; set; }
    }
}
