/*
 * Packs a three-byte identifier, an expiry mode and a 16-bit expiry time into a 10-byte code, and
 * unpacks it again. Encoding lays the fields out in bytes 0–5, adds four random bytes and adds pad
 * values to the bytes before each one. Decoding subtracts them in reverse order and fills the data
 * only when the identifier bytes match. Both methods overwrite the array they are given, which
 * must hold at least 10 bytes.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Sydeza.SelvoVel.SMCCodes;
using System.Globalization;

namespace Sydeza.SelvoVel
{
    public class ExpiryCode
    {
        /// <summary>
        /// Indexed by 0–15, the values the encode and decode loops derive from random-byte nibbles,
        /// so it must keep 16 entries.
        /// </summary>
        byte[] oneTimePad = new byte[]{
                                0x00, 0x00, 0x00, 0x00,
                                0x00, 0x00, 0x00, 0x00,
                                0x00, 0x00, 0x00, 0x00,
                                0x00, 0x00, 0x00, 0x00
                            };

        public ExpiryCode()
        {

        }

        public void TestMe()
        {
            byte[] code = new byte[10];
            SMCUniqueID sid = new SMCUniqueID(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF, 0x12, 0x40 });

            ExpiryModeStruct exp = new ExpiryModeStruct();
            exp.ExpiryTime = 1000;
            exp.ExpiryMode = 00;
            ExpiryModeStruct exp2 = new ExpiryModeStruct();

            CreateCodeWithData(ref code, ref sid, ref exp);
            byte[] backingArray = new byte[10];
            // Decoding rewrites code in place, so the encoded bytes are copied first for printing.
            Array.Copy(code, backingArray, 10);
            CreateDataWithCode(ref code, ref sid, ref exp2);

            string msg = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}",
                exp.ExpiryMode,
                exp.ExpiryTime,
                HexString.ByteArrayToHexString(backingArray),
                exp2.ExpiryMode,
                exp2.ExpiryTime);
            System.Console.WriteLine(msg);
        }

        public void CreateCodeWithData(ref byte[] code, ref SMCUniqueID id, ref ExpiryModeStruct data)
        {
            int i, j;
            i=j=0;
            code[0] = id.byte1;
            code[1] = data.ExpiryMode;
            code[2] = id.byte2; 
            // The time is split high byte first across non-adjacent bytes: 1000 (0x03E8) puts 0x03
            // here and 0xE8 in code[5].
            code[3] = (byte) (data.ExpiryTime >> 8);
            code[4] = id.byte3;
            code[5] = (byte)(data.ExpiryTime & 0xFF);
            RandomNumberGenerator r = RandomNumberGenerator.Create();
            byte[] tmp = new byte[10];
            r.GetBytes(tmp);

            j = 6;
            // Each step adds to bytes 0..j-1, including earlier random bytes, which is why
            // decoding walks j from 9 down to 6. Offsets start at the byte's low nibble and grow
            // by i: a nibble of 11 at j=6 gives pad indexes 11, 12, 14, 1, 5, 10.
            for (; j < 10; j++)
            {
                code[j] = tmp[j];
                int tj = code[j] & 0x0F;
                i = 0;
                for (; i < j; i++)
                {
                    tj = ((tj + i)) % 16;
                    code[i] += oneTimePad[tj];
                }
            }
        }

        public void CreateDataWithCode(ref byte[] code, ref SMCUniqueID id, ref ExpiryModeStruct data)
        {
            int i, j;
            i=j=0;

            j = 9;
            // code[j] is read before bytes below it are changed; only later steps touched it, and
            // those are already undone.
            for (; j > 5; j--)
            {
                int tj = code[j] & 0x0F;
                i = 0;
                for (; i < j; i++)
                {
                    tj = ((tj + i)) % 16;
                    code[i] -= oneTimePad[tj];
                }
            }

            // On a mismatch data is left as it was, while code still holds the unscrambled bytes.
            if (id.byte1 == code[0] && id.byte2 == code[2] && id.byte3 == code[4])
            {
                data.ExpiryMode = code[1];
                data.ExpiryTime =(ushort) ((code[3] << 8) + code[5]);
            }
        }

    }
}
