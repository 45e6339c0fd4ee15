/*
 * Hashes a string's bytes, read with Encoding.Default, using MD5 and returns the digest as 32
 * lowercase hex characters.
 */
using System.Security.Cryptography;

class md5
{
    public md5()
    {
    }

    public static string MD5(string password)
    {
        var textBytes = System.Text.Encoding.Default.GetBytes(password);
        try
        {
            var cryptHandler = new MD5CryptoServiceProvider();
            var hash = cryptHandler.ComputeHash(textBytes);
            var ret = string.Empty;
            foreach (var a in hash)
            {
                // Bytes below 16 get a leading zero, so 0x0a gives "0a" and every byte takes
                // exactly two characters.
                if (a < 16)
                {
                    ret += "0" + a.ToString("x");
                }
                else
                {
                    ret += a.ToString("x");
                }
            }
            return ret;
        }
        catch
        {
            throw;
        }
    }
}
