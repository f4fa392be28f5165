/*
 * Builds request packets. Each class passes 252, a request code and a data length to the Packet
 * base constructor, then writes its argument into the data from offset 4 and sets a readable
 * Description. The length matches the bytes written: one for byte arguments, two for ushort record
 * numbers and none for the ping. Descriptions use the invariant culture, so numbers format the
 * same on every locale.
 */
using System;
using System.Text;
using System.Globalization;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketRequestInputConfig : Packet
    {
        public PacketRequestInputConfig(int x)
            : base(252, 163, 1)
        {
            Description= string.Format(CultureInfo.InvariantCulture, "Request Input {0}", x);
            // The int is cast to a byte, so only its low eight bits are sent; 300 becomes 44.
            InsertData(4, (byte)x);
        }
    }
    class PacketRequestOutputConfig : Packet
    {
        public PacketRequestOutputConfig(CodeOutput x)
            : base(252, 164, 1)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Request Output {0}", x);
            // The output code goes through the helper instead of a plain cast, so the enum's
            // numeric value is not necessarily the byte that is sent.
            byte b = SMCHelperFunctions.byteForCodeOutput(x);
            InsertData(4, b);
        }
    }
    class PacketRequestCustomOutputCode : Packet
    {
        public PacketRequestCustomOutputCode(int x)
            : base(252, 170, 1)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Request Custom Output Code {0}", x);
            InsertData(4, (byte)x);
        }
    }
    class PacketRequestCustomFlash : Packet
    {
        public PacketRequestCustomFlash(int x)
            : base(252, 171, 1)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Request Custom Flash {0}", x);
            InsertData(4, (byte)x);
        }
    }
    class PacketRequestFaultRecord : Packet
    {
        public PacketRequestFaultRecord(ushort x)
            : base(252, 180, 2)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Request Fault Record {0}", x);
            // BitConverter writes the two bytes in the machine's byte order, so record 258 becomes
            // 02 01 on a little-endian host.
            InsertData(4, BitConverter.GetBytes(x));
        }
    }
    class PacketPingSend : Packet
    {
        public PacketPingSend()
            : base(252, 193, 0)
        {
            Description ="Ping Send.";
        }
    }
    class PacketRequestInstNote : Packet
    {
        public PacketRequestInstNote(ushort x)
            : base(252, 229, 2)
        {
            Description = string.Format(CultureInfo.InvariantCulture,"Request InstNote Record {0}", x);
            InsertData(4, BitConverter.GetBytes(x));
            // Of the requests here, only this one sets MergeSettings.
            MergeSettings = true;
        }
    }
}
