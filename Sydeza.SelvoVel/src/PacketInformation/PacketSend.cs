/*
 * Builds setup packets. Each passes 250, a setup code and a data length to the Packet base
 * constructor and fills the data from offset 4. The simple packets copy their arguments directly.
 * The instruction-note, custom output and custom flash packets read stored values from an
 * ISMCSettings by key and cast each Data object, so the stored type must match the cast or an
 * InvalidCastException is thrown. Text is padded or cut by PacketFunctions.EnsureLength to a fixed
 * width, so the fields after it stay at fixed offsets.
 */
using System;
using System.Text;
using System.Globalization;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    public class PacketSetOneValue : Packet
    {
        public PacketSetOneValue(CodeSetupOneCmd cmd, CodeSetupOneChange chg, byte val)
            : base(250, 0, 2)
        {
            // Base code 0 is replaced by the chosen setup command. The change kind goes at offset
            // 4 and the value at offset 5.
            Command = (byte)cmd;
            InsertData(4, (byte)chg);
            InsertData(5, val);
            // Enum.GetName returns null for an undefined command, which formats as an empty name.
            Description = string.Format(CultureInfo.InvariantCulture,"Setup value {0} {1}", Enum.GetName(typeof(CodeSetupOneCmd),cmd), val);
        }
    }
    class PacketSetOneFlag : Packet
    {
        public PacketSetOneFlag(CodeSetupOneFlag cmd, bool val)
            : base(250, 0, 1)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Flag");
            Command = (byte)cmd;
            // The flag is written inverted: true sends 0 and false sends 1.
            InsertData(4, (byte)(val? 0 : 1) );
            Description = string.Format(CultureInfo.InvariantCulture,"Setup Flag {0} {1}", Enum.GetName(typeof(CodeSetupOneFlag), cmd), val);
        }
    }
    class PacketSetupSMCAddress : Packet
    {
        public PacketSetupSMCAddress(byte oldAddress, byte newAddress)
            : base(250, 209, 1)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Change Address");
            // The packet's Address is the device's current address, and the new address travels as
            // data.
            Address = oldAddress;
            InsertData(4, newAddress);
            Description = string.Format(CultureInfo.InvariantCulture,"Setup Change Address {0} to {1}", oldAddress, newAddress);
        }
    }
    class PacketSetupUniqueID : Packet
    {
        public PacketSetupUniqueID(byte address, SMCUniqueID newID)
            : base(250, 210, 6)
        {
            Address = address;
            InsertData(4, newID.ID6);
            Description = string.Format(CultureInfo.InvariantCulture,"Setup UniqueID {0}",address);
        }
    }
    class PacketSetupRTCDateTime : Packet
    {
        public PacketSetupRTCDateTime(byte address, RTCDateTime newTime)
            : base(250, 211, 5)
        {
            Address = address;
            // bytes5 supplies the five bytes that the declared length expects.
            InsertData(4, newTime.bytes5());
            Description = string.Format(CultureInfo.InvariantCulture,"Change RTCDateTime {0}", address);
        }
    }
    class PacketSetupFaults : Packet
    {
        public PacketSetupFaults(SMCFaultRecordN fault)
            : base(250, 228, 9)
        {
            InsertData(4, fault.bytes9);
            Description = string.Format(CultureInfo.InvariantCulture,"Setup fault {0}", fault);
        }
    }
    class PacketSetupInstNote : Packet
    {
        public PacketSetupInstNote(ISMCSettings smcSet, uint index) : base(250, 229, 34) 
        { 
            // Wraps the note index into 0..63, so index 70 becomes note 6; the second constructor
            // does no wrapping.
            index %= 64;
            Description = string.Format(CultureInfo.InvariantCulture,"Setup instnote {0}", index); 
            InsertData(4, BitConverter.GetBytes((ushort)index));
            string text = (string)smcSet.getValue(InstallInformation.InstNoteKey((int)index)).Data;
            InsertData(6, PacketFunctions.EnsureLength(text, 32));
        }
        public PacketSetupInstNote(uint index, string text)
            : base(250, 229, 34)
        {
            Description = string.Format(CultureInfo.InvariantCulture,"Setup instnote {0}", index);
            // Casting to ushort keeps only the low 16 bits of the index before it is split into
            // two bytes.
            InsertData(4, BitConverter.GetBytes((ushort)index));
            InsertData(6, PacketFunctions.EnsureLength(text, 32));
        }
    }
    public class PacketSetupExpiryDev : Packet
    {
        public PacketSetupExpiryDev(Code9ExpiryMode expMde, ushort hours) 
            : base(250, 225, 3)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Expiry Info");
        	InsertData(4, (byte)expMde);  
        	// The hours go as two bytes after the one-byte mode, which gives the declared length
        	// of 3.
        	InsertData(5, BitConverter.GetBytes(hours));  
        }
    }
    public class PacketSetupExpiryInfo : Packet
    {
        public PacketSetupExpiryInfo(byte[] Code)
            : base(250, 226, 10)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Expiry Info");
            // The code array is copied as given from offset 4 against a declared length of 10.
            InsertData(4, Code);
        }
    }
    class PacketSetupCustomOutputCode:Packet
    {
        public PacketSetupCustomOutputCode(ISMCSettings sets, int num)
            : base(250, 170, 55)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Custom Output Code {0}", num);
            int nots = (int)sets.getValue(CustomOutputCodeConfig.KeyOutputNots(num)).Data;
            string opsStr = (string)sets.getValue(CustomOutputCodeConfig.KeyOutputOperations(num)).Data;
            string funcsStr = (string)sets.getValue(CustomOutputCodeConfig.KeyOutputFunctions(num)).Data;
            string text = (string)sets.getValue(CustomOutputCodeConfig.KeyDescription(num)).Data;

            // Both hex strings are decoded to raw bytes. The operations start at offset 8, the
            // functions at offset 23 and the description at offset 39, so the data ends at offset
            // 58, which is the 55 bytes declared from offset 4.
            byte[] opsa =HexString.HexStringToByteArray(opsStr);
            byte[] funcsa =HexString.HexStringToByteArray(funcsStr);

            // The length becomes one past the first 0xff byte in the operations, or stays 16 if
            // none is found. For operations 01 02 FF, the loop sets the length to 3.
            int length = 16;
            // searching for the actual length
            for (int i = 0; i < opsa.Length; i++)
                if (opsa[i] == 0xff)
                    if (length == 16)
                        length = i + 1;

            InsertData(4, (byte)num);
            InsertData(5, BitConverter.GetBytes(nots));
            InsertData(7, (byte)length);
            InsertData(8, opsa);
            InsertData(23, funcsa);
            InsertData(39, PacketFunctions.EnsureLength(text, 20));
        }
    }
    class PacketSetupCustomFlash : Packet
    {
        public PacketSetupCustomFlash(ISMCSettings sets,int num)
            : base(250, 171, 23)
        {
            Description = string.Format(CultureInfo.InvariantCulture, "Setup Custom Flash {0}", num);
            string desc = (string)sets.getValue(CustomDisplayOptionConfig.KeyDescription(num)).Data;
            // The on and off times are later cast to bytes, so values above 255 keep only their
            // low eight bits.
            int on = (int)sets.getValue(CustomDisplayOptionConfig.KeyOnTime(num)).Data;
            int off = (int)sets.getValue(CustomDisplayOptionConfig.KeyOffTime(num)).Data;

            InsertData(4, (byte)num);
            InsertData(5, (byte)on);
            InsertData(6, (byte)off);
            // The description is fixed at 20 bytes, so the data ends at offset 26 and totals the
            // declared 23 bytes.
            InsertData(7, PacketFunctions.EnsureLength(desc, 20));

        }
    }
}
