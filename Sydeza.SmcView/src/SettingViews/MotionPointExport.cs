/*
 * Writes the recorded motion history of an ISMCSettings instance to a CSV file the user picks,
 * then can open that file. Export asks for a path with a save dialog, which stores it in the
 * filename field. It then writes fifteen SETTINGS rows, a header row and one row per motion point.
 * The good property is set only after every row is written, and Show relies on it and on the same
 * filename, so Export must run before Show.
 */
namespace Sydeza.SmcView.SettingViews
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Sydeza.SelvoVel;
    using global::CommonUtils;

    /// <summary>
    /// This class will export the current history of motion
    /// to a CSV file.
    /// </summary>
    internal class MotionPointExport
    {
        /// <summary>
        /// Instance of settings we are exporting.
        /// </summary>
        private ISMCSettings settings;

        /// <summary>
        /// File name to save file to.
        /// </summary>
        private string filename = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionPointExport"/> class.
        /// </summary>
        /// <param name="settings">settings we are exporting from.</param>
        public MotionPointExport(ISMCSettings settings)
        {
            // The settings object is only kept here and is read when Export runs, so motion points
            // recorded after construction are still exported.
            this.settings = settings;
        }

        /// <summary>
        /// Do the export of the motion data as a CSV file.
        /// </summary>
        internal void Export()
        {
            // With zero or one motion point nothing happens: no dialog is shown, no file is
            // written and good is not set.
            if (settings.MotionData.Count > 1)
            {
                // On success this fills the filename field that both the FileInfo below and Show
                // depend on.
                if (!AskForFilename())
                {
                    return; // user clicked cancel
                }

                FileInfo fi = null;
                // Access errors when building the FileInfo are only logged, and Export returns
                // without telling the user.
                try
                {
                    fi = new System.IO.FileInfo(filename);
                }
                catch (UnauthorizedAccessException uae)
                {
                    ErrorLogging.Write("mp export {0}", uae);
                    return;
                }

                try
                {
                    // CreateText creates the file or replaces an existing one; the user was
                    // already asked about overwriting by the dialog's OverwritePrompt.
                    using (StreamWriter sw = fi.CreateText())
                    {
                        // Each settings row has three columns, for example a stored value of 1200
                        // gives "SETTINGS,CasMvtOpenSpeed,1200".
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenAcceleration"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenCreepDistance"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenDeceleration"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenSoftLimit"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenSpeed"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtOpenTime"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtPercentageOpen"));

                        sw.WriteLine(getKeyNameValuePair("CasMvtCloseAcceleration"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtCloseCreepDistance"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtCloseDeceleration"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtCloseSoftLimit"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtCloseSpeed"));
                        sw.WriteLine(getKeyNameValuePair("CasMvtCrashCurrent"));

                        sw.WriteLine(getKeyNameValuePair("CascadeMinimumPWM"));
                        sw.WriteLine(getKeyNameValuePair("CascadeMinimumIref"));

                        // The eleven header columns follow the same order as the format arguments
                        // in the loop below.
                        sw.WriteLine("Position,Speed(rpm),PWM,Imeas(adc),MotorV(adc),Control State,Motion State,"
                       + "Present Action,Amb Temp,Case Temp,DateTime");

                        foreach (MotionPoint mp in settings.MotionData)
                        {
                            // Invariant culture keeps numbers formatted the same on every locale,
                            // and the "o" round-trip format writes DateTime as an ISO 8601 string.
                            sw.WriteLine(
                                string.Format(
                                CultureInfo.InvariantCulture,
                                "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                                mp.Position,
                                mp.SpeedRpm,
                                mp.Pwm,
                                mp.IMeasured,
                                mp.MotorVoltage,
                                mp.ControlLoopState,
                                mp.MotionControlState,
                                mp.PresentAction,
                                mp.AmbientTemperature,
                                mp.CaseTemperature,
                                mp.DateTime.ToString("o")
                            ));
                        }

                        // Reached only when every row has been written without an exception, which
                        // is what lets Show open the file.
                        good = true;
                    }
                }
                catch (Exception ioe) when (ioe is IOException || ioe is UnauthorizedAccessException)
                {
                    ErrorLogging le = new ErrorLogging();
                    le.ShowErrorMsg("Trying to write to file.", ioe);
                }
            }
        }

        /// <summary>
        /// Function that prompts for the filename.
        /// </summary>
        /// <returns>true if ok was selected.</returns>
        private bool AskForFilename()
        {
            // AddExtension with DefaultExt "csv" appends ".csv" when the user types a name without
            // an extension.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "csv";
            saveFileDialog1.Filter = "CSV file (*.csv)|*.csv";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.OverwritePrompt = true;
            // The suggested file name is the text of the settings uid.
            saveFileDialog1.FileName = settings.uid.ToString();
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The field changes only when the user clicks OK; on cancel it keeps its earlier
                // value.
                filename = saveFileDialog1.FileName;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Internal function to get a key name value string.
        /// </summary>
        /// <param name="key">key to get.</param>
        /// <returns>a string to write to csv.</returns>
        private string getKeyNameValuePair(string key)
        {
            // The metadata's Data is converted to an int, so a stored value of 12.6 is written as
            // 13 because Convert.ToInt32 rounds to the nearest integer.
            var md = this.settings.getValue(key);
            return string.Format(
                                CultureInfo.InvariantCulture,
                                "{0},{1},{2}",
                                "SETTINGS",
                                key,
                                Convert.ToInt32(md.Data));
        }

        /// <summary>
        /// Show the create file in whatever app.
        /// </summary>
        internal void Show()
        {
            // Nothing is opened unless an earlier Export wrote every row.
            if (good)
            {
                try
                {
                    // The file is started by its path, so the program associated with .csv files
                    // opens it.
                    Process.Start(filename);
                }
                catch (System.IO.FileNotFoundException fnfe)
                {
                    // A missing file, a disposed process object or a Win32 launch failure is only
                    // logged, with no message shown to the user.
                    ErrorLogging.Exception("mp export start {0} {1}" + this.filename, fnfe);
                }
                catch (ObjectDisposedException ode)
                {
                    ErrorLogging.Exception("mp export start {0} {1}" + this.filename, ode);
                }
                catch (System.ComponentModel.Win32Exception w32)
                {
                    ErrorLogging.Exception("mp export start {0} {1}" + this.filename, w32);
                }
            }
        }

        /// <summary>
        /// Gets or sets true for successful export.
        /// </summary>
        private bool good { get; set; }
    }
}
