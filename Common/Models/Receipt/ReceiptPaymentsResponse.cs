/*
 * Lists the payments made against one receipt, identified by Id, number, date and cancel state.
 * Each payment gives its method, amount, returned flag and date. It can also hold card details as
 * a CardPaymentDetailResponse.
 */
using Common.Models.CardTerminal;

namespace Common.Models.Receipt
{
    public class ReceiptPaymentsResponse : ResponseData
    {
        public override string Key => Id.ToString();

        public long Id { get; set; }
        public string Number { get; set; }
        public DateTime Date { get; set; }
        public bool IsCanceled { get; set; }

        /// <summary>
        /// Starts empty, so a receipt with no payments shows an empty list rather than null.
        /// </summary>
        public IList<ReceiptPaymentItemResponse> Payments { get; set; } = new List<ReceiptPaymentItemResponse>();
    }

    public class ReceiptPaymentItemResponse
    {
        public long Id { get; set; }
        /// <summary>
        /// Typed PaymentTypes, not the PaymentMethods enum used on receipts.
        /// </summary>
        public PaymentTypes PaymentMethod { get; set; }
        public decimal Amount { get; set; }
        public bool IsReturned { get; set; }
        public DateTime Date { get; set; }
        public CardPaymentDetailResponse CardPaymentDetail { get; set; }
    }
}
