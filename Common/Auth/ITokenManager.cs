/*
 * Declares issuing and verifying tokens for users and devices, each with an optional lifetime in
 * minutes.
 */
namespace Common.Auth
{
    public interface ITokenManager
    {
        User VerifyToken(string token);
        AuthDevice VerifyDeviceToken(string token);
        string GenerateToken(User user, int minutes = 0);
        string GenerateToken(AuthDevice user, int minutes = 0);
    }
}
