/*
 * Exposes the application's persisted settings through ISmcViewSettings by forwarding each
 * property to Properties.Settings.Default, so values live in the generated settings store and not
 * in fields of this class. Setters change only the in-memory store. Nothing is written until Save
 * runs, and Save then raises SettingsChanged. Load and CheckFolders repair unusable values through
 * the same setters, so their changes also need a later Save to persist.
 */
using System;
using System.IO;
using Sydeza.SelvoVel;
using CommonUtils;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Properties stored in application settings file.
    /// </summary>
    public class SmcViewSettings : ISmcViewSettings
    {
        #region ISMCSettings Members

        // returns true if RegistrationKey is not an empty string.
        public bool Registerd
        {
            // Any non-empty key counts as registered, and its content is never checked. ToUpper
            // does not change length, so a key of only spaces still counts. A null stored key
            // would throw NullReferenceException from ToUpper.
            get
            {
                var isValid = false;
                string regKey = Properties.Settings.Default.RegistrationKey;
                if (regKey.ToUpper() != "") isValid = true;
                return isValid;
            }
        }

        /// <summary>
        /// Raised only by Save, never by the individual property setters.
        /// </summary>
        public event EventHandler<EventArgs> SettingsChanged;

        // Notification method.
        protected virtual void OnSettingsChanged(EventArgs e)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler<EventArgs> handler = SettingsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public string RegistrationKey
        {
            get
            {
                return Properties.Settings.Default.RegistrationKey;
            }
            set
            {
                Properties.Settings.Default.RegistrationKey = value;
            }
        }

        public string SearchFolder
        {
            get
            {
                return Properties.Settings.Default.SearchFolder;
            }
            set
            {
                Properties.Settings.Default.SearchFolder = value;
            }
        }

        public long AutoStatusPeriod
        {
            get
            {
                return Properties.Settings.Default.AutoStatusPeriod;
            }
            set
            {
                Properties.Settings.Default.AutoStatusPeriod = value;
            }
        }

        public int DeviceType
        {
            get
            {
                return Properties.Settings.Default.DeviceType;
            }
            set
            {
                Properties.Settings.Default.DeviceType = value;
            }
        }

        public bool AutoStatus
        {
            get
            {
                return Properties.Settings.Default.AutoStatus;
            }
            set
            {
                Properties.Settings.Default.AutoStatus = value;
            }
        }

        public bool AutoDebug
        {
            get
            {
                return Properties.Settings.Default.AutoDebug;
            }
            set
            {
                Properties.Settings.Default.AutoDebug = value;
            }
        }

        public string ConfigrationFolder
        {
            get
            {
                // The interface spells the property ConfigrationFolder, but the stored setting it
                // maps to is ConfigurationFolder.
                return Properties.Settings.Default.ConfigurationFolder;
            }
            set
            {
                Properties.Settings.Default.ConfigurationFolder = value;
            }
        }

        public string BackupConfigFolder
        {
            get
            {
                // Maps to the stored setting BackupConfigurationFolder, not a setting of the same
                // name.
                return Properties.Settings.Default.BackupConfigurationFolder;
            }
            set
            {
                Properties.Settings.Default.BackupConfigurationFolder = value;
            }
        }

        public string ExportsFolder
        {
            get
            {
                return Properties.Settings.Default.ExportsFolder;
            }
            set
            {
                Properties.Settings.Default.ExportsFolder = value;
            }
        }

        public string ServiceFaultsFolder
        {
            get
            {
                return Properties.Settings.Default.ServiceFaultsFolder;
            }
            set
            {
                Properties.Settings.Default.ServiceFaultsFolder = value;
            }
        }

        public string FtdiSerial
        {
            get
            {
                return Properties.Settings.Default.FtdiSerial;
            }
            set
            {
                Properties.Settings.Default.FtdiSerial = value;
            }
        }

        public string LastNetPort
        {
            get
            {
                return Properties.Settings.Default.LastNetPort;
            }
            set
            {
                Properties.Settings.Default.LastNetPort = value;
            }
        }
        public string ServiceName {
            get {
                return Properties.Settings.Default.ServiceName;
            }
            set {
                Properties.Settings.Default.ServiceName = value;
            }
        }

        public bool UseFindSettings
        {
            get 
            {
                // Maps to the stored setting FindSettingsOnConnect.
                return Properties.Settings.Default.FindSettingsOnConnect;
            }
            set
            {
                Properties.Settings.Default.FindSettingsOnConnect = value;
            }
        }

        public bool NoForcedConnectDownload
        {
            get
            {
                return Properties.Settings.Default.NoForcedConnectDownload;
            }
            set
            {
                Properties.Settings.Default.NoForcedConnectDownload = value;
            }
        }

        public string SocketSettings
        {
            get
            {
                // Mono saves a setting left at its default as an empty value: read that as the default.
                string soc = Properties.Settings.Default.SocketSettings;
                // DefaultValue is the value declared for the setting, returned as object and cast
                // to string. For example, a stored "" yields the declared default, and any
                // non-empty string is returned unchanged.
                return soc.Length == 0 ? (string)Properties.Settings.Default.Properties["SocketSettings"].DefaultValue : soc;
            }
            set
            {
                Properties.Settings.Default.SocketSettings = value;
            }
        }

        public string TemplatesFolder
        {
            get
            {
                return Properties.Settings.Default.TemplatesFolder;
            }
            set
            {
                Properties.Settings.Default.TemplatesFolder = value;
            }
        }

        public int SendTimeOutms
        {
            get
            {
                // No setter is exposed, so callers cannot change the send timeout through this
                // class.
                return Properties.Settings.Default.SendTimeOutms;
            }
        }

        public int BaudRate {
            get => Properties.Settings.Default.BaudRate;
            set => Properties.Settings.Default.BaudRate = value;
        }
        #endregion

        /// <summary>
        /// Normalises two values. A period under 100, such as 0 or 50, becomes 500, and a service
        /// name of two characters or fewer becomes the current OS user name. It does not save.
        /// </summary>
        public void Load() {
            if (AutoStatusPeriod < 100) AutoStatusPeriod = 500;
            if (ServiceName.Length <= 2) {
                ServiceName = Environment.UserName;
            }
        }

        public void Save()
        {
            // Persisting comes before notifying, so if the write throws, SettingsChanged is not
            // raised.
            Properties.Settings.Default.Save();
            OnSettingsChanged(new EventArgs());
        }
        /// <summary>
        /// Look at the current settings, and if empty use common path to (a) find and (b) determine if any missing folders.
        /// </summary>
        public void CheckFolders() {
            // The per-user roaming application data folder, used as the root for any folder that
            // has to be created.
            string userAppPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Each call returns either the stored path unchanged or a newly created default, and
            // the result is assigned back through the setter.
            ConfigrationFolder = TryToCreateFolder(ConfigrationFolder, "Configuration", userAppPath);
            BackupConfigFolder = TryToCreateFolder(BackupConfigFolder, "Backup", userAppPath);
            ServiceFaultsFolder = TryToCreateFolder(ServiceFaultsFolder, "Service", userAppPath);
            ExportsFolder = TryToCreateFolder(ExportsFolder, "Exports", userAppPath);
            TemplatesFolder = TryToCreateFolder(TemplatesFolder, "Templates", userAppPath);
            // Runs after the configuration folder is resolved, so the fallback is the final value.
            // Directory.Exists returns false for null, empty or missing paths alike.
            if (Directory.Exists(SearchFolder) != true) SearchFolder = ConfigrationFolder;
        }
        /// <summary>
        /// Given an complete candidate folder name, check to see if default has not yet been established and return a usable 
        /// path to a folder. The default is created below the user's application data folder.
        /// </summary>
        /// <param name="existingFolder">Has no default apparently been established</param>
        /// <param name="folderName">What the folder should be named for new creation.</param>
        /// <param name="userAppPath">User application data folder</param>
        /// <returns>The existing folder name, or the newly created folder name.</returns>
        private string TryToCreateFolder(string existingFolder, string folderName, string userAppPath) 
        {
            // A value of three characters or fewer, such as "" or a bare drive root like "C:\", is
            // treated as unset and replaced. A four-character value like "C:\x" is kept, even if
            // it does not exist.
            if (existingFolder.Length <= 3) {
                try {
                    // Builds the path userAppPath, then SMCView, then folderName, joined with the
                    // platform separator. For example, folderName "Exports" gives
                    // AppData\SMCView\Exports on Windows.
                    string newFolder = String.Format("{0}{1}SMCView{1}{2}", 
                        userAppPath, Path.DirectorySeparatorChar, folderName);
                    // CreateDirectory also creates any missing parents, so the SMCView folder
                    // appears on first use, and it succeeds without error if the folder already
                    // exists.
                    DirectoryInfo info = Directory.CreateDirectory(newFolder);
                    if (info.Exists) existingFolder = info.FullName;

                }
                catch (IOException e)
                {
                    // Each of these failures is logged and swallowed, so the short original value
                    // is returned and the caller stores it back unchanged.
                    ErrorLogging.Write("{0}", e);
                }
                catch (UnauthorizedAccessException e)
                {
                    ErrorLogging.Write("{0}", e);
                }
                catch (ArgumentException e)
                {
                    ErrorLogging.Write("{0}", e);
                }
                catch (NotSupportedException e)
                {
                    ErrorLogging.Write("{0}", e);
                }
            }
            // Either the original value or the full path of the created folder.
            return existingFolder;
        }
    }
}
