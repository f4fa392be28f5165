using System;
using System.Globalization;
using System.IO;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Writes a copy of one controller's settings into the program's backup folder.
    /// </summary>
    public class BackupFolderLocation
    {
        private ISMCSettings settings;

        public BackupFolderLocation(ISMCSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// The file is named after the unit and the time, e.g. "0000A1B2C3D4 20240131-142530.smc",
        /// so each backup is kept. WriteBackupToLocation leaves the settings' own file location
        /// alone, and writes nothing while the backup folder does not exist.
        /// </summary>
        public void SaveBackup()
        {
            string fileName = string.Format(CultureInfo.InvariantCulture, "{0} {1:yyyyMMdd-HHmmss}.smc", settings.uid, DateTime.Now);
            ISMCFileAccess fileAcc = new SMCFileAccessWithZip();
            fileAcc.WriteBackupToLocation(settings, Path.Combine(new SmcViewSettings().BackupConfigFolder, fileName));
        }
    }
}
