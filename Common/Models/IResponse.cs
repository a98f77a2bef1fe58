/*
 * Outcome of a request: a settable success flag, plus read-only data and error code.
 */
namespace Common.Models
{
    public interface IResponse
    {
        bool IsSuccess { get; set; }
        ResponseData Data { get; }
        int ErrorCode { get; }
    }
}
