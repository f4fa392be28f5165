/*
 * Shows an input's state as an LED image on a Windows Forms PictureBox, with one method for the
 * normal images and one for the images suffixed 16.
 */
using Sydeza.SelvoVel;
using System.Windows.Forms;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.SettingViews
{
    class InputPictures
    {
        internal static void SetPictureBox(PictureBox pb, InputState  state)
        {
            // Returns without change when the box is null, so no exception is raised.
            if (pb == null) return;
            switch (state)
            {
                case InputState.Off:
                    pb.Image = Resources.led_light_off;
                    break;
                // Forward limit gets the red LED, which sets it apart from the plain lit LED used
                // for reverse limit.
                case InputState.FwdLmt:
                    pb.Image = Resources.led_red_on;
                    break;
                case InputState.RevLmt:
                    pb.Image = Resources.led_light_on;
                    break;
                // Any state not listed falls back to the unlit image, as Off does.
                default:
                    pb.Image = Resources.led_light_off;
                    break;
            }
        }

        /// <summary>
        /// Uses the same state mapping with the 16-suffixed resources, so a change to one mapping
        /// needs the same change here.
        /// </summary>
        internal static void SetPictureBoxSmall(PictureBox pb, InputState inputState)
        {
            if (pb == null) return;
            switch (inputState)
            {
                case InputState.Off:
                    pb.Image = Resources.led_light_off16;
                    break;
                case InputState.FwdLmt:
                    pb.Image = Resources.led_red_on16;
                    break;
                case InputState.RevLmt:
                    pb.Image = Resources.led_light_on16;
                    break;
                default:
                    pb.Image = Resources.led_light_off16;
                    break;
            }
        }
    }
}
