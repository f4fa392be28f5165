/*
 * Wraps an 18-byte packet record and reads its fields at fixed offsets: a status byte holding a
 * 4-bit state and two flag bits, a 32-bit position, motor PWM, speed, current and voltage, brake
 * and current PWM, and a 16-bit counter. Multi-byte fields go through BitConverter, so their byte
 * order follows the host's. Only Position and Counter have setters, which ZeroExceptAt uses to
 * build a record holding just those two fields.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.PacketInformation
{
    [XmlRoot("Cdt", Namespace = "", IsNullable = false)]   
    public class Cdt
    {
        [XmlElement("rd")]
        public byte[] Data = new byte[18];
 
        public Cdt()
        {
            Array.Clear(Data, 0, Data.Length);                
        }

        /// <summary>
        /// Copies Length bytes starting at index; if fewer remain, Data keeps its zero bytes
        /// instead of throwing. For example, a 20-byte buffer at index 3 leaves 17 bytes, so
        /// nothing is copied.
        /// </summary>
        public Cdt(byte[] bytes, int index)
        {
            if (!(bytes.Length - index < Length))
            {
                Array.Copy(bytes, index, Data, 0, Length);
            }
        }
        
        public Cdt(Cdt cdt)
        {
            // Copies the whole source array, so the source must be no longer than Data's 18 bytes.
            Array.Copy(cdt.Data, Data, (cdt.Data).Length);
        }

        public static Cdt ZeroExceptAt(Cdt cdt)
        {
            var cdtOut = new Cdt();
            cdtOut.Counter = cdt.Counter;
            cdtOut.Position = cdt.Position;
            return cdtOut;

        }

        /// <summary>
        /// Both constructors that copy bytes rely on this matching Data's size.
        /// </summary>
        public static int Length = 18;

        public bool Good
        {
            get
            {
                // MotorPWM is a byte, so its test always passes; the result rests on current and
                // voltage up to 1024 and speed up to 8000.
                return  this.MotorImeas <= 1024 && this.MotorVoltage <= 1024 &&
                        this.MotorPWM >= 0 && this.MotorSpeed <= 8000;
            }
        }

        public byte State
        {
            get
            {
                // The mask keeps the low nibble, giving 0 to 15; bits 4 and 5 are read by no
                // property here.
                return (byte) (Data[0] & 0x0F);
            }
        }

        public bool Bemf
        {
            get
            {
                return (Data[0] & 0x80) == 0x80;
            }
        }

        public bool Obstacle
        {
            get
            {
                return (Data[0] & 0x40) == 0x40;
            }
        }

        public int Position
        {
            get
            {
                return BitConverter.ToInt32(Data, 1); 
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, Data, 1, 4);
            }
        }

        public byte MotorPWM
        {
            get
            {
                return Data[5];
            }
        }

        public UInt16 MotorSpeed
        {
            get
            {
               return BitConverter.ToUInt16(Data, 6);
            }
        }

        public UInt16 MotorImeas
        {
            get
            {
                return BitConverter.ToUInt16(Data, 8);
            }
        }

        public UInt16 MotorVoltage
        {
            get
            {
                return BitConverter.ToUInt16(Data, 10);
            }
        }

        public Int16 BrakePWM
        {
            get
            {
                return BitConverter.ToInt16(Data, 12);
            }
        }

        public Int16 CurrentPWM
        {
            get
            {
                return BitConverter.ToInt16(Data, 14);
            }
        }

        public UInt16 Counter
        {
            get
            {
                return (BitConverter.ToUInt16(Data, 16));
            }

            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, Data, 16, 2);
            }
        }
    }
}
