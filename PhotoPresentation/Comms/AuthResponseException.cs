/*
 * Exception for an unauthorized server reply, with or without decoded error details.
 */
using Common.Models;

namespace PhotoPresentation.Comms;

public class AuthResponseException : ErrorResponseException
{
    public AuthResponseException()
    {
        
    }
    public AuthResponseException(ErrorResponseData r):base(r)
    {
    }
}
