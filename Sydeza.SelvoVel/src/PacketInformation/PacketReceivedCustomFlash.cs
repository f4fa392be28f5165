/*
 * Decodes one custom flash entry: an index byte, on and off time bytes, and a 20-byte UTF-8
 * description. Each value goes into Settings under a key built from the index.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedCustomFlash : Packet
    {
        public PacketReceivedCustomFlash()
            : base(253, 171, 22)
        {
            this.Description = "Received Custom Flash";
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
                // This checks the array length, not the length byte: 27 covers the description,
                // which ends at byte 26 (7 + 20 - 1).
                if (this.PacketBytes.Length >= 27)
                {
                    int index = this.PacketBytes[4];
                    int onTms = this.PacketBytes[5];
                    int offTms = this.PacketBytes[6];
                    string description = System.Text.Encoding.UTF8.GetString(PacketBytes, 7, 20);
                    // Null padding and U+FFFD, which UTF-8 decoding produces for invalid bytes,
                    // become spaces, and TrimEnd then drops them from the end; e.g. "Beacon"
                    // followed by 14 zero bytes comes back as "Beacon".
                    description = description.Replace('\0', ' ');
                    description = description.Replace('\uFFFD', ' ');
                    description = description.TrimEnd();
                    this.Settings[CustomDisplayOptionConfig.KeyOnTime(index)] = new Metadata<int>(onTms);
                    this.Settings[CustomDisplayOptionConfig.KeyOffTime(index)] = new Metadata<int>(offTms);
                    this.Settings[CustomDisplayOptionConfig.KeyDescription(index)] = new Metadata<string>(description);
                    // Description is replaced, not appended to, so it shows the index and the
                    // cleaned text.
                    this.Description = string.Format(CultureInfo.InvariantCulture, "Received Custom Flash {0} {1}",
                                index, description);
                }
                else
                    this.Description = string.Format(CultureInfo.InvariantCulture, "Received Custom Flash TOO SHORT {0}",
                        this.PacketBytes.Length);
            }
        }
    }
}
