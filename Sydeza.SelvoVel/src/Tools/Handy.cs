using System.Globalization;
using System.Text;

namespace Sydeza.SelvoVel.Tools
{
    /// <summary>
    /// A bunch of handy utilities
    /// </summary>
    public class Handy
    {
        /// <summary>
        /// pretty print a flag so we can see logic flags thrown at us
        /// </summary>
        public static string flagthis(byte x)
        {
            // Prints bits from most significant to least, writing the letter "O" for a clear bit.
            // For example, 5 gives "OOOOO1O1 5".
            var sb = new StringBuilder();
            for (int i = 7; i >= 0; --i)
            {
                int mask = 1 << i;
                sb.Append(((x & mask) != 0) ? "1" : "O");
            }
            sb.Append(string.Format(CultureInfo.InvariantCulture, " {0}", x));
            return sb.ToString();
        }

        /// <summary>
        /// pretty print a flag so we can see logic flags in perspective
        /// </summary>
        public static string flagthis(int x)
        {
            var sb = new StringBuilder();
            // Bit 31 is the sign bit, so a negative input shows a leading 1 and a negative decimal
            // after the bits.
            for (int i = 31; i >= 0; --i)
            {
                int mask = 1 << i;
                sb.Append(((x & mask) != 0) ? "1" : "O");
            }
            sb.Append(string.Format(CultureInfo.InvariantCulture, " {0}", x));
            return sb.ToString();
        }
    }
}
