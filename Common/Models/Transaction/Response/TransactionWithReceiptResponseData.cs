/*
 * Returns a transaction with its receipt, ticket and available photo sessions, keyed by Id as
 * text.
 */
using Common.Models.Receipt;

namespace Common.Models.Transaction.Response
{
    public class TransactionWithReceiptResponseData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public ReceiptResponseData Receipt { get; set; }
        public Ticket Ticket { get; set; }
        public IList<AvailablePhotoSession> AvailablePhotoSessions { get; set; }
    }
}
