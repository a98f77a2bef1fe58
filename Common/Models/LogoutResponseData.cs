/*
 * Logout result with a success flag; its key is the type name.
 */
namespace Common.Models
{
    public class LogoutResponseData : ResponseData
    {
        public override string Key => $"{nameof(LogoutResponseData)}";
        public bool Success { get; set; }
    }
}
