/*
 * Lists the .smc settings files in one folder as repository entries. RefreshRepository starts a
 * background worker that reads every matching file, records its identifier, SA number, serial
 * number, last-connected time and setup count under a positional id, flags the newest file per
 * identifier, and then swaps the whole collection into RepoItems. When the worker finishes, the
 * completion handler rebuilds repositoryTable from RepoItems and calls OnRefreshCompleted. Lookups
 * by id reread the file from the stored path, and SaveToRepository does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using Sydeza.SelvoVel.SMCCodes;
using System.Windows.Forms;

namespace Sydeza.SelvoVel
{
    /// <summary>
    /// Store the config files in a folder and use the in-built OS support to open/close/save etc the files.
    /// </summary>
    public class FolderRepository : SMCSettingsRepositoryBase
    {
        public string FolderLocation { get { return folderLocation; } }

        private readonly string folderLocation;
        private BackgroundWorker getStructureWorker;

        /// <summary>
        /// Replaced as a whole at the end of each scan rather than filled in place, so other
        /// threads see either the previous set or the new one. Keys are the positional ids used by
        /// the rid column and GetSettingsForRepoID; they start at 0 and are handed out afresh on
        /// every scan, so an id only means something for the scan that produced it.
        /// </summary>
        private volatile FRStorage RepoItems = new FRStorage();
        /// <summary>
        /// Column keys shared by CreateDataTable, FillDataTable and ColumnNames.
        /// </summary>
        public readonly string colRepoId = "rid";
        public readonly string colUid = "uid";
        public readonly string colSaNum = "sanumber";
        public readonly string colLCDate = "lastdate";
        public readonly string colSerial = "serial";
        public readonly string colLatest = "latest";

        #region Init functions
        /// <summary>
        /// Only builds the empty table and the worker; nothing is read from the folder until
        /// RefreshRepository runs.
        /// </summary>
        public FolderRepository(string folderLocation)
        {
            this.folderLocation = folderLocation;

            //create adatatable.
            repositoryTable = CreateDataTable();

            SetupGetStructureWorker();
        }
        #endregion //Init functions

        public override string Id { get { return folderLocation; } }

        #region Interface Functions
        /// <summary>
        /// Returns -1 for every uid; RepoItems is not searched.
        /// </summary>
        public override int GetIdForUid(SMCUniqueID uid)
        {
            return -1;
        }

        /// <summary>
        /// Blocks on a modal dialog; the list stays empty unless the dialog closes with OK, and
        /// then the view's ToOpen list is returned as it is.
        /// </summary>
        public override IList<int> ShowOpenSettings()
        {
            List<int> ret = new List<int>();

            FolderRepositoryOpenView frsView = new FolderRepositoryOpenView(this);
            DialogResult dr = frsView.ShowDialog();
            if (dr == DialogResult.OK)
            {
                ret = frsView.ToOpen;
            }
            return ret;
        }

        public override void SaveToRepository(ISMCSettings settings, SaveReason reason)
        {
            //Intetiontally does nothing - folder repository is already a file browser.
        }

        public override void ShowRepositoryConfiguration()
        {
        }

        public Bitmap GetPreviewForRepoID(int id)
        {
            ISMCSettings ismcsettings = GetSettingsForRepoID(id);
            return SettingsPreview.GetPreviewForSMCSettings(ismcsettings);
        }

        /// <summary>
        /// Only the path is cached: each call creates new settings and reads the file again, so the
        /// result reflects the file's current contents. Ids missing from the last completed scan
        /// return null.
        /// </summary>
        public override ISMCSettings GetSettingsForRepoID(int id)
        {
            //check the items chache (internal cache).
            FRItem fr;
            if (RepoItems.TryGetValue(id, out fr))
            {
                ISMCSettings ismcinfo = new SMCSettings();
                ISMCFileAccess ismcfa = new SMCFileAccess();
                ismcfa.ReadFromLocation(ismcinfo, fr.Location);
                return ismcinfo;
            }
            else
                return null;
        }

        public override void RefreshRepository()
        {
            StartGetAllItems();
        }

        public override void CancelRefresh()
        {
            CancelGetAllItems();
        }

        /// <summary>
        /// rid is left out, so callers get the five display columns but not the key column.
        /// </summary>
        public IEnumerable<string> ColumnNames
        {
            get
            {
                return new List<string>() { colUid, colSaNum, colLCDate, colSerial, colLatest };
            }
        }
        #endregion //Interface Functions

        #region Non-public members

        #region DataTable
        /// <summary>
        /// rid is read-only and unique, matching the dictionary keys FillDataTable copies into it;
        /// the other columns accept edits and duplicates.
        /// </summary>
        private DataTable CreateDataTable()
        {
            DataTable table = new DataTable("RepositoryList");
            DataColumn column;

            // Create first Column 
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = colRepoId;
            column.AutoIncrement = false;
            column.Caption = colRepoId;
            column.ReadOnly = true;
            column.Unique = true;
            // Add the Column to the DataColumnCollection.
            table.Columns.Add(column);

            column = new DataColumn();
            column.ColumnName = colUid;
            column.DataType = System.Type.GetType("System.String");
            column.AutoIncrement = false;
            column.Caption = colUid;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.ColumnName = colSaNum;
            column.DataType = System.Type.GetType("System.String");
            column.AutoIncrement = false;
            column.Caption = colSaNum;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = colSerial;
            column.AutoIncrement = false;
            column.Caption = colSerial;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.DateTime");
            column.ColumnName = colLCDate;
            column.AutoIncrement = false;
            column.Caption = colLCDate;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Boolean");
            column.ColumnName = colLatest;
            column.AutoIncrement = false;
            column.Caption = colLatest;
            column.ReadOnly = false;
            column.Unique = false;
            table.Columns.Add(column);

            return table;
        }

        /// <summary>
        /// Clears all rows first, so the table mirrors the store exactly; rid values cannot clash
        /// because they come from dictionary keys.
        /// </summary>
        private void FillDataTable(DataTable table, FRStorage store)
        {
            table.Rows.Clear();
            foreach (KeyValuePair<int, FRItem> item in store)
            {
                DataRow datarow = table.NewRow();
                datarow[colRepoId] = item.Key;
                datarow[colUid] = item.Value.uid.ToString();
                datarow[colSaNum] = item.Value.SANumber;
                datarow[colLCDate] = item.Value.LastConnectedTime;
                datarow[colSerial] = item.Value.SerialNumber;
                datarow[colLatest] = item.Value.LastestConfiguration;
                table.Rows.Add(datarow);
            }
        }
        #endregion //DataTable

        /// <summary>
        /// Cancellation must be enabled here for CancelAsync to be accepted, and progress reporting
        /// for ReportProgress in the DoWork handler.
        /// </summary>
        private void SetupGetStructureWorker()
        {
            getStructureWorker = new BackgroundWorker();
            getStructureWorker.DoWork += getStructureWorker_DoWork;
            getStructureWorker.ProgressChanged += getStructureWorker_ProgressChanged;
            getStructureWorker.RunWorkerCompleted += getStructureWorker_RunWorkerCompleted;
            getStructureWorker.WorkerReportsProgress = true;
            getStructureWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Runs after success, cancellation or an exception in DoWork. After an exception RepoItems
        /// still holds the previous scan, so the table is rebuilt from that, and the event args,
        /// with any error, go on to OnRefreshCompleted.
        /// </summary>
        private void getStructureWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FillDataTable(repositoryTable, RepoItems);
            OnRefreshCompleted(e);
        }

        private void getStructureWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnProgressChanged(e);
        }

        /// <summary>
        /// Runs on a worker thread. The file list is enumerated once to count and again to read,
        /// and keys come from items.Count, giving 0, 1, 2 and so on. With four files it reports 0,
        /// 25, 50 and 75, then 100. With no files the loop never runs, so count is never a divisor.
        /// A cancellation breaks out of the loop, but the files read so far are still marked and
        /// published.
        /// </summary>
        private void getStructureWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Debug.Assert(Directory.Exists(folderLocation));

            IEnumerable<string> smcsettingsfiles = from dir in Directory.EnumerateFiles(folderLocation, "*.smc")
                                                   select dir;
            int loop = 0;
            int count = smcsettingsfiles.Count();
            FRStorage items = new FRStorage();
            foreach (string acceptableFiles in smcsettingsfiles)
            {
                //check that we haven't been told to cancel.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                loop = items.Count;
                ISMCSettings ismcinfo = new SMCSettings();
                ISMCFileAccess ismcfa = new SMCFileAccess();
                ismcfa.ReadFromLocation(ismcinfo, acceptableFiles);

                FRItem item = new FRItem(acceptableFiles);
                item.uid = ismcinfo.uid;
                item.SANumber = ismcinfo.GetInstallInformation("InstNotesSANumber");
                // These casts throw if a stored value has another type, which ends the scan with
                // an error.
                item.LastConnectedTime = (DateTime)ismcinfo.getValue("LastConnectedDateTime").Data;
                item.SerialNumber = (string)ismcinfo.getValue("InstNotesSMCSerialNumber").Data;
                item.LastestConfiguration = false;
                item.SetupCount = (int)ismcinfo.getValue("SetupPacketCounter").Data;
                items.Add(loop, item);
                worker.ReportProgress(loop * 100 / count);
            }

            //mark the latest files
            MarkLatest(items);
            RepoItems = items;

            //final report.
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Keeps, per uid, the item with the greatest LastConnectedTime; the comparison is strict,
        /// so equal times keep the item seen first. Flags are set on the FRItem objects themselves,
        /// so the entries in frItems change, and only these winners end up true.
        /// </summary>
        private void MarkLatest(FRStorage frItems)
        {
            Dictionary<SMCUniqueID, FRItem> latestItems = new Dictionary<SMCUniqueID, FRItem>();
            SMCUniqueID key;
            foreach (KeyValuePair<int, FRItem> frKey in frItems)
            {
                if (latestItems.ContainsKey(frKey.Value.uid))
                {
                    key = frKey.Value.uid;
                    if (frKey.Value.LastConnectedTime > latestItems[key].LastConnectedTime)
                    {
                        latestItems[key] = frKey.Value;
                    }
                }
                else
                {
                    latestItems.Add(frKey.Value.uid, frKey.Value);
                }
            }
            foreach (KeyValuePair<SMCUniqueID, FRItem> item in latestItems)
            {
                item.Value.LastestConfiguration = true;
            }
        }

        /// <summary>
        /// Returns without starting anything, and without any completion notification, when a scan
        /// is already running or the folder is missing.
        /// </summary>
        private void StartGetAllItems()
        {
            if (getStructureWorker.IsBusy) return; //already running.
            if (!Directory.Exists(folderLocation)) return; //if our location doesn have store nothign.
            getStructureWorker.RunWorkerAsync();
        }

        private void CancelGetAllItems()
        {
            // Only requests a stop; DoWork checks the request before each file, so the current
            // file is finished first.
            getStructureWorker.CancelAsync();
        }
        #endregion //Non-public members
    }

    /// <summary>
    /// Maps positional repository ids to scanned file entries.
    /// </summary>
    class FRStorage : Dictionary<int, FRItem>
    {
        public FRStorage()
        {

        }
    }

    /// <summary>
    /// One scanned file: its path plus the fields copied from its settings during a scan.
    /// </summary>
    class FRItem
    {
        public FRItem(string Location)
        {
            location = Location;
            fileLocation = null;
            uid = null;
            SANumber = string.Empty;
            SerialNumber = string.Empty;
            LastConnectedTime = DateTime.MinValue;
            LastestConfiguration = false;
            SetupCount = 0;
        }

        public string Location { get { return location; } }
        public Uri fileLocation { get; set; }
        public SMCUniqueID uid { get; set; }
        public string SANumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime LastConnectedTime { get; set; }
        public bool LastestConfiguration { get; set; }
        public int SetupCount { get; set; }
        private readonly string location;
    }

}
