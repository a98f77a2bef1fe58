/*
 * Returns one cash receipt with the same fields as ResponseCashDisbursementData: number, customer,
 * PersonName, date, amount, payment method, description and company data. It is keyed by Id as
 * text.
 */
namespace Common.Models.CashOperation
{
    /// <summary>
    /// Receipt response data
    /// </summary>
    public class ResponseCashReceiptData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public string Number { get; set; }
        public CustomerResponseData Customer { get; set; }
        public string PersonName { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public string Description { get; set; }

        public CompanyData CompanyData { get; set; }

    }
}
