/*
 * Opens files or folders through the shell and copies text to the clipboard. Expected failures are
 * logged through ErrorLogging instead of being raised, and any other exception propagates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CommonUtils;

namespace Sydeza.SmcView
{
    internal class SystemRun
    {
        /// <summary>
        /// ArgumentNullException is caught as well, because it derives from ArgumentException.
        /// Win32Exception covers cases such as a path that cannot be found or a file with no
        /// associated program.
        /// </summary>
        public static void SafeStart(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                if (ex is ObjectDisposedException || ex is System.ComponentModel.Win32Exception ||
                    ex is FileNotFoundException || ex is ArgumentException)
                    ErrorLogging.Exception("Folder open", ex);
                else
                    throw;
            }
        }

        /// <summary>
        /// Null or empty text is ignored. Clipboard access needs an STA thread, and
        /// ExternalException means the clipboard could not be written, for example while another
        /// process holds it.
        /// </summary>
        public static void SettingsCopyFilePath(string toClip)
        {
            if (!string.IsNullOrEmpty(toClip))
            {
                try
                {
                    Clipboard.SetText(toClip);
                }
                catch (System.Runtime.InteropServices.ExternalException eerr)
                {
                    ErrorLogging.Exception("SettingsCopyFilePath", eerr);
                }
                catch (ArgumentNullException aerr)
                {
                    ErrorLogging.Exception("SettingsCopyFilePath", aerr);
                }
            }
        }

        public static void SettingsOpenFolder(string FolderLocation)
        {
            try
            {
                // Removes the last path segment, so "C:\a\b.xml" opens "C:\a". Invalid path
                // characters raise ArgumentException, which the catch logs.
                string folderName = System.IO.Path.GetDirectoryName(FolderLocation);
                Process.Start(folderName);
            }
            catch (Exception ex)
            {
                // Goes through ErrorLogging.WriteLine here, whereas SafeStart uses
                // ErrorLogging.Exception.
                if (ex is ObjectDisposedException || ex is System.ComponentModel.Win32Exception ||
                    ex is FileNotFoundException || ex is ArgumentException)
                    ErrorLogging.WriteLine("Folder open", ex);
                else
                    throw;
            }
        }
    }
}
