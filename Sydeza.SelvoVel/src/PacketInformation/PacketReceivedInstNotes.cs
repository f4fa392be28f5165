/*
 * Decodes an installation note from at least 34 payload bytes. It reads a 16-bit note index at
 * offset 4 and a 32-byte UTF-8 text at offset 6. The padding nulls become spaces and are trimmed
 * off the end. The text is then stored under the key built from the index.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedInstNotes : Packet
    {

        public PacketReceivedInstNotes()
            : base(253, 229, 0)
		{
			this.Description = "Instnotes Records.";
            this.MergeSettings = true;
		}

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            int length = PacketBytes[3];
            // 34 = 2 index bytes + 32 text bytes.
            if (length >= 34)
            {
                ushort index = BitConverter.ToUInt16(PacketBytes, 4);
                string note = System.Text.Encoding.UTF8.GetString(PacketBytes, 6, 32);
                note = note.Replace('\0', ' ');
                note = note.TrimEnd();
                this.Settings[InstallInformation.InstNoteKey(index)] = new Metadata<string>(note);
                this.Description = string.Format(CultureInfo.InvariantCulture, 
                    "Inst Record {0}", index);
            }
            else
                this.Description = "Inst Record fail.";
			}
		}
    }
}
