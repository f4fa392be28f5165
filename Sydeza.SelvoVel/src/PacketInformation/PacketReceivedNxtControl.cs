/*
 * Decodes an Nxt control packet of at least 100 bytes into Settings. It stores an end byte at 99,
 * then adds a packet id, a switch word and a speed selector. PID gains for speed and current
 * follow, then minimum and maximum PWM bytes and two more 16-bit values. All 16-bit values are
 * read in machine byte order.
 */
using System;
using System.Windows.Forms;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedNxtControl : Packet
    {
        public PacketReceivedNxtControl() : base(253, 173, 0)
        {
            this.Description = "Nxt Control Packet.";
            this.MergeSettings = true;
        }

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            // The array length, not the length byte, is checked; 100 bytes are needed because the
            // last value read spans bytes 98 and 99.
            if (this.PacketBytes.Length >= 100)
            {
                this.Settings["FrankensteinEnd"] = new Metadata<byte>(PacketBytes[99]);
                Add("NxtControlPacketId", PacketBytes[4]);
                Add("NxtControlSwitchs", BitConverter.ToUInt16(PacketBytes, 5));
                Add("NxtControlMotorSpeedSelector", PacketBytes[7]);
                Add("NxtControlPidSpeedKp", BitConverter.ToUInt16(PacketBytes, 8));
                Add("NxtControlPidSpeedKi", BitConverter.ToUInt16(PacketBytes, 10));
                Add("NxtControlPidCurrentKp", BitConverter.ToUInt16(PacketBytes, 12));
                Add("NxtControlPidCurrentKi", BitConverter.ToUInt16(PacketBytes, 14));
                Add("NxtControlPfsMinPwm", PacketBytes[16]);
                Add("NxtControlPfsMaxPwm", PacketBytes[17]);
                Add("NxtControlPfsA", BitConverter.ToUInt16(PacketBytes, 18));
                Add("NxtControlPfsB", BitConverter.ToUInt16(PacketBytes, 20));

                // Bytes 22 to 97 are not decoded, and this final word shares byte 99 with the end
                // byte stored above.
                Add("NxtControlLast", BitConverter.ToUInt16(PacketBytes, 98));

            }
            else
                this.Description = "Nxt Control Packet. too short";
        }
        }

    }
}
