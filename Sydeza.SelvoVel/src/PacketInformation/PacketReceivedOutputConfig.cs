/*
 * Decodes the configuration of one output, first checking the length byte and that the output
 * number at byte 4 lies in 1 to 12. It clears Settings and records the number, the options and
 * function bytes, and a 20-byte name. When the array reaches index 35 it also stores a hex string
 * of output codes. Number gives callers the decoded output number.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedOutputConfig : Packet
    {
        public int Number { get; set; }

        public PacketReceivedOutputConfig()
            : base(253, 164, 0)
        {
            this.Description = "Information Output ";
            this.MergeSettings = true;

        }

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set
            {
                this.PacketBytes = value; 
                this.SetPDataFromHeader();
                int length = PacketBytes[3];
                int nameIndex = length - 2;
                        // 23 payload bytes cover number, options and function (one byte each) plus
                        // the 20-byte name.
                        if (length >= 23)
                        {
                            // An out-of-range number replaces Description and leaves Settings and
                            // Number unchanged.
                            if (PacketBytes[4] < 1 || PacketBytes[4] > 12)
                                this.Description = string.Format(CultureInfo.InvariantCulture, "Info Output Byte 4 not in range 1 to 12");
                            else
                            {
                                // Clearing first means Settings holds only this output's keys
                                // after a successful decode.
                                this.Settings.Clear();
                                CodeOutput o = (CodeOutput)PacketBytes[4];
                                this.Number = PacketBytes[4];
                                this.Settings[OutputConfig.KeyOutputOptions(o)] = new Metadata<int>(PacketBytes[5]);
                                this.Settings[OutputConfig.KeyOutputFunction(o)] = new Metadata<int>(PacketBytes[6]);

                                string name = System.Text.Encoding.UTF8.GetString(PacketBytes, 7, 20);
                                // Nulls become spaces with no trim, so the name keeps its trailing
                                // padding.
                                name = name.Replace('\0', ' ');
                                this.Settings[OutputConfig.KeyName(o)] = new Metadata<string>(name);
                                this.Description = string.Format(CultureInfo.InvariantCulture, "Info Output {0} {1}", PacketBytes[4], name);
                                // Array length check for the optional extended block at bytes 27
                                // to 35.
                                if (PacketBytes.Length >= 36)
                                {
                                    // The ten code bytes are the function byte at 6 followed by
                                    // bytes 27 to 35 in order.
                                    byte[] bytes = new byte[] { this.PacketBytes[6], PacketBytes[27], PacketBytes[28], PacketBytes[29], PacketBytes[30], PacketBytes[31], PacketBytes[32], PacketBytes[33], PacketBytes[34], PacketBytes[35] };
                                    // name is reused here as a temporary; the decoded name was
                                    // already stored above.
                                    name = HexString.ByteArrayToHexString(bytes);
                                    this.Settings[OutputConfig.KeyOutputCodes(o)] = new Metadata<string>(name);

                                    this.Description += string.Format(CultureInfo.InvariantCulture, " Advanced");
                                }
                            }
                        }

                           else
                                this.Description += string.Format(CultureInfo.InvariantCulture, "Packet too short; Length {0} not 23", length);           

                    }
            
        }

    }
}
