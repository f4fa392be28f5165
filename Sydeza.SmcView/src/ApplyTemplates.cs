using System.IO;
using System.Collections.Generic;
using System.Linq;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView
{
    /// <summary>
    /// A template will contain the key of a particular number and the 
    /// file info associated with the call
    /// </summary>
    class TemplateInfo
    {
        // the number assigned to the information
        private int key;
        // the template file
        FileInfo fi;

        /// <summary>
        /// Basic construction simply sets the variables
        /// </summary>
        /// <param name="key">The hash value for the file info and the drop down item</param>
        /// <param name="fi">The file information the came from the GetListOfSmcFiles list</param>
        public TemplateInfo(int key, FileInfo fi)
        {
            // Key is the position among existing files, starting at 1, not a hash.
            this.key = key;
            this.fi = fi;
        }

        /// <summary>
        /// Small wrapper around the name for binding
        /// </summary>
        public string Name { get { return fi.Name; } }

        /// <summary>
        /// get the FileInfo 
        /// </summary>
        public FileInfo Fi { get { return fi; } }
        /// <summary>
        /// Get the ID of the template
        /// </summary>
        public int Key { get { return key; } }
    }

    /// <summary>
    /// The apply templates class takes the list of files in the templates area
    /// on disk and generates a list of TemplateInfo objects that will be bound
    /// to the drop down.  
    /// </summary>
    class ApplyTemplates
    {
        // dictionary of file objects that correspond to the templates
        Dictionary<int, TemplateInfo> templates = new Dictionary<int, TemplateInfo>();

        /// <summary>
        /// Constructor that loads a list of the templates and generates a hash of the 
        /// of the items for uses by the form.
        /// </summary>
        public ApplyTemplates()
        {
            var di = SmcViewFolders.TemplatesFolder;
            if (di == null)
                return;

            // more than this will be on the menu, I think this is ok
            Sydeza.SelvoVel.ISMCFileAccess fileAccess = new SMCFileAccess();
            var files = fileAccess.GetListOfSmcFiles(di);
            // Keeps only the last ten files in the returned order by removing from the front.
            while (files.Count > 10)
                files.RemoveAt(0);

            foreach (var f in files)
            {
                // Missing files are skipped without using up a key, so keys stay consecutive from
                // 1.
                if (f.Exists)
                {
                    int key = templates.Count + 1;
                    TemplateInfo ti = new TemplateInfo(key, f);
                    templates.Add(key, ti);
                }
            }
        }

        /// <summary>
        /// List of templates that are sent as the default binding
        /// </summary>
        public IList<TemplateInfo> Templates { get { return templates.Values.ToList(); } }

        /// <summary>
        /// When the user selects a template the key for the template
        /// is sent here to pull out the actual template data from the file
        /// on disk.  This data is loaded into a Settings object that is
        /// a copy of the template and then filtered to remove the unique properties
        /// by running RemoveUnique.  The filtered values struct is then sent
        /// to the current settings object that was passed.  The settings that
        /// currently exist are those the user has selected to apply.
        /// </summary>
        /// <param name="i">The key to the template info hash</param>
        /// <param name="settings">The current settings to configure</param>
        public void ApplyTemplateToSettings(int i, ISMCSettings settings)
        {
            var md = new Sydeza.SelvoVel.SMCSettingsTemplate();

            Sydeza.SelvoVel.ISMCFileAccess fileAccess = new Sydeza.SelvoVel.SMCFileAccess();
            // Throws KeyNotFoundException for a key not produced by the constructor.
            FileInfo fi = templates[i].Fi;
            fileAccess.ReadFromLocation(md, fi.FullName);
            // Unique properties are removed before applying, so those values in the current
            // settings are left as they were.
            md.RemoveUnique();

            settings.UpdateWithDictionary(md.SmcData, UpdateReason.Template);
        }
    }
}
