/*
 * Invoice data sent by a client: customer, totals, dates, payment method, notes, client type and
 * the list of payments.
 */
using System;
using System.Collections.Generic;

namespace Common.Models.Transaction;

[Serializable]
public class InvoiceRequest
{
    public CustomerRequest Customer { get; set; }
    public decimal TotalNetto { get; set; }
    public decimal TotalBrutto { get; set; }
    public decimal TotalDiscount { get; set; }
    public decimal VatValue { get; set; }
    /// <summary>
    /// Dates are DateOnly here, while InvoiceResponse uses DateTime; RealizeDate is optional but
    /// PaymentTerm is not.
    /// </summary>
    public DateOnly? RealizeDate { get; set; }
    public DateOnly PaymentTerm { get; set; }
    public PaymentMethods PaymentMethod { get; set; }
    public decimal AmountPayed { get; set; }
    public string Attentions { get; set; }
    public IList<PaymentRequest> Payments { get; set; }
    public ClientTypes ClientType { get; set; }
}
