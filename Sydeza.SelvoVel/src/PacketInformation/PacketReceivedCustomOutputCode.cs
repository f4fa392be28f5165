/*
 * Decodes one custom output code entry from an array of at least 60 bytes. It reads a 16-bit word
 * at offset 5, plus 15 operation bytes at 8 and 16 state-result bytes at 23, both kept as hex
 * strings. A 20-byte description at 39 completes the entry. All four values are stored under
 * CustomOutputCodeConfig keys built from the index byte at 4.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedCustomOutputCode : Packet 
    {
        public PacketReceivedCustomOutputCode()
            : base(253, 170, 55)
        {
            this.Description = "Custom Output Code";
            this.MergeSettings = true;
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
                // The last field read is the description, ending at byte 58 (39 + 20 - 1); shorter
                // arrays only change Description.
                if (this.PacketBytes.Length >= 60)
                {
                    int index = this.PacketBytes[4];
                    // The blocks are contiguous: 8 + 15 = 23 and 23 + 16 = 39, where the
                    // description starts.
                    string opeR = HexString.ByteArrayToHexString(this.PacketBytes, 8, 15);
                    string stateResult = HexString.ByteArrayToHexString(this.PacketBytes, 23, 16);
                    // bytes 39:58
                    string description = System.Text.Encoding.UTF8.GetString(PacketBytes, 39, 20);
                    // Null, 'ÿ' and U+FFFD characters become spaces and TrimEnd drops the trailing
                    // ones, while spaces inside the text stay.
                    description = description.Replace('\0', ' ');
                    description = description.Replace('ÿ', ' ');
                    description = description.Replace('\uFFFD', ' ');
                    description = description.TrimEnd();
                    // BitConverter reads bytes 5 and 6 in machine byte order, which is
                    // little-endian on common Windows platforms; e.g. 0x03, 0x00 gives 3.
                    this.Settings[CustomOutputCodeConfig.KeyOutputNots(index)] = new Metadata<int>(BitConverter.ToUInt16(this.PacketBytes, 5));
                    this.Settings[CustomOutputCodeConfig.KeyOutputOperations(index)] = new Metadata<string>(opeR);
                    this.Settings[CustomOutputCodeConfig.KeyOutputFunctions(index)] = new Metadata<string>(stateResult);
                    this.Settings[CustomOutputCodeConfig.KeyDescription(index)] = new Metadata<string>(description);
                    this.Description = string.Format(CultureInfo.InvariantCulture, "Custom Code {0} {1}",
                                index, description);
                }
                else
                    this.Description = string.Format(CultureInfo.InvariantCulture, "Custom Code TOO SHORT {0}",
                        this.PacketBytes.Length);

            }
        }
    }
}
