using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.SettingViews
{
    /// <summary>
    /// Read-only preview of a settings set: its unique id and each install information key that
    /// holds a value, one line per key. The form paints the lines itself, so DrawToBitmap captures
    /// them under Mono as well, where child controls are not drawn into the bitmap.
    /// </summary>
    public class FormInstall0 : Form
    {
        private readonly List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();

        public FormInstall0(ISMCSettings settings)
        {
            lines.Add(new KeyValuePair<string, string>("UniqueID", settings.uid.ToString()));
            foreach (string key in KeyName.InstallNoteKeys)
            {
                if (settings.DataContainsKey(key) && settings.GetInstallInformation(key).Trim().Length > 0)
                {
                    lines.Add(new KeyValuePair<string, string>(key.Replace("InstNotes", ""), settings.GetInstallInformation(key)));
                }
            }
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 450);
            this.Name = "FormInstall0";
            this.ShowInTaskbar = false;
            this.Text = "Install Information";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 10;
            foreach (KeyValuePair<string, string> line in lines)
            {
                e.Graphics.DrawString(line.Key, this.Font, Brushes.Black, 10, y);
                e.Graphics.DrawString(line.Value, this.Font, Brushes.Black, 200, y);
                y += this.Font.Height + 4;
            }
        }
    }
}
