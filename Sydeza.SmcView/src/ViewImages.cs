/*
 * Chooses an icon resource for each input function. Cycle and test functions and unlisted values
 * get the cycle image. Door-related and defender functions get the door image, lock functions get
 * the lock image, and pause and reverse-only functions get the pause image. Open and close
 * commands get arrows, entry-point and beam functions get the signal image, and the reed switch
 * and fire functions get their own images.
 */
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;
using System.Drawing;

namespace Sydeza.SmcView
{
    internal class ViewImages
    {
        public static Image InputFunctionImage(Code3InputFunction x)
        {
            Image img = Resources.Cycle;
            switch (x)
            {
                case Code3InputFunction.Courtesy:
                    return Resources.door;
                case Code3InputFunction.OpenOnly:
                    return Resources.door;
                case Code3InputFunction.Cycle:
                    return Resources.Cycle;
                case Code3InputFunction.Cycle1:
                    return Resources.Cycle;
                case Code3InputFunction.Cycle2:
                    return Resources.Cycle;
                case Code3InputFunction.CycleClosing:
                    return Resources.door;
                case Code3InputFunction.Defender:
                    return Resources.door;
                case Code3InputFunction.DefenderReversing:
                    return Resources.door;
                case Code3InputFunction.EntrypointAccess:
                    return Resources.Signal_32;
                case Code3InputFunction.ExternalLock:
                    return Resources.locked2;
                case Code3InputFunction.ExternalLockWhenClosed:
                    return Resources.locked2;
                case Code3InputFunction.ExternalLockWhenOpen:
                    return Resources.locked2;
                case Code3InputFunction.Test:
                    return Resources.Cycle;
                case Code3InputFunction.Fire:
                    return Resources.fire_32x32;
                case Code3InputFunction.STOPReverseOnOpening:
                    return Resources.door;
                case Code3InputFunction.STOPReverseOnClosing:
                    return Resources.door;
                case Code3InputFunction.Pause:
                    return Resources.Pause_32x32;
                case Code3InputFunction.OpenCommand:
                    return Resources.Forwards_32x32;
                case Code3InputFunction.CloseCommand:
                    return Resources.Backwards_32x32;
                case Code3InputFunction.ReedSwitch:
                    return Resources.magnet;
                case Code3InputFunction.BeamPhaseControl:
                    return Resources.Signal_32;
                case Code3InputFunction.PauseWhichClosedOnly:
                    return Resources.Pause_32x32;
                case Code3InputFunction.DefenderOpenOnly:
                    return Resources.door;
                case Code3InputFunction.DefenderInHolidayMode:
                    return Resources.door;
                case Code3InputFunction.DefenderClosingInHolidayMode:
                    return Resources.door;
                case Code3InputFunction.ReverseOnlyClosingNoHoldOpen:
                    return Resources.Pause_32x32;
                case Code3InputFunction.ReverseOnlyOpeningNoHoldOpen:
                    return Resources.Pause_32x32;
                // Any value not listed above, including an integer cast to the enum that matches
                // no member, gets the cycle image.
                default:
                    return Resources.Cycle;
            }
        }
    }
}
