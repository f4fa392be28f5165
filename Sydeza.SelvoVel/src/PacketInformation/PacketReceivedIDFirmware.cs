/*
 * Decodes an identity and firmware packet once the length byte at index 3 is at least 23. It
 * stores the fitted-hardware byte and three firmware versions (SMC, LCD, expansion). Each version
 * has upper, middle and lower bytes plus a 16-bit build number. The unique ID parsed from offset
 * 20 and the address byte at 26 complete the entry.
 */
using System;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedIDFirmware : Packet
    {
        public PacketReceivedIDFirmware() : base(253, 179, 0)
        {
            Description = "Information ID Firmware.";
        }

        public override byte[] PBytes
        {
            get { return PacketBytes; }
            set
            {
                PacketBytes = value;
                SetPDataFromHeader();

                int length = PacketBytes[3];
                // Each version block takes five bytes: SMC at 5 to 9, LCD at 10 to 14, expansion
                // at 15 to 19, with the build word in the last two, read in machine byte order.
                if (length >= 23)
                {
                    Settings["FittedHardware"] = new Metadata<byte>(PacketBytes[4]);
                    Settings["SMCFirmwareUpper"] = new Metadata<byte>(PacketBytes[5]);
                    Settings["SMCFirmwareMiddle"] = new Metadata<byte>(PacketBytes[6]);
                    Settings["SMCFirmwareLower"] = new Metadata<byte>(PacketBytes[7]);
                    Settings["SMCFirmwareBuild"] = new Metadata<ushort>(BitConverter.ToUInt16(PacketBytes, 8));
                    Settings["LCDFirmwareUpper"] = new Metadata<byte>(PacketBytes[10]);
                    Settings["LCDFirmwareMiddle"] = new Metadata<byte>(PacketBytes[11]);
                    Settings["LCDFirmwareLower"] = new Metadata<byte>(PacketBytes[12]);
                    Settings["LCDFirmwareBuild"] = new Metadata<ushort>(BitConverter.ToUInt16(PacketBytes, 13));
                    Settings["ExpansionFirmwareUpper"] = new Metadata<byte>(PacketBytes[15]);
                    Settings["ExpansionFirmwareMiddle"] = new Metadata<byte>(PacketBytes[16]);
                    Settings["ExpansionFirmwareLower"] = new Metadata<byte>(PacketBytes[17]);
                    Settings["ExpansionFirmwareBuild"] = new Metadata<ushort>(BitConverter.ToUInt16(PacketBytes, 18));
                    Settings["UniqueID"] = new Metadata<string>(new SMCUniqueID(PacketBytes, 20).ToString());
                    Settings["SMCAddress"] = new Metadata<byte>(PacketBytes[26]);
                }
                else
                    Description += "too short";
            }
        }
    }
}
