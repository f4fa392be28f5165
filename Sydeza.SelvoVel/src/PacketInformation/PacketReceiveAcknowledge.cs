/*
 * Decodes an acknowledgement packet. When the length byte at index 3 is at least 3, the payload
 * bytes at 4, 5 and 6 are stored both as Settings entries and as the public fields. Otherwise
 * Description gets a "too short" note and the fields keep their default of 0.
 */
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceiveAcknowledge : Packet
    {
        public byte AcknowledgementCode;
        public byte AcknowledgedHeader;
        public byte AcknowledgedCommand;


        public PacketReceiveAcknowledge()
            : base(253, 225, 0)
		{
			this.Description = "Information Acknowledge.";
		}

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set
            {
                this.PacketBytes = value;
                this.SetPDataFromHeader();
                // Byte 3 counts payload bytes; three are needed, one each for code, header and
                // command.
                int length = PacketBytes[3];
                if (length >= 3)
                {
                    Settings["AcknowledgementCode"] = new Metadata<byte>(PacketBytes[4]);
                    Settings["AcknowledgedHeader"] = new Metadata<byte>(PacketBytes[5]);
                    Settings["AcknowledgedCommand"] = new Metadata<byte>(PacketBytes[6]);
                    this.AcknowledgementCode =  PacketBytes[4];
                        this.AcknowledgedHeader = PacketBytes[5];
                        this.AcknowledgedCommand = PacketBytes[6];
                    
                }
                else
                    this.Description += " too short";

            }
        }
    }
}
