/*
 * Turns one Flag11DipSwitch position and its on/off state into a short readable label. When def is
 * true, every switch that has a case reports "Unknown", whatever val holds.
 */
using System;

namespace Sydeza.SelvoVel.SMCCodes
{
  public class DipSwitchInfo
  {
    public static string Description(Flag11DipSwitch n, bool val, bool def)
    {
      switch (n)
      {
        case Flag11DipSwitch.Switch2:
          // Example: Switch2 with val true and def false gives "Direction: CW"; the same call with
          // val false gives "Direction: CCW".
          return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Direction: {0}", def? "Unknown" : val ? "CW" : "CCW");

        case Flag11DipSwitch.Switch3:
          return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Motor size: {0}", def? "Unknown" : val ? "Small" : "Large");

        case Flag11DipSwitch.Switch4:
          return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Defaults: {0}", def ? "Unknown" : val ? "Standard" : "Extended");

        case Flag11DipSwitch.Switch5:
          return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Half duplex: {0}", def ? "Unknown" : val ? "19200" : "9600");

        case Flag11DipSwitch.Switch6:
          return string.Format(System.Globalization.CultureInfo.InvariantCulture, "Full duplex: {0}", def ? "Unknown" : val ? "38400" : "9600");

        // Currents and any switch without a case fall through to the bare "Unknown" below, with no
        // name prefix.
        case Flag11DipSwitch.Currents:
        default:
          break;
      }

      return "Unknown";
    }
  }
}
