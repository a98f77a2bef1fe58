/*
 * Issues and verifies HS256-signed JWTs whose "user" claim holds either a User or an AuthDevice.
 * The constructor stores a default lifetime and copies the secret into a read-only SecureString.
 * Every sign or verify call turns that secret back into a plain string through a temporary BSTR.
 * GenerateToken writes the "user" and "exp" claims, and VerifyToken and VerifyDeviceToken decode
 * them into UserToken or DeviceToken, so the claim name must match the property name there.
 */
using System;
using JWT.Builder;
using JWT.Algorithms;
using System.Text;
using JWT.Serializers;
using JWT;
using JWT.Exceptions;
using System.Security;
using System.Runtime.InteropServices;

namespace Common.Auth;

public class TokenManager : ITokenManager
{
    /// <summary>
    /// Set once by SetSecret and read by every call that signs or verifies.
    /// </summary>
    SecureString m_secret { get; set; }
    public TokenManager(string secret, int expiresInMinutes)
    {
        m_expiresInMinutes = expiresInMinutes;
        SetSecret(secret);
    }
    /// <summary>
    /// Copies the secret one character at a time, then makes the SecureString read-only so any
    /// later change throws.
    /// </summary>
    void SetSecret(string secret)
    {
        m_secret = new SecureString();

        foreach (char c in secret)
            m_secret.AppendChar(c);

        m_secret.MakeReadOnly();
    }
    /// <summary>
    /// Default lifetime, used when a caller passes 0 minutes.
    /// </summary>
    int m_expiresInMinutes { get; set; }
    /// <summary>
    /// Checks the signature and the exp claim against the UTC clock. An expired token or a bad
    /// signature reaches the caller as the library's exception, and any other failure propagates
    /// uncaught.
    /// </summary>
    public User VerifyToken(string token)
    {
        try
        {
            var serializer = new JsonNetSerializer();
            var provider = new UtcDateTimeProvider();
            var validator = new JwtValidator(serializer, provider);
            var urlEncoder = new JwtBase64UrlEncoder();
            var algorithm = new HMACSHA256Algorithm();
            var decoder = new JwtDecoder(serializer, validator, urlEncoder, algorithm);

            // With verify true, the validator runs before the payload is mapped into UserToken.
            var json = decoder.DecodeToObject<UserToken>(token, SecureStringToString(m_secret), verify: true);
            return json.user;
        }
        catch (TokenExpiredException ex)
        {
            throw ex;
        }
        catch (SignatureVerificationException ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Applies the same checks as VerifyToken, but maps the payload into DeviceToken.
    /// </summary>
    public AuthDevice VerifyDeviceToken(string token)
    {
        try
        {
            var serializer = new JsonNetSerializer();
            var provider = new UtcDateTimeProvider();
            var validator = new JwtValidator(serializer, provider);
            var urlEncoder = new JwtBase64UrlEncoder();
            var algorithm = new HMACSHA256Algorithm();
            var decoder = new JwtDecoder(serializer, validator, urlEncoder, algorithm);

            var json = decoder.DecodeToObject<DeviceToken>(token, SecureStringToString(m_secret), verify: true);
            return json.user;
        }
        catch (TokenExpiredException ex)
        {
            throw ex;
        }
        catch (SignatureVerificationException ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Copies the SecureString into an unmanaged BSTR and reads a managed string from it. The BSTR
    /// is freed in finally, even if reading fails.
    /// </summary>
    static string SecureStringToString(SecureString value)
    {
        var valuePtr = Marshal.SecureStringToBSTR(value);
        try
        {
            return Marshal.PtrToStringBSTR(valuePtr);
        }
        finally
        {
            Marshal.FreeBSTR(valuePtr);
        }
    }

    /// <summary>
    /// Returns null for a null user. Zero minutes selects the default: with m_expiresInMinutes 60
    /// and a call at Unix time 1000, exp is 1000 + 3600 = 4600. A negative value is used as given,
    /// so exp lies in the past.
    /// </summary>
    public string GenerateToken(User user, int expiresInMinutes = 0)
    {
        if (user == null)
            return null;

        int minutes = expiresInMinutes;
        if (minutes == 0)
            minutes = m_expiresInMinutes;

        var token = new JwtBuilder()
            .WithAlgorithm(new HMACSHA256Algorithm())
            .WithSecret(Encoding.ASCII.GetBytes(SecureStringToString(m_secret)))
            .ExpirationTime(DateTimeOffset.UtcNow.AddMinutes(minutes).ToUnixTimeSeconds())
            .AddClaim("user", user)
            .Encode();

        if (string.IsNullOrEmpty(token))
            return null;
        return token;
    }

    /// <summary>
    /// Same as the User overload, but the claim holds an AuthDevice, which VerifyDeviceToken reads
    /// back.
    /// </summary>
    public string GenerateToken(AuthDevice user, int expiresInMinutes = 0)
    {
        if (user == null)
            return null;

        int minutes = expiresInMinutes;
        if (minutes == 0)
            minutes = m_expiresInMinutes;

        var token = new JwtBuilder()
            .WithAlgorithm(new HMACSHA256Algorithm())
            .WithSecret(Encoding.ASCII.GetBytes(SecureStringToString(m_secret)))
            .ExpirationTime(DateTimeOffset.UtcNow.AddMinutes(minutes).ToUnixTimeSeconds())
            .AddClaim("user", user)
            .Encode();

        if (string.IsNullOrEmpty(token))
            return null;
        return token;
    }
}
