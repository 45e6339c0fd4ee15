using System;
using System.Text;

/// <summary>
/// Hex text for the compressed saves: two hex digits per byte, with no separators.
/// </summary>
public class MyBitConverter
{
    public static string ByteArrayToHexString(byte[] _bytes)
    {
        StringBuilder result = new StringBuilder(_bytes.Length * 2);
        foreach (byte b in _bytes)
        {
            result.Append(b.ToString("X2"));
        }
        return result.ToString();
    }

    public static byte[] HexStringToBytes(string _hex)
    {
        byte[] result = new byte[_hex.Length / 2];
        for (int i = 0; i < result.Length; i++)
        {
            result[i] = Convert.ToByte(_hex.Substring(i * 2, 2), 16);
        }
        return result;
    }
}
