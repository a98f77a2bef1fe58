/*
 * Returns the cash operation id, which as text is the key.
 */
using Common.Models;

public class RefundCardPaymentResponse : ResponseData
{
    public long CashOperationId { get; set; }

    public override string Key => CashOperationId.ToString();
}
