/*
 * Decodes a service record once the length byte at index 3 is at least 24. It stores the fault
 * total and the fault-reset and last-service times, both converted from 32-bit RTC values. Cycle
 * counts since service and since install follow, then power-on time and linear distance. Every
 * value is read at a fixed offset from 4 through 27 in machine byte order.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;
using System.Globalization;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedServiceRecord : Packet
    {
        public PacketReceivedServiceRecord()
            : base(253, 178, 0)
        {
            this.Description = "Information Service Record.";
            this.MergeSettings = true;
        }

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            
                int length = PacketBytes[3];
                        if (length >= 24)
                        {
                            Settings["TotalNumberOfFaults"] = new Metadata<ushort>(BitConverter.ToUInt16(this.PacketBytes, 4));
                            // The 32-bit RTC value at bytes 6 to 9 is passed to RTCDateTime, and
                            // the DateTime it returns is what gets stored.
                            Settings["FaultsResetRTCDateTime"] = new Metadata<DateTime>(new RTCDateTime(BitConverter.ToUInt32(this.PacketBytes, 6)).GetDateTime());
                            // CyclesSinceService is 16-bit at 10 to 11 while CyclesSinceInstall is
                            // 32-bit at 12 to 15, so offsets step by 2 and then by 4.
                            Settings["CyclesSinceService"] = new Metadata<ushort>(BitConverter.ToUInt16(this.PacketBytes, 10));
                            Settings["CyclesSinceInstall"] = new Metadata<uint>(BitConverter.ToUInt32(this.PacketBytes, 12));
                            Settings["LastServiceRTCDateTime"] = new Metadata<DateTime>(new RTCDateTime(BitConverter.ToUInt32(this.PacketBytes, 16)).GetDateTime());
                            Settings["PowerOnTime"] = new Metadata<uint>(BitConverter.ToUInt32(this.PacketBytes, 20));
                            // This read spans bytes 24 to 27 of the array.
                            Settings["LinearDistanceTraveled"] = new Metadata<uint>(BitConverter.ToUInt32(this.PacketBytes, 24));
                        }
                        else
                            this.Description = string.Format(CultureInfo.InvariantCulture, "Service record invalid Length {0}", length);

			}
		}



    }
}
