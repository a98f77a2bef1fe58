/*
 * Login response that is a success only when built with a TokenResponse, which becomes Data.
 */
using Common.Auth;

namespace Common.Models;

public class LoginResponse : Response
{
    public LoginResponse()
    {
        IsSuccess = false;
    }

    public LoginResponse(TokenResponse resp)
    {
        Data = resp;
        IsSuccess = true;
    }
}
