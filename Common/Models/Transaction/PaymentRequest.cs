/*
 * One payment in a request, with its kind, amount and card details.
 */
using System;

namespace Common.Models.Transaction;

[Serializable]
public class PaymentRequest
{
    public PaymentTypes PaymentKind { get; set; }
    public decimal PayedAmount { get; set; }
    public CardPaymentDetail CardPaymentDetails { get; set; }
}
