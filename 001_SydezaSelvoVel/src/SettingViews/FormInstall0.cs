using System;
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.SettingViews
{
    /// <summary>
    /// Read-only preview of a settings set: its unique id and the install information that holds
    /// a value, one row per key.
    /// </summary>
    public class FormInstall0 : Form
    {
        private ListView listView;

        public FormInstall0(ISMCSettings settings)
        {
            InitializeComponent();
            listView.Items.Add(new ListViewItem(new string[] { "UniqueID", settings.uid.ToString() }));
            foreach (string key in KeyName.InstallNoteKeys)
            {
                if (settings.DataContainsKey(key) && settings.GetInstallInformation(key).Trim().Length > 0)
                {
                    listView.Items.Add(new ListViewItem(new string[] { key.Replace("InstNotes", ""), settings.GetInstallInformation(key) }));
                }
            }
        }

        private void InitializeComponent()
        {
            this.listView = new ListView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.Add("Install Information", 200);
            this.listView.Columns.Add("Value", 400);
            this.listView.Dock = DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.Name = "listView";
            this.listView.View = View.Details;
            // 
            // FormInstall0
            // 
            this.ClientSize = new Size(640, 450);
            this.Controls.Add(this.listView);
            this.Name = "FormInstall0";
            this.ShowInTaskbar = false;
            this.Text = "Install Information";
            this.ResumeLayout(false);
        }
    }
}
