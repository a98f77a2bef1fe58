/*
 * Carries a failed server reply: a status code and, when the server sent them, decoded error
 * details whose message becomes the exception message. ToString puts a line with those details in
 * front of the base exception text.
 */
using System;
using System.Runtime.Serialization.Formatters;
using Common.Models;

namespace PhotoPresentation.Comms;

public class ErrorResponseException : Exception
{
    /// <summary>
    /// This stays 0 unless a constructor that takes a code was used.
    /// </summary>
    public int ErrorCode;
    public ErrorResponseData ErrorDetail { get; set; }

    public ErrorResponseException() : base()
    {
    }
    public ErrorResponseException(int code):base()
    {
        ErrorCode = code;
    }
    /// <summary>
    /// If error is null, the base receives a null message and falls back to the default exception
    /// message.
    /// </summary>
    public ErrorResponseException(ErrorResponseData error):base(error?.Message)
    {
        ErrorDetail = error;
    }
    public ErrorResponseException(int code, ErrorResponseData error):base(error?.Message)
    {
        ErrorCode = code;
        ErrorDetail = error;
    }
    public ErrorResponseException(string message):base(message)
    {

    }

    public ErrorResponseException(string message, Exception exc):base(message,exc)
    {

    }

    /// <summary>
    /// Without details, the result starts with a bare newline and then the base text.
    /// </summary>
    public override string ToString()
    {
        var result = string.Empty;
        if (ErrorDetail != null)
        {
            result = $"Code: {ErrorDetail?.ErrorCode}, Message: {ErrorDetail?.Message}, EndUserMessage: {ErrorDetail?.UserMessage}";
        }

        result += "\n";
        result += base.ToString();
        return result;
    }
}
