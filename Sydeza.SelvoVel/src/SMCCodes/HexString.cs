using System;
using System.Globalization;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// Converts bytes to and from hex text: two upper-case digits per byte with no separators, so
  /// six bytes give twelve digits.
  /// </summary>
  public static class HexString
  {
    #region Methods
    public static string ByteArrayToHexString(byte[] bytes)
    {
      return ByteArrayToHexString(bytes, 0, bytes.Length);
    }

    /// <summary>
    /// Converts count bytes starting at index start.
    /// </summary>
    public static string ByteArrayToHexString(byte[] bytes, int start, int count)
    {
      return BitConverter.ToString(bytes, start, count).Replace("-", string.Empty);
    }

    /// <summary>
    /// Reads two digits per byte; an odd last digit is ignored, and a non-hex digit throws a
    /// FormatException.
    /// </summary>
    public static byte[] HexStringToByteArray(string hex)
    {
      byte[] bytes = new byte[hex.Length / 2];

      for (int i = 0; i < bytes.Length; i++)
      {
        bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
      }

      return bytes;
    }

    public static string ByteToString(byte b)
    {
      return b.ToString("X2", CultureInfo.InvariantCulture);
    }
    #endregion
  }
}
