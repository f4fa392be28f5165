/*
 * Decodes a log counters packet once the array holds at least 21 bytes, storing only the 32-bit
 * setup packet counter at offset 4; shorter arrays only change Description.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;
using System.Globalization;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedLogCounters : Packet
    {
        public PacketReceivedLogCounters()
            : base(253, 171, 22)
        {
            this.Description = "Received Log Counters";
        }

        public override byte[] PBytes
        {
            get
            {
                return this.PacketBytes;
            }
            set
            {
                this.PacketBytes = value;
                if (this.PacketBytes.Length >= 21)
                {
                    // The unsigned value is cast to int, so counts above int.MaxValue become
                    // negative.
                    int setupPacketCounter = (int)BitConverter.ToUInt32(PacketBytes, 4);
                    this.Settings["SetupPacketCounter"] = new Metadata<int>(setupPacketCounter);
                }
                else
                    this.Description = string.Format(CultureInfo.InvariantCulture, "Received Log Counters TOO SHORT {0}",
                        this.PacketBytes.Length);
            }
        }
    }
}
