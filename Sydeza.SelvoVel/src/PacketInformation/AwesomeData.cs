/*
 * Decodes a fixed 60-byte record starting at offset into ten 32-bit integers, five 16-bit integers
 * and ten single bytes. It then keeps whatever follows one skipped byte as both raw bytes and a
 * printable Latin-1 string. The constructor does all the work, so the properties can be read
 * straight after construction. Each block is decoded only when the array is long enough; otherwise
 * its properties keep their defaults, which is zero, or null for EndBytes and EndString.
 */
using System;
using System.Text;

namespace Sydeza.SelvoVel.PacketInformation {
    public class AwesomeData {
        public AwesomeData(byte[] data, int offset) {
            // Needs bytes offset through offset+59, so offset 10 needs Length >= 70; BitConverter
            // reads each value in the machine's byte order.
            if (offset + 60 <= data.Length) {
                S32One = BitConverter.ToInt32(data, offset);
                S32Two = BitConverter.ToInt32(data, offset + 4);
                S32Three = BitConverter.ToInt32(data, offset + 8);
                S32Four = BitConverter.ToInt32(data, offset + 12);
                S32Five = BitConverter.ToInt32(data, offset + 16);
                S32Six = BitConverter.ToInt32(data, offset + 20);
                S32Seven = BitConverter.ToInt32(data, offset + 24);
                S32Eight = BitConverter.ToInt32(data, offset + 28);
                S32Nine = BitConverter.ToInt32(data, offset + 32);
                S32Ten = BitConverter.ToInt32(data, offset + 36);
                S16One = BitConverter.ToInt16(data, offset + 40);
                S16Two = BitConverter.ToInt16(data, offset + 42);
                S16Three = BitConverter.ToInt16(data, offset + 44);
                S16Four = BitConverter.ToInt16(data, offset + 46);
                S16Five = BitConverter.ToInt16(data, offset + 48);
                U8One = data[offset + 50];
                U8Two = data[offset + 51];
                U8Three = data[offset + 52];
                U8Four = data[offset + 53];
                U8Five = data[offset + 54];
                U8Six = data[offset + 55];
                U8Seven = data[offset + 56];
                U8Eight = data[offset + 57];
                U8Nine = data[offset + 58];
                U8Ten = data[offset + 59];
            }
            // The byte at offset+60 is read by neither block, and the tail starts at offset+61;
            // for Length 70 and offset 0, size is 9 and covers indexes 61 to 69.
            if (offset + 61 <= data.Length) {
                int size = Math.Max(0, data.Length - (offset + 61));
                EndBytes = new byte[size];
                Array.Copy(data, offset + 61, EndBytes, 0, size);
                byte[] caseMe =  new byte[size];
                for (int i = 0; i < size; i++)
                {
                    // Zero bytes become spaces (32), so the string has no embedded NUL characters
                    // but still holds one char per byte.
                    if (EndBytes[i] == 0) caseMe[i] = 32;else caseMe[i] = EndBytes[i];
                }
                // Code page 28591 is ISO-8859-1, which maps each byte to the char with the same
                // value, so EndString.Length equals size.
                EndString = Encoding.GetEncoding(28591).GetString(caseMe, 0, size);
            }

        }
        public byte[] EndBytes { get; set;}
        public string EndString {get;set;}

        public int S32One { get; set; }
        public int S32Two { get; set; }
        public int S32Three { get; set; }
        public int S32Four { get; set; }
        public int S32Five { get; set; }
        public int S32Six { get; set; }
        public int S32Seven { get; set; }
        public int S32Eight { get; set; }
        public int S32Nine { get; set; }
        public int S32Ten { get; set; }
        public Int16 S16One { get; set; }
        public Int16 S16Two { get; set; }
        public Int16 S16Three { get; set; }
        public Int16 S16Four { get; set; }
        public Int16 S16Five { get; set; }
        public byte U8One { get; set; }
        public byte U8Two { get; set; }
        public byte U8Three { get; set; }
        public byte U8Four { get; set; }
        public byte U8Five { get; set; }
        public byte U8Six { get; set; }
        public byte U8Seven { get; set; }
        public byte U8Eight { get; set; }
        public byte U8Nine { get; set; }
        public byte U8Ten { get; set; }
    }
}
