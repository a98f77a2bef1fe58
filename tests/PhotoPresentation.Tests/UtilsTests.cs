/*
 * Checks the static helpers in Utils: enum parsing, SecureString comparison and SHA-512 hashing.
 */
using System.Security;
using Common;
using static PhotoPresentation.Utils.Utils;

namespace PhotoPresentation.Tests;

public class UtilsTests
{
    /// <summary>
    /// SecureString has no constructor taking a string, so the text is appended one char at a time.
    /// </summary>
    private static SecureString Secure(string text)
    {
        var secure = new SecureString();
        foreach (var c in text)
        {
            secure.AppendChar(c);
        }
        return secure;
    }

    [Fact]
    public void ParseEnum_ReadsDefinedValueAndRefusesUndefined()
    {
        Assert.Equal(DeviceType.Display, ParseEnum<DeviceType, string>("display"));
        // Assert.Throws requires exactly Exception, not a subclass, so the helper must throw the
        // base type for an undefined value such as 99.
        Assert.Throws<Exception>(() => ParseEnum<DeviceType, object>(99));
    }

    [Fact]
    public void CompareSecurePassword_EqualDifferentAndNull()
    {
        Assert.True(Secure("tajne").CompareSecurePassword(Secure("tajne")));
        Assert.False(Secure("tajne").CompareSecurePassword(Secure("tajna")));
        Assert.False(Secure("tajne").CompareSecurePassword(Secure("tajne1")));
        Assert.False(Secure("tajne").CompareSecurePassword(null));
        // Two nulls compare as equal, while a value against null does not.
        Assert.True(((SecureString)null).CompareSecurePassword(null));
    }

    [Fact]
    public void EncryptSHA512Managed_HashesUtf16AsBase64()
    {
        Assert.Equal("rdi4FU33pzTSlHqYH05hxTZnENYQBA5bVIlNEAbokoPLoIIoftXdTCXNqlr1bSSrn77cVolxMLC18+UMf57m3w==", EncryptSHA512Managed("abc"));
    }
}
