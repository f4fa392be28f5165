using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel.SettingViews;

namespace Sydeza.SelvoVel
{
    public class Snapshot
    {
        public Snapshot()
        {
        }
    }

    /// <summary>
    /// Create a snapshop picture from a Settings data set
    /// could be removed if an alternative concept is adopted to create the snapshots from atom collector
    /// or updated it to leverage update classes
    /// </summary>
    public class SettingsPreview
    {
        /// <summary>
        /// Renders the form offscreen at 640x450 and captures it into a bitmap that the caller must
        /// dispose. Null settings give a 1x1 bitmap.
        /// </summary>
        public static Bitmap GetPreviewForSMCSettings(ISMCSettings set)
        {
            if (set != null)
            {
                var size = new Size(640, 450);
                using (var previewForm = new FormInstall0(set))  // could be FormUpdate
                {
                    previewForm.FormBorderStyle = FormBorderStyle.None;
                    // The form has to be shown for DrawToBitmap to render its controls, so it is
                    // placed off-screen to stay out of view.
                    previewForm.SetDesktopLocation(-1000, -1000);
                    previewForm.Show();
                    // The size is set after Show, presumably so that layout during Show does not
                    // override it before capture.
                    previewForm.Size = size;

                    var img = new Bitmap(size.Width, size.Height);
                    previewForm.DrawToBitmap(img, new Rectangle(new Point(0, 0), size));

                    previewForm.Close();
                    return img;
                }
            }

            return new Bitmap (1, 1);
        }
    }
}
