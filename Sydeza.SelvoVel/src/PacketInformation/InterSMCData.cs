/*
 * Turns a received byte array into an InterSMCData record. The factory's constructor registers a
 * fixed table of named fields with byte offsets and widths. GetDataForBytes reads the state byte
 * at the given offset and keeps a hex copy of the whole array. It then lets the adapter fill the
 * record's name-to-value dictionary, starting from that same offset. ContData is a separate holder
 * of control values that the factory does not use, and its Index starts at -1.
 */
using System;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    public class InterSMCDataFactory
    {

        /// <summary>
        /// Field table shared by every call to GetDataForBytes; its offsets are relative to the
        /// start index passed there, not to the start of the array.
        /// </summary>
        StructDataAdapater localAdapter = new StructDataAdapater();
        public InterSMCDataFactory()
        {
            localAdapter.Add(0, SDType.u8, "State");
            localAdapter.Add(1, SDType.u8, "PresentMotorState");

            localAdapter.Add(0, SDType.u8, "State");
            localAdapter.Add(1, SDType.u8, "presentMotorState");
            localAdapter.Add(2, SDType.u8, "presentPWMValue");
            localAdapter.Add(3, SDType.u8, "localMotorState");
            localAdapter.Add(4, SDType.u8, "localPWMValue");
            localAdapter.Add(5, SDType.u8, "receivedMotorState");
            localAdapter.Add(6, SDType.u8, "receivedPWMValue");
            // From here the 16-bit fields take two bytes each, so offsets step by 2 (7, 9, 11, 13,
            // 15) before the single byte at 17.
            localAdapter.Add(7, SDType.u16, "motorStateChanges");
            localAdapter.Add(9, SDType.u16, "pwmChanges");
            localAdapter.Add(11, SDType.u16, "noneFunction");
            localAdapter.Add(13, SDType.u16, "slaveFunction");
            localAdapter.Add(15, SDType.u16, "masterFunction");
            localAdapter.Add(17, SDType.u8, "masterMissing");

            localAdapter.Add(18, SDType.u8, "SendByte");
            localAdapter.Add(19, SDType.u8, "ReceivedByte");
            localAdapter.Add(20, SDType.u8, "Count");
                    
            // Offsets 21 to 23 are not registered, so those bytes never appear in the data
            // dictionary.
            localAdapter.Add(24, SDType.u8, "ReceivedCmd");
            localAdapter.Add(25, SDType.u8, "ReceivedError");
            localAdapter.Add(26, SDType.u8, "ReceivedMotorState");
            localAdapter.Add(27, SDType.u8, "ReceivedPWMValue");
            localAdapter.Add(28, SDType.u16, "Counter");
        }

        /// <summary>
        /// p is the offset of the state byte; the same p goes to the adapter, so table offset 0
        /// lands on PacketBytes[p] and offset 28 on PacketBytes[p + 28].
        /// </summary>
        public InterSMCData GetDataForBytes(byte[] PacketBytes, int p)
        {
            InterSMCData isd = new InterSMCData();
            // The raw byte is cast straight to the enum, so a value with no named member is kept
            // as its number.
            isd.State = (Sydeza.SelvoVel.SMCCodes.Code12InterSMCState)PacketBytes[p];
            // Bytes holds the whole array in hex, not only the part from p onward.
            isd.Bytes = Sydeza.SelvoVel.SMCCodes.HexString.ByteArrayToHexString(PacketBytes);
            this.localAdapter.UpdateData(isd.Data, PacketBytes, p);
            return isd;
        }
    }

    public class InterSMCData
    {
        public Code12InterSMCState State { get; set; }
        public string Bytes { get; set; }
        public StructData Data { get; set; }
        public InterSMCData()
        {
            this.State = Code12InterSMCState.None;
            this.Bytes = string.Empty;
            this.Data = new StructData();
        }
    }
    public class ContData
    {
        public int Index { get; set; }
        public ushort SetSpeed { get; set; }
        public ushort CurrentSpeed { get; set; }
        public short Position { get; set; }
        public float Iref { get; set; }
        public float Imeas { get; set; }
        public byte Pwm { get; set; }
        public byte DeltaPwm { get; set; }
        public byte Last { get; set; }
        public ContData()
        {
            // Provides a method of earrly bail for validity.
            this.Index = -1;
        }
    }
}
