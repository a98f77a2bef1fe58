/*
 * Returns a disbursement to bank. It has the shape of ResponseCashDisbursementData without
 * Customer and PaymentMethod, and is keyed by Id as text.
 */
namespace Common.Models.CashOperation
{
    public class ResponseCashDisbursementToBankData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public string Number { get; set; }
        public string PersonName { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public CompanyData CompanyData { get; set; }
    }
}
