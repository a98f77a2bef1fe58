/*
 * Sends back a self-service transaction's choices: the tax id, payment method, rule acceptance and
 * the chosen items.
 */
namespace Common.Models.Self
{
    [Serializable]
    public class UpdateSelfTransactionRequest
    {
        public long SelfTransactionId { get; set; }
        public string TaxId { get; set; }
        public PaymentMethods PaymentMethod { get; set; }
        public bool RuleAccepted { get; set; }
        /// <summary>
        /// Starts empty, so a request with no items sends an empty collection rather than null.
        /// </summary>
        public ICollection<UpdateSelfTransactionItemRequest> Items { get; set; } = new List<UpdateSelfTransactionItemRequest>();
    }

    [Serializable]
    public class UpdateSelfTransactionItemRequest
    {
        /// <summary>
        /// Each item links one ProductId to one PhotoId with a Count.
        /// </summary>
        public int ProductId { get; set; }
        public long PhotoId { get; set; }
        public int Count { get; set; }
    }
}
