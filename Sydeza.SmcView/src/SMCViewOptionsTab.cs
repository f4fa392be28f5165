/*
 * Edits a settings object through an options dialog with three tabs: connection, folder locations
 * and registration. On load the settings are reloaded, copied into the controls and the finder's
 * progress event is hooked; OK copies the controls back and saves, while Cancel closes without
 * writing anything. Folder boxes are checked against the disk both when filled and when saved, and
 * each has a browse button plus an icon or label that opens it in Explorer. The find-settings
 * checkbox and Refresh button act on the finder at once, not on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SmcView.FindSettings;

namespace Sydeza.SmcView
{
    public partial class SMCViewOptionsTab : Form
    {
        ISmcViewSettings settings;
        SmcView.FindSettings.IFindSmcSettings iFind;
        public SMCViewOptionsTab(ISmcViewSettings progSettings)
        {
            InitializeComponent();

             // The finder must exist before FillControlsFromSettings runs, because setting
             // checkBoxUseFindSettings.Checked there fires its CheckedChanged handler, which
             // writes iFind.UseDb.
             iFind = FindSmcSettingsFactory.GetFinder();
            settings = progSettings;
        }
        private void FormOptions_Load(object sender, EventArgs e)
        {
            // Reloading here means any unsaved changes held in the settings object are discarded
            // before the controls are filled.
            settings.Load();
            FillControlsFromSettings();
            iFind.RefreshStatus += Finder_RefreshStatus;
        }

        /// <summary>
        /// The finder may raise this from another thread; BeginInvoke queues the update on the UI
        /// thread, and an ObjectDisposedException, raised when the form has already been disposed,
        /// is only logged.
        /// </summary>
        void Finder_RefreshStatus(object sender, FindSmcSettingsEventArg e)
        {
            if (InvokeRequired)
            {
              try {
                BeginInvoke((EventHandler)((a, b) => UpdateProgress(e)));              
              }
              catch (ObjectDisposedException ex)
              {
                  ErrorLogging.Write(" {0}", ex.Message);
              }
            }
            else
            {
                UpdateProgress(e);
            }
        }

        void UpdateProgress(FindSmcSettingsEventArg e) 
        {
            // The value is read from the finder rather than from the event argument, and it must
            // lie between the bar's Minimum and Maximum, which default to 0 and 100, or the
            // assignment throws.
            progressBarRefresh.Value = iFind.Progress;
        }

        /// <summary>
        /// Checks to see if a folder exists. If not it enables an errorProvider for the control.
        /// Sets the text to the string. 
        /// </summary>
        /// <param name="box">TextBox control with a path in it.</param>
        /// <param name="folderText"></param>
        void SetTextboxToFolderText(TextBox box, string folderText)
        {
            if (!Directory.Exists(folderText))
            {
                // A missing folder is still shown in the box; the error icon only marks it so the
                // user can correct it.
                errorProvider1.SetError(box, "Folder Missing");
            }
            else
            {
                // Setting an empty message clears any earlier error icon on this box.
                errorProvider1.SetError(box, string.Empty);
            }
            box.Text = folderText;
        }

        void FillControlsFromSettings()
        {
            textBoxRegKey.Text = settings.RegistrationKey;
            SetTextboxToFolderText(textBoxConfig, settings.ConfigrationFolder);
            SetTextboxToFolderText(textBoxService, settings.ServiceFaultsFolder);
            SetTextboxToFolderText(textBoxBackup, settings.BackupConfigFolder);
            SetTextboxToFolderText(textBoxExport, settings.ExportsFolder);
            SetTextboxToFolderText(textBoxNotes, settings.SearchFolder);
            SetTextboxToFolderText(textBoxTemplatesFolder, settings.TemplatesFolder);
          
            // Changing Checked here raises CheckedChanged only if the value actually differs from
            // the current state.
            checkBoxAutoStatus.Checked = settings.AutoStatus;
            checkBoxDebug.Checked = settings.AutoDebug;

            decimal count;
            count = settings.AutoStatusPeriod;
            // range check description from
            // http://msdn.microsoft.com/en-us/library/system.windows.forms.numericupdown.value.aspx
            count = Math.Max(numericUpDownstatus.Minimum, count);
            // Assigning a Value outside Minimum to Maximum throws, so the stored period is clamped
            // first: 50 becomes 100 and 5000 becomes 2000.
            count = Math.Min(numericUpDownstatus.Maximum, count);
            numericUpDownstatus.Value = count;
            // Values 0, 1 and 2 select the serial port, FTDI and socket entries; anything above 2
            // falls back to the first entry.
            if (settings.DeviceType > 2) // Check for out-of-bound values
                comboBoxDeviceType.SelectedIndex = 0; // default to first
            else
                comboBoxDeviceType.SelectedIndex = settings.DeviceType;
            // Shown as "port,serial" using the invariant culture, purely for information.
            labelDeviceInfo.Text = string.Format(CultureInfo.InvariantCulture, "{0},{1}", 
                settings.LastNetPort, settings.FtdiSerial) ;
            // MaxLength limits typing only, not assigned text, so the name is cut here: a
            // 40-character name keeps its first 32 characters.
            textBoxServiceName.Text = settings.ServiceName.Substring(0,Math.Min(textBoxServiceName.MaxLength,settings.ServiceName.Length));
            checkBoxUseFindSettings.Checked = settings.UseFindSettings;
            checkBoxNFCD.Checked = settings.NoForcedConnectDownload;
        }

        /// <summary>
        /// These non-folder values are written unconditionally; folder values below are written
        /// only when the folder exists.
        /// </summary>
        void FillSettingsFromControls()
        {
            settings.RegistrationKey = textBoxRegKey.Text;
            settings.AutoStatusPeriod = (long)numericUpDownstatus.Value;
            settings.DeviceType = comboBoxDeviceType.SelectedIndex;
            settings.AutoStatus = checkBoxAutoStatus.Checked;
            settings.AutoDebug = checkBoxDebug.Checked;
            // The search folder is stored without the existence check the other folders get.
            settings.SearchFolder = textBoxNotes.Text;
            settings.ServiceName = textBoxServiceName.Text;
            List<string> bogusFolders = new List<string>();
            // When a folder is missing its setting keeps the previous value and the folder's name
            // is collected for the warning.
            if (Directory.Exists(textBoxConfig.Text))
                settings.ConfigrationFolder = textBoxConfig.Text;
            else bogusFolders.Add("Configuration");

            if (Directory.Exists(textBoxService.Text))
                settings.ServiceFaultsFolder = textBoxService.Text;
            else bogusFolders.Add("Service and Faults");

            if (Directory.Exists(textBoxExport.Text))
                settings.ExportsFolder = textBoxExport.Text;
            else bogusFolders.Add("Exports");

            if (Directory.Exists(textBoxBackup.Text))
                settings.BackupConfigFolder = textBoxBackup.Text;
            else bogusFolders.Add("Backup");

            if (Directory.Exists(textBoxTemplatesFolder.Text))
                settings.TemplatesFolder = textBoxTemplatesFolder.Text;
            else
            { bogusFolders.Add("Templates"); }

            if  (bogusFolders.Count > 0)
            {
                StringBuilder msg = new StringBuilder();

                foreach (string str in bogusFolders)
                    msg.Append(String.Format("{0}, ", str));
                // With Configuration and Backup missing the message reads "Configuration, Backup,
                // Folders missing".
                msg.Append("Folders missing");
                // The warning is informational only; the remaining settings are still copied and
                // the caller still saves.
                DialogResult dr = MessageBox.Show(msg.ToString(), "Folder does not exist.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            settings.UseFindSettings = this.checkBoxUseFindSettings.Checked;
            settings.NoForcedConnectDownload = this.checkBoxNFCD.Checked;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back, but a change to the find-settings checkbox has already been
            // passed to the finder.
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Settings are filled before saving so the save includes the dialog's values.
            FillSettingsFromControls();
            settings.Save();
            Close();
        }

        private void buttonConfig_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxConfig);
        }

        private void buttonService_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxService);
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxBackup);
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxExport);
        }

        private void numericUpDownstatus_ValueChanged(object sender, EventArgs e)
        {
 
        }

        private void checkBoxAutoStatus_CheckedChanged(object sender, EventArgs e)
        {

        }

        void GetNewFolderForTextBox(TextBox tb)
        {
            // An empty result also occurs when the dialog returns anything other than OK.
            string folder = getFolderLocation(tb.Text);
            // An empty result means the dialog was cancelled; the box is then left as it was.
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            SetTextboxToFolderText(tb, folder);
        }

        /// <summary>
        /// Gets a sting from the dialog box. If the InitialDir exists then that is the default folder 
        /// displayed
        /// </summary>
        /// <param name="InitialDir">Default folder displayed.</param>
        /// <returns>empty string on error or cancel.</returns>
        string getFolderLocation(string InitialDir)
        {
            string FolderLocation;
            FolderBrowserDialog ChooseFolderDialog = new FolderBrowserDialog();
            // The dialog opens at the current box's folder only when it exists; otherwise it uses
            // its default location.
            if (Directory.Exists(InitialDir))
            {
                ChooseFolderDialog.SelectedPath = InitialDir;
            }
            if (ChooseFolderDialog.ShowDialog() == DialogResult.OK)
            {
                FolderLocation = ChooseFolderDialog.SelectedPath;
            }
            else
            {
                FolderLocation = string.Empty;
            }
            return FolderLocation;
 
        }

        private void FormOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
        
        }
        /// <summary>
        /// Open explorer.exe to a particular folder. If the folder doesnt exist it doesnt do anything..
        /// </summary>
        /// <param name="path">Folder to open</param>
        void ShowPathInExplorer(string path)
        {
            // A missing or empty path is ignored silently, so clicking an icon for a bad folder
            // does nothing.
            if (!Directory.Exists(path))
                return;
            try
            {
                // Starting a folder path hands it to the shell, which opens it in Explorer; a
                // failure raises Win32Exception, which is logged rather than shown.
                Process.Start(path);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                ErrorLogging.Exception("Folder open", ex);
            }
        }
        private void labelServiceFaults_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxService.Text);
        }

        private void pictureBoxFaultsFolder_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxService.Text);
        }

        private void labelConfigFolder_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxConfig.Text);
        }

        private void pictureBoxConfigFolder_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxConfig.Text);
        }

        private void labelBackupConfig_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxBackup.Text);
        }

        private void pictureBoxBackupFolder_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxBackup.Text);
        }

        private void pictureBoxExportedFiles_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxExport.Text);
        }

        private void label8_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxExport.Text);
        }

        /// <summary>
        /// This button and the icon below work on textBoxNotes, which holds the search folder.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxNotes);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxNotes.Text);
        }

        private void checkBoxUseFindSettings_CheckedChanged(object sender, EventArgs e)
        {
            // This takes effect on the finder immediately, whether or not the dialog is later
            // confirmed.
            iFind.UseDb = checkBoxUseFindSettings.Checked;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Progress of the refresh comes back through the RefreshStatus event hooked in
            // FormOptions_Load.
            iFind.Refresh();
        }

        private void pictureBoxTemplatesFolder_Click(object sender, EventArgs e)
        {
            ShowPathInExplorer(textBoxTemplatesFolder.Text);
        }

        private void buttonTemplates_Click(object sender, EventArgs e)
        {
            GetNewFolderForTextBox(textBoxTemplatesFolder);
        }
    }
}
