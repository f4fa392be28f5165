/*
 * Decodes a single fault record. With at least 9 payload bytes in the length byte at index 3, it
 * clears Settings and parses an SMCFaultRecordN from offset 4. The record's text is stored under
 * the record's own key, and Description is set to show the record index.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedFaultRecords : Packet
    {
        public PacketReceivedFaultRecords()
            : base(253, 180, 0)
		{
			this.Description = "Fault Records.";
            this.MergeSettings = true;
		}

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            
                int length = PacketBytes[3];
                if (length >= 9)
                {
                    // Clearing first means Settings holds only this record after a successful
                    // decode.
                    this.Settings.Clear();
                    this.Description += string.Format(CultureInfo.InvariantCulture, " Length {0}", length);
                    SMCFaultRecordN record =new SMCFaultRecordN(this.PacketBytes, 4);
                    this.Settings[record.KeyString] = new Metadata<string>(record.ToString());
                    this.Description =
                        string.Format(CultureInfo.InvariantCulture, "Fault Record {0}", record.Index);
                }
                else
                    this.Description = "Fault Record fail.";
			}
		}
    }
}
