/*
 * Refund request against an earlier card payment id, with an amount, a cancellation flag and card
 * details.
 */
using Common.Models.Transaction;

public class RefundCardPaymentRequest
{
    public long OriginalPaymentId { get; set; }
    public decimal CardAmount { get; set; }
    public bool IsCancellation { get; set; }
    public CardPaymentDetail CardPaymentDetail { get; set; }
}
