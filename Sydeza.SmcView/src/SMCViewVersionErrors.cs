/*
 * Turns a firmware version into a message for the user; an empty string means the version needs no
 * warning. Only the 2.2 and 2.4 firmware lines are recognised, and anything else gets either a
 * default-settings notice or a wrong-version message.
 */
using System;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Version guide Error checker and report
    /// </summary>
    public class SMCViewVersionErrors
    {
        /// <summary>
        /// In each line, 0xFF is tested first, so lower 255 reports experimental firmware rather
        /// than a newer one. Only 2.2.18, 2.2.19 and 2.4.20 reach the empty return. For example,
        /// 2.2.17 is outdated and 2.4.21 asks for a newer viewer. When upper and lower are both
        /// zero, the result is "New default settings" whatever middle is.
        /// </summary>
        public static string VersionError(int upper, int middle, int lower, int build)
        {
            if (upper == 2 & middle == 2)
            {
                if (lower == 0xFF)
                    return "Warning experimental SMC Firmware. Contact support@vendor.example";
                if (lower < 18)
                    return "SMC Firmware maybe outdated. Contact support@vendor.example";
                if (lower >= 20)
                    return "Please get a newer version of SMCView. Contact support@vendor.example";
            }
            else if (upper == 2 & middle == 4)
            {
                if (lower == 0xFF)
                    return "Warning experimental SMC Firmware. Contact support@vendor.example";
                if (lower < 20)
                    return "SMC Firmware maybe outdated. Contact support@vendor.example";
                if (lower >= 21)
                    return "Please get a newer version of SMCView. Contact support@vendor.example";
            }
            else
            {
                if (upper == 00 & lower == 00)
                    return "New default settings";
                else
                    return "SMCView is the wrong version. Contact support@vendor.example";
            }
            return "";
        }

        /// <summary>
        /// Unpacks SmcVersion into the integer overload.
        /// </summary>
        internal static string VersionError(SmcVersion smcVersion)
        {
            return VersionError(smcVersion.Upper, smcVersion.Middle, smcVersion.Lower, smcVersion.Build);
        }
    }
}
