/*
 * Static helpers for enum parsing, the application folder, comparing and converting SecureString
 * values, and SHA-512 hashing to Base64.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace PhotoPresentation.Utils
{
  public static class Utils
  {
    /// <summary>
    /// Matching ignores case; text that names no member throws.
    /// </summary>
    public static T ParseStringToEnum<T>(string value)
    {
      return (T)Enum.Parse(typeof(T), value, true);
    }

    /// <summary>
    /// Value types and strings are parsed through their text, so an int 2 becomes "2" and parses to
    /// the value 2. Other reference types must be a defined member and are then converted with
    /// Convert.ChangeType.
    /// </summary>
    public static T ParseEnum<T, T2>(T2 value)
    {
      if (typeof(T2).IsValueType || typeof(T2) == typeof(String))
        return ParseStringToEnum<T>(value.ToString());

      if (Enum.IsDefined(typeof(T), value))
        return (T)Convert.ChangeType(value, typeof(T));

      throw new Exception(string.Format("Wartość {0} dla typu {1} niezdefiniowana", value, typeof(T).FullName));
    }

    public static bool CheckTimeForCash()
    {
      return false;
    }

    public static string GetApplicationPath()
    {
      // Ends with the directory separator so that a file name can be appended directly.
      return string.Format("{0}{1}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path.DirectorySeparatorChar);
    }

    #region Metody dodatkowe

    public static bool CompareSecurePassword(this SecureString ss1, SecureString ss2)
    {
      // Two nulls count as equal; one null against a value does not.
      if (ss1 == null || ss2 == null) return (ss1 == null && ss2 == null);

      IntPtr bstr1 = IntPtr.Zero;
      IntPtr bstr2 = IntPtr.Zero;

      try
      {
        bstr1 = Marshal.SecureStringToBSTR(ss1);
        bstr2 = Marshal.SecureStringToBSTR(ss2);

        // A BSTR stores its length in bytes in the four bytes before the pointer, so the loop
        // compares every byte of the UTF-16 text.
        int length1 = Marshal.ReadInt32(bstr1, -4);
        int length2 = Marshal.ReadInt32(bstr2, -4);

        if (length1 == length2)
        {
          for (int x = 0; x < length1; ++x)
          {
            byte b1 = Marshal.ReadByte(bstr1, x);
            byte b2 = Marshal.ReadByte(bstr2, x);
            if (b1 != b2) return false;
          }
        }
        else return false;
        return true;
      }
      finally
      {
        // ZeroFreeBSTR overwrites each unmanaged copy with zeros before freeing it.
        if (bstr2 != IntPtr.Zero)
        {
          Marshal.ZeroFreeBSTR(bstr2);
        }

        if (bstr1 != IntPtr.Zero)
        {
          Marshal.ZeroFreeBSTR(bstr1);
        }
      }
    }

    public static String SecureStringToString(SecureString value)
    {
      if (value == null)
        return null;

      IntPtr valuePtr = Marshal.SecureStringToBSTR(value);
      try
      {
        // Copies the text into an ordinary managed string.
        return Marshal.PtrToStringBSTR(valuePtr);
      }
      finally
      {
        Marshal.FreeBSTR(valuePtr);
      }
    }

    /// <summary>
    /// Hashes the UTF-16 bytes of the text; SHA-512 gives 64 bytes, which Base64 writes as 88
    /// characters.
    /// </summary>
    public static string EncryptSHA512Managed(string password)
    {
      UnicodeEncoding UE = new UnicodeEncoding();
      byte[] hashValue;
      byte[] message = UE.GetBytes(password);

      SHA512Managed hashString = new SHA512Managed();
      string encodedString = "";

      hashValue = hashString.ComputeHash(message);
      encodedString = Convert.ToBase64String(hashValue);
      return encodedString;
    }

    #endregion Metody dodatkowe
  }

}
