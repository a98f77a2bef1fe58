/*
 * Returns a transaction with its invoice, ticket and available photo sessions, keyed by Id as
 * text.
 */
using Common.Models.Invoice;

namespace Common.Models.Transaction.Response
{
    public class TransactionWithInvoiceResponseData : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public InvoiceResponse Invoice { get; set; }
        public Ticket Ticket { get; set; }
        public IList<AvailablePhotoSession> AvailablePhotoSessions { get; set; }
    }
}
