/*
 * Login attempt states: wrong credentials give Invalid, and empty fields give Error.
 */
namespace PhotoPresentation.Comms.Transport
{
    public enum LoginStatus
    {
        Idle,
        InProgress,
        Success,
        Invalid,
        Error
    }
}
