/*
 * A transaction to record, with net and gross totals, a UID, a total discount and its item lines.
 * TransactionItems has no initialiser and can be null.
 */
namespace Common.Models.Transaction
{
    [Serializable]
    public class TransactionRequest
    {
        public decimal AmountNetto { get; set; }
        public decimal AmountBrutto { get; set; }
        public string UID { get; set; }
        public decimal TotalDiscount { get; set; }
        public IList<TransactionItemRequest> TransactionItems { get; set; }
    }
}
