/*
 * Decodes a ping reply in two tiers keyed on the length byte at index 3: at least 6 yields a
 * unique ID parsed from offset 4, and at least 12 adds a 32-bit setup counter from offset 10 and a
 * factory-reset byte from offset 14.
 */
using System;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivePing : Packet
    {
        public PacketReceivePing(): base(253, 193, 0)
		{
			this.Description = "Information Ping.";
		}

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            int length = PacketBytes[3];
                if (length >= 6)
                {
                    this.Settings["UniqueID"] = new Metadata<string>(
                        new SMCUniqueID(this.PacketBytes, 4).ToString());
                        
                }
                if (length >= 12)
                {
                    // The unsigned counter is cast to int, so counts above int.MaxValue become
                    // negative.
                    int setupCounter = (int)BitConverter.ToUInt32(PacketBytes, 10);
                    this.Settings["SetupPacketCounter"] = new Metadata<int>(setupCounter);
                                                       
                    int frs = PacketBytes[14];
                        this.Settings["FactoryResetState"] = new Metadata<int>(frs);
                   

                }
                else
                    this.Description += " Too short";

			}
		}
    }
}
