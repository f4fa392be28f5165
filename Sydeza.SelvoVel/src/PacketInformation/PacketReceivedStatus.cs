/*
 * Decodes a status packet whose layout grows with the array length. A 25-byte base holds fault,
 * input, output and controller status, door position and size, temperatures, an RTC time and
 * safety beam values. Optional tiers at 34, 61, 64, 65, 67 and 68 bytes add PSU data, motor state,
 * expiry, DIP switch, motor voltage and another output status byte. Motor values also fill a
 * MotionPoint, which is stored only when the 61-byte tier was present. FaultCount is set from the
 * fault total when the 34-byte tier is present and keeps its earlier value otherwise.
 */
using System;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    class PacketReceivedStatus : Packet
    {
        public PacketReceivedStatus()
            : base(253, 177, 0)
        {
            this.Description = "Status Packet.";
            // Starts at 0 and changes only when a packet of at least 34 bytes is decoded.
            this.FaultCount = 0;
        }


        public int FaultCount { get; set; }

        public override byte[] PBytes
        {
            get { return this.PacketBytes; }
            set { this.PacketBytes = value; this.SetPDataFromHeader();
            // Every check uses the array length, not the length byte at index 3; each tier needs
            // the array to reach the last byte it reads, e.g. 25 for the beam byte at 24.
            if (this.PacketBytes.Length >= 25)
            {
                //Current Fault Status Variables. Contains the current fault status data. 
                this.Settings["CurrentFaultStatus"] = new Metadata<byte>(PacketBytes[4]);
                this.Settings["CurrentInputStatus"] = new Metadata<byte>(PacketBytes[5]);
                this.Settings["CurrentOutputStatus"] = new Metadata<byte>(PacketBytes[6]);
                // The 32-bit controller status takes bytes 7 to 10, so the door position follows
                // at 11 and 12.
                this.Settings["CurrentSMCStatus"] = new Metadata<uint>(BitConverter.ToUInt32(PacketBytes, 7));

                this.Settings["DoorCurrentPosition"] = new Metadata<short>(BitConverter.ToInt16(PacketBytes, 11));
                this.Settings["AmbientTemperature"] = new Metadata<byte>(PacketBytes[13]);
                this.Settings["CaseTemperature"] = new Metadata<byte>(PacketBytes[14]);
                this.Settings["GearBoxTemperature"] = new Metadata<byte>(PacketBytes[15]);
                this.Settings["DoorSize"] = new Metadata<ushort>(BitConverter.ToUInt16(PacketBytes, 16));
                // This RTCDateTime overload takes the array and an offset, reading from byte 18 up
                // to the beam state at 22.
                this.Settings["StatusRTCDateTime"] = new Metadata<DateTime>(new RTCDateTime(PacketBytes, 18).GetDateTime());
                this.Settings["SafetyBeamState"] = new Metadata<byte>(PacketBytes[22]);
                this.Settings["SafetyBeam0Signal"] = new Metadata<byte>(PacketBytes[23]);
                this.Settings["SafetyBeam1Signal"] = new Metadata<byte>(PacketBytes[24]);
                // PSU tier: fault total at 25 to 26, signed main and battery voltages at 27 to 30,
                // then temperature and status at 31 and 32.
                if (PacketBytes.Length >= 34)
                {
                    FaultCount = BitConverter.ToUInt16(PacketBytes, 25);
                    this.Settings["TotalNumberOfFaults"] = new Metadata<ushort>(BitConverter.ToUInt16(PacketBytes, 25));
                    this.Settings["PSUMainVoltage"] = new Metadata<short>(BitConverter.ToInt16(PacketBytes, 27));
                    this.Settings["PSUBatteryVoltage"] = new Metadata<short>(BitConverter.ToInt16(PacketBytes, 29));
                    this.Settings["PSUTemperature"] = new Metadata<byte>(PacketBytes[31]);
                    this.Settings["PSUStatus"] = new Metadata<byte>(PacketBytes[32]);
                }
                // p is filled across two tiers, motor values at 61 bytes and MotorVoltage at 67,
                // so it is stored only at the end, after every tier has run.
                MotionPoint p = new MotionPoint();
                bool hasPoint = false;
                // Motor tier at bytes 33 to 60: position and learnt size are signed 32-bit, while
                // speed and current are unsigned 16-bit widened to int.
                if (PacketBytes.Length >= 61)
                {
                    this.Settings["StatusOutputStates"] = new Metadata<uint>(BitConverter.ToUInt32(PacketBytes, 33));
                    this.Settings["StatusInputActions"] = new Metadata<uint>(BitConverter.ToUInt32(PacketBytes, 37));
                    this.Settings["StatusFaultsActive"] = new Metadata<uint>(BitConverter.ToUInt32(PacketBytes, 41));
                    this.Settings["StatusMotorPosition"] = new Metadata<int>(BitConverter.ToInt32(PacketBytes, 45));
                    this.Settings["StatusLearntSize"] = new Metadata<int>(BitConverter.ToInt32(PacketBytes, 49));
                    this.Settings["StatusMotorSpeed"] = new Metadata<int>(BitConverter.ToUInt16(PacketBytes, 53));
                    this.Settings["StatusMotorCurrent"] = new Metadata<int>(BitConverter.ToUInt16(PacketBytes, 55));
                    this.Settings["StatusMotorPWM"] = new Metadata<int>(PacketBytes[57]);
                    this.Settings["StatusPresentAction"] = new Metadata<byte>(PacketBytes[58]);
                    this.Settings["StatusMotionCtrlState"] = new Metadata<byte>(PacketBytes[59]);
                    this.Settings["StatusControlLoopState"] = new Metadata<byte>(PacketBytes[60]);

                    // The MotionPoint reuses the offsets of the settings above, plus the ambient
                    // and case temperatures at 13 and 14; its time is the local receive time from
                    // DateTime.Now, not the RTC time in the packet.
                    p.Position = BitConverter.ToInt32(PacketBytes, 45);
                    p.SpeedRpm = (int) BitConverter.ToUInt16(PacketBytes, 53);
                    p.IMeasured = (int)BitConverter.ToUInt16(PacketBytes, 55);
                    p.Pwm = (int) PacketBytes[57];
                    p.PresentAction = PacketBytes[58];
                    p.MotionControlState = PacketBytes[59];
                    p.ControlLoopState = PacketBytes[60];
                    p.AmbientTemperature = PacketBytes[13];
                    p.CaseTemperature = PacketBytes[14];
                    p.DateTime = DateTime.Now;
                    hasPoint = true;
                }

                // Expiry mode at 61 and a 16-bit time at 62 to 63 need 64 bytes.
                if (PacketBytes.Length >= 64)
                {

                    this.Settings["StatusExpiryMode"] = new Metadata<byte>(PacketBytes[61]);
                    this.Settings["StatusExpiryTime"] = new Metadata<int>((int) BitConverter.ToUInt16(PacketBytes, 62));
                }


                if (PacketBytes.Length >= 65)
                {

                    this.Settings["StatusDipSwitch"] = new Metadata<byte>(PacketBytes[64]);
                }

                // Motor voltage at 65 to 66 goes to both Settings and p; without the 61-byte tier
                // p is never stored, so the voltage then reaches only Settings.
                if (PacketBytes.Length >= 67)
                {
                    int voltage = (int)  BitConverter.ToUInt16(PacketBytes, 65);
                    this.Settings["StatusMotorVoltage"] = new Metadata<int>( voltage);
                    p.MotorVoltage =  voltage;
                }
                if (PacketBytes.Length >= 68)
                {
                    this.Settings["CurrentFakeOutputStatus"] = new Metadata<byte>(PacketBytes[67] /*Fake Outputs Status*/);
                }

                // hasPoint keeps a MotionPoint holding only default values out of Settings when
                // the motor tier was missing.
                if (hasPoint)
                {
                    this.Settings["PresentMotionPoint"] = new Metadata<MotionPoint>(p);
                }
            }
            else
            {
                // Arrays under 25 bytes store nothing and only append a note to Description.
                this.Description += " Broked";
            }
            }
        }
    }
}
