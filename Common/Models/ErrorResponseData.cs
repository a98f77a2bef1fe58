/*
 * Error details (technical message, user message, per-key message lists and code), all under the
 * fixed key "Error".
 */
using System.Collections.Generic;

namespace Common.Models;

public class ErrorResponseData : ResponseData
{
    public string Message { get; set; }
    public string UserMessage { get; set; }
    public Dictionary<string, IList<string>> UserMessages { get; set; }
    public int ErrorCode { get; set; }

    public override string Key => "Error";
}
