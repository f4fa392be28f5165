/*
 * Takes a one-time snapshot of power supply readings from a settings object: two voltages, a
 * temperature and a status byte whose flag bits are split into separate booleans. Values are
 * copied in the constructor and never refreshed, so a new instance is needed after the settings
 * change.
 */
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel
{
    public class PSUStatus
    {
        public PSUStatus(ISMCSettings smcSettings)
        {
            // These casts unbox, so the stored values must be boxed shorts exactly; any other type
            // throws InvalidCastException.
            pSUMainVoltage = (short)smcSettings.getValue("PSUMainVoltage").Data;
            pSUBatteryVoltage = (short)smcSettings.getValue("PSUBatteryVoltage").Data;
            // Convert.ToByte accepts any convertible numeric type but throws OverflowException
            // outside 0–255; the byte is then widened to uint.
            pSUTemp = System.Convert.ToByte(smcSettings.getValue("PSUTemperature").Data);
            psuinfo = (Flag10PSUStatus)((byte)smcSettings.getValue("PSUStatus").Data);

            // Each flag is true only when all of its bits are set in the status byte.
            pSUMainsOK = (psuinfo & Flag10PSUStatus.MainsOK) == Flag10PSUStatus.MainsOK;
            pSUBatteryConnect = (psuinfo & Flag10PSUStatus.BatteryConnect) == Flag10PSUStatus.BatteryConnect;
            pSUFanOn = (psuinfo & Flag10PSUStatus.FanOn) == Flag10PSUStatus.FanOn;
            pSUUnderVoltage = (psuinfo & Flag10PSUStatus.UnderVoltage) == Flag10PSUStatus.UnderVoltage;
            pSUConnected = (psuinfo & Flag10PSUStatus.Connected) == Flag10PSUStatus.Connected;
        }


        #region public properties
        
        public short PSUMainVoltage
        {
            get { return pSUMainVoltage; }
        }

        public short PSUBatteryVoltage
        {
            get { return pSUBatteryVoltage; }
        }

        public uint PSUTemperature
        {
            get { return pSUTemp; }
        }

        public bool PSUMainsOK
        {
            get { return pSUMainsOK; }
        }

        public bool PSUBatteryConnect
        {
            get { return pSUBatteryConnect; }
        }

        public bool PSUFanOn
        {
            get { return pSUFanOn; }
        }

        public bool PSUUnderVoltage
        {
            get { return pSUUnderVoltage; }
        }

        public bool PSUConnected
        {
            get { return pSUConnected; }
        }
        #endregion

        #region Non-public members
        private bool    pSUMainsOK = false;
        private bool    pSUBatteryConnect = false;
        private bool    pSUFanOn = false;
        private bool    pSUUnderVoltage = false;
        private bool    pSUConnected = false;

        private short   pSUMainVoltage = 0;
        private short   pSUBatteryVoltage = 0;
        private uint    pSUTemp = 0;

        private Flag10PSUStatus psuinfo = Flag10PSUStatus.None;
        #endregion
    }
}
