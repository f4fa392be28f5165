/*
 * Decodes the configuration of one input, first checking the length byte and that the input number
 * at byte 4 lies in 1 to 8. It splits the options byte into an ID and a two-bit option, then reads
 * the function byte and a 20-byte UTF-8 name. Each value is stored under a key built from the
 * input number. The constants name the fixed byte positions used for these reads.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedInputConfig : Packet
    {
        const int LengthIndex = 3;
        const int CodeInputIndex = 4;
        const int OptionsIndex = 5;
        const int FunctionIndex = 6;
        const int NameIndex = 7;


        public PacketReceivedInputConfig()
            : base(253, 163, 0)
        {
            this.Description = "Information Input ";
            this.MergeSettings = true;

        }

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set
            {
                this.PacketBytes = value; 
                this.SetPDataFromHeader();
                int length = PacketBytes[LengthIndex];
                        // At least 23 payload bytes are needed: input number, options and function
                        // (one byte each) plus the 20-byte name.
                        if (length >= 23)
                        {
                            // Only 1 to 8 are cast to CodeInput; any other value leaves Settings
                            // untouched and only appends a note to Description.
                            if (PacketBytes[CodeInputIndex] < 1 || PacketBytes[CodeInputIndex] > 8)
                                this.Description += string.Format(CultureInfo.InvariantCulture, "Byte 4 not in range 1 to 8");
                            else
                            {
                                CodeInput input = (CodeInput)PacketBytes[CodeInputIndex];
                                byte optionB = PacketBytes[OptionsIndex];

                                // The options byte packs two values, the upper six bits as the ID
                                // and the lower two as options; e.g. 0x2D (45) gives ID 11 (45 >>
                                // 2) and options 1 (45 & 3).
                                Settings[InputConfig.InputIDKey(input)] = new Metadata<int>(optionB >> 2);
                                Settings[InputConfig.InputOptionsKey(input)] = new Metadata<int>(optionB & 3);
                                Settings[InputConfig.InputFunctionKey(input)] = new Metadata<int>(this.PacketBytes[FunctionIndex]);
                                string name = System.Text.Encoding.UTF8.GetString(this.PacketBytes,NameIndex , 20);
                                // Nulls become spaces but the name is not trimmed, so it keeps its
                                // trailing spaces in both Settings and Description.
                                name = name.Replace('\0', ' ');
                                Settings[InputConfig.NameKey(input)] = new Metadata<string>(name);
                                this.Description = string.Format(CultureInfo.InvariantCulture, "Info Input {0} {1}", this.PacketBytes[CodeInputIndex], name);
                            }

                        }
                        else
                            this.Description = string.Format(CultureInfo.InvariantCulture, 
                                " Input Info Packet too short; Length {0} not 23", length);

            }
            
        }

    }
}
