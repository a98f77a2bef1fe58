/*
 * Names by ReceiptId the single receipt to cancel.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Models.Receipt
{
    [Serializable]
    public class CancelReceiptRequest
    {
        public long ReceiptId { get; set; }
    }
}
