using System.IO;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Folders named in the program settings; null while the stored folder does not exist.
    /// </summary>
    public static class SmcViewFolders
    {
        public static DirectoryInfo TemplatesFolder
        {
            get { return Existing(new SmcViewSettings().TemplatesFolder); }
        }

        public static DirectoryInfo ConfigurationFolder
        {
            get { return Existing(new SmcViewSettings().ConfigrationFolder); }
        }

        private static DirectoryInfo Existing(string folder)
        {
            return Directory.Exists(folder) ? new DirectoryInfo(folder) : null;
        }
    }
}
