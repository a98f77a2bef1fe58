namespace Common
{
    /// <summary>
    /// Status codes of the first answer frame; 403 is an authorization failure.
    /// </summary>
    public enum Errors
    {
        Success = 200,
        Unauthorized = 403
    }
}
