/*
 * Returns the id of a receipt refund operation, and that id as text is its key.
 */
using Common.Models;
using Common.Models.Photo;

namespace LordaTor.Db.Models;

public class RefundReceiptResponse : ResponseData
{
    public long OperationId { get; set; }
    public override string Key => OperationId.ToString();

    /// <summary>
    /// Leaves OperationId at 0.
    /// </summary>
    public RefundReceiptResponse()
    {
    }

    public RefundReceiptResponse(long operationId)
    {
        OperationId = operationId;
    }
}
