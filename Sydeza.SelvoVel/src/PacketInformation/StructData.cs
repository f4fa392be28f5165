/*
 * Maps fixed binary layouts to named integers. SDParameter describes one field by offset, type and
 * name, and StructDataAdapater keeps an ordered list of them. UpdateData reads each field from a
 * byte array at a start offset into a StructData, which is a dictionary from name to int. Fields
 * that start past the array end are skipped. Wide fields whose bytes would run past the end are
 * written as 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sydeza.SelvoVel.PacketInformation
{
    public class SDParameter
    {
        public int Index { get; set; }
        public SDType Type { get; set; }
        public int Length { get; set; }
        public string Description { get; set; }

        public SDParameter(int index, SDType typ, string description)
        {
            this.Index = index;
            this.Type = typ;
            this.Description = description;
        }
    }

    /// <summary>
    /// Keys are parameter descriptions, so two parameters with the same description share one entry
    /// and the later write wins.
    /// </summary>
    public class StructData : Dictionary<string,int>
    {
        public StructData()
        {
        }
    }

    public class StructDataAdapater
    {
        /// <summary>
        /// UpdateData writes fields in the order of this list.
        /// </summary>
        List<SDParameter> parameters = new List<SDParameter>();
        public StructDataAdapater()
        {
        }

        public void Add(SDParameter param)
        {
            parameters.Add(param);
        }

        public void Add(int index, SDType typ, string desc)
        {
            parameters.Add(new SDParameter(index, typ, desc));
        }

        public void UpdateData(StructData data, byte[] bytes,  int startIndex)
        {
            foreach (SDParameter param in this.parameters)
            {
                // A field is read only if its first byte lies inside the array; e.g. start 2 and
                // index 30 on a 32-byte array give 32, which is skipped.
                if (param.Index + startIndex < bytes.Length)
                {
                    switch (param.Type)
                    {
                        case SDType.u8:
                            data[param.Description] = (int) bytes[startIndex + param.Index];
                            break;
                        case SDType.s8:
                            // The byte is reinterpreted as signed, so 0xFF becomes -1.
                            data[param.Description] = (int)((sbyte) bytes[startIndex + param.Index]);
                            break;
                        case SDType.u16:
                            // A 16-bit value needs its second byte too: with 10 bytes, position 9
                            // passes the outer check, but 9 >= 9 yields 0 instead of a read.
                            data[param.Description] = startIndex + param.Index >= bytes.Length - 1 ? 0 : BitConverter.ToUInt16(bytes, startIndex + param.Index);
                            break;
                        case SDType.s16:
                            data[param.Description] = startIndex + param.Index >= bytes.Length - 1 ? 0 : BitConverter.ToInt16(bytes, startIndex + param.Index);
                            break;
                        case SDType.u32:
                            // A 32-bit value needs four bytes: with 10 bytes, positions 7 to 9
                            // give 0 and position 6 reads bytes 6 to 9; the cast to int makes
                            // values above int.MaxValue negative.
                            data[param.Description] = startIndex + param.Index >= bytes.Length - 3 ? 0 : (int) BitConverter.ToUInt32(bytes, startIndex + param.Index);
                            break;
                        case SDType.s32:
                            // Reading unsigned and casting to int gives the same bits as a signed
                            // 32-bit read.
                            data[param.Description] = startIndex + param.Index >= bytes.Length - 3 ? 0 : (int) BitConverter.ToUInt32(bytes, startIndex + param.Index);
                            break;
                    }
                }
            }
        }
    }
}
