/*
 * One payment recorded against an invoice: who made it, when, how much and by which payment type.
 */
using System;

namespace Common.Models.Invoice;

public class InvoicePaymentResponse
{
    public long Id { get; set; }
    public long InvoiceId { get; set; }
    public DateTime CreatedAt { get; set; }
    public int PersonId { get; set; }
    public DateTime Date { get; set; }
    public decimal AmountPayed { get; set; }
    public PaymentTypes PaymentMethod { get; set; }
}
