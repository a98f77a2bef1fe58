/*
 * Short invoice summary keyed by Id as text, used for the correction list in InvoiceResponse.
 */
namespace Common.Models.Invoice;

public class InvoiceBaseResponse : ResponseData
{
    public override string Key => Id.ToString();
    public long Id { get; set; }
    public string Number { get; set; }
    public decimal TotalAmountBrutto { get; set; }
    public decimal AmountToReturn { get; set; }
}
