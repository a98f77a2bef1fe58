/*
 * Carries a cash disbursement to record: the customer, decimal amount, payment method and
 * description. Id is nullable, so it can be left null.
 */
namespace Common.Models.CashOperation
{
    /// <summary>
    /// Disbursement request
    /// </summary>
    [Serializable]
    public class CashDisbursementRequest
    {
        public long? Id { get; set; }
        public CustomerRequest Customer { get; set; }
        public decimal Amount { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public string Description { get; set; }
    }
}
