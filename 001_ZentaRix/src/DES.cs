using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Keeps passwords in PlayerPrefs unreadable at a glance: DES (CBC, PKCS7) of the UTF-8 text with
/// the client's key, as base64. Decrypting text that is not such a value gives string.Empty.
/// </summary>
public static class DES
{
    private static readonly byte[] Key = Encoding.ASCII.GetBytes("T3SS.key");
    private static readonly byte[] IV = Encoding.ASCII.GetBytes("T3SS.ivv");

    public static string EncryptDES(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
        {
            des.Key = Key;
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(des.EncryptCbc(plain, IV));
        }
    }

    public static string DecryptDES(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;
        try
        {
            using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
            {
                des.Key = Key;
                byte[] plain = des.DecryptCbc(Convert.FromBase64String(text), IV);
                return Encoding.UTF8.GetString(plain);
            }
        }
        catch (FormatException)
        {
            return string.Empty;
        }
        catch (CryptographicException)
        {
            return string.Empty;
        }
    }
}
