/*
 * Failure response carrying an error code and, optionally, error details.
 */
namespace Common.Models;

public class ErrorResponse : Response
{
    public ErrorResponse(int code)
    {
        ErrorCode = code;
        IsSuccess = false;
    }

    public ErrorResponse(int code, ErrorResponseData data)
    {
        ErrorCode = code;
        Data = data;
        IsSuccess = false;
    }

    /// <summary>
    /// Wraps the message in ErrorResponseData with the same code; Message stays unset.
    /// </summary>
    public ErrorResponse(int code, string message)
    {
        ErrorCode = code;
        Data = new ErrorResponseData { ErrorCode = ErrorCode, UserMessage = message };
        IsSuccess = false;
    }
}
