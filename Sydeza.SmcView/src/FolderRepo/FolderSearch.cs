/*
 * Lists SMC settings files as a repository. A background worker collects file entries from the
 * finder returned by FindSmcSettingsFactory, numbers them with dense integer repo ids, and
 * publishes them into a DataTable with one row per file. RefreshRepository starts the scan and
 * CancelRefresh asks it to stop, while progress and completion are passed on through
 * OnProgressChanged and OnRefreshCompleted. The worker fills a fresh FRStorage and swaps it into
 * RepoItems; the completion handler copies that store into the table, and GetSettingsForRepoID
 * uses it to map an id back to a file that it reads on demand. For each uid, the entry with the
 * latest connection time gets its latest flag set.
 */
namespace Sydeza.SmcView.FolderRepo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Sydeza.SelvoVel;
    using Sydeza.SelvoVel.SMCCodes;
    using Sydeza.SmcView.FindSettings;
    using SmcView;

    public class FolderSearch : SMCSettingsSearchBase
    {
        #region Public Members
        private readonly string folderLocation;
        public string FolderLocation { get { return folderLocation; } }
        /// <summary>
        /// The folder path also serves as the repository id, so two instances for the same path
        /// report the same Id.
        /// </summary>
        public override string Id { get { return folderLocation; } }

        /// <summary>
        /// Index repoID, file
        /// </summary>
        private volatile FRStorage RepoItems = new FRStorage();

        // column names
        public readonly string colRepoId = "rid";
        public readonly string colUid = "uid";
        public readonly string colSaNum = "sanumber";
        public readonly string colLCDate = "lastdate";
        public readonly string colSerial = "serial";
        public readonly string colLatest = "latest";

        /// <summary>
        /// Only builds the empty table and wires the worker. No files are listed until
        /// RefreshRepository runs, so GetSettingsForRepoID returns null for every id before then.
        /// </summary>
        public FolderSearch(string folderLocation)
        {
            this.folderLocation = folderLocation;
            repositoryTable = CreateDataTable();
            SetupGetStructureWorker();
        }

        /// <summary>
        /// Always returns -1, whatever uid is passed; repo ids here exist only as keys assigned per
        /// scan.
        /// </summary>
        public override int GetIdForUid(SMCUniqueID uid)
        {
            return -1;
        }

        public override IList<int> ShowOpenSettings()
        {
            List<int> result = new List<int>();

            FolderRepositoryOpenView openView = new FolderRepositoryOpenView(this);
            var openResult = openView.ShowDialog();
            // The dialog's ToOpen list is returned only when the dialog closes with OK; any other
            // result gives an empty list.
            if (openResult == DialogResult.OK)
            {
                result = openView.ToOpen;
            }

            return result;
        }

        /// <summary>
        /// Does nothing: the settings files already sit in the folder, which this source only
        /// browses.
        /// </summary>
        public override void SaveToRepository(ISMCSettings settings, SaveReason reason)
        {
        }

        /// <summary>
        /// Does nothing: the folder given to the constructor is the whole configuration.
        /// </summary>
        public override void ShowRepositoryConfiguration()
        {
        }

        /// <summary>
        /// Get the plot bitmap for repo id
        /// </summary>
        public Bitmap GetPreviewForRepoID(int id)
        {
            // The settings are read from disk again for each preview, through
            // GetSettingsForRepoID.
            var sett = GetSettingsForRepoID(id);
            return SettingsPreview.GetPreviewForSMCSettings(sett);
        }

        public override ISMCSettings GetSettingsForRepoID(int id)
        {
            CachedSmcFileInfo item;
            // Ids are valid only for the scan that produced them, because each refresh numbers its
            // store again from 0.
            if (RepoItems.TryGetValue(id, out item))
            {
                ISMCSettings result = new SMCSettings();
                // A new SMCSettings is filled from the file on every call; nothing is cached
                // between calls.
                ISMCFileAccess access = new SMCFileAccess();
                access.ReadFromLocation(result, item.FileLocation);
                return result; 
            }

            // An unknown id, or any id before the first scan is published, gives null.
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
        /// rid is left out of this list, although the table still holds it so rows can be mapped
        /// back to repo ids.
        /// </summary>
        public IEnumerable<string> ColumnNames
        {
            get
            {
                return new List<string>
                                   {
                                       colUid,
                                       colSaNum,
                                       colLCDate,
                                       colSerial,
                                       colLatest
                                   };
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// rid is a read-only, unique Int32 key; uid, sanumber and serial are strings, lastdate is
        /// a DateTime and latest is a Boolean. The columns are added in that order, which differs
        /// from ColumnNames, where lastdate comes before serial.
        /// </summary>
        private DataTable CreateDataTable()
        {
            var result = new DataTable("RepositoryList");
            DataColumn column;
            // repo id int32
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = colRepoId;
            column.AutoIncrement = false;
            column.Caption = colRepoId;
            column.ReadOnly = true;
            column.Unique = true;
            result.Columns.Add(column);

            // uid long
            column = new DataColumn();
            column.ColumnName = colUid;
            column.DataType = Type.GetType("System.String");
            column.AutoIncrement = false;
            column.Caption = colUid;
            column.ReadOnly = false;
            column.Unique = false;
            result.Columns.Add(column);

            // San Number
            column = new DataColumn();
            column.ColumnName = colSaNum;
            column.DataType = Type.GetType("System.String");
            column.AutoIncrement = false;
            column.Caption = colSaNum;
            column.ReadOnly = false;
            column.Unique = false;
            result.Columns.Add(column);

            // Serial Number
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = colSerial;
            column.AutoIncrement = false;
            column.Caption = colSerial;
            column.ReadOnly = false;
            column.Unique = false;
            result.Columns.Add(column);

            // Last Controller Connected Date
            column = new DataColumn();
            column.DataType = Type.GetType("System.DateTime");
            column.ColumnName = colLCDate;
            column.AutoIncrement = false;
            column.Caption = colLCDate;
            column.ReadOnly = false;
            column.Unique = false;
            result.Columns.Add(column);



            // Latest
            column = new DataColumn();
            column.DataType = Type.GetType("System.Boolean");
            column.ColumnName = colLatest;
            column.AutoIncrement = false;
            column.Caption = colLatest;
            column.ReadOnly = false;
            column.Unique = false;
            result.Columns.Add(column);

            return result;

        }

        private void FillDataTable(DataTable table, FRStorage store)
        {
            // Clearing first makes each refresh replace the rows rather than append to them.
            table.Rows.Clear();
            DataRow row;

            foreach (KeyValuePair<int, CachedSmcFileInfo> item in store)
            {
                row = table.NewRow();
                row[colRepoId] = item.Key;
                // The uid column holds the string form of an SMCUniqueID built from the cached
                // numeric SmcUid.
                row[colUid] = new SMCUniqueID(item.Value.SmcUid).ToString();
                row[colSaNum] = item.Value.SANumber;
                row[colLCDate] = item.Value.LastConnectedTime;
                row[colSerial] = item.Value.SerialNumber;
                // This is the flag MarkLatest set during the same scan.
                row[colLatest] = item.Value.LastestConfiguration;
                table.Rows.Add(row);
            }
        }

        #region Item Retreival
        private BackgroundWorker getStructureWorker;

        private void SetupGetStructureWorker()
        {
            getStructureWorker = new BackgroundWorker();
            getStructureWorker.DoWork += new DoWorkEventHandler(getStructureWorker_DoWork);
            getStructureWorker.ProgressChanged += new ProgressChangedEventHandler(getStructureWorker_ProgressChanged);
            getStructureWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getStructureWorker_RunWorkerCompleted);
            getStructureWorker.WorkerReportsProgress = true;
            // Both must be enabled, otherwise BackgroundWorker throws InvalidOperationException
            // from ReportProgress and from CancelAsync.
            getStructureWorker.WorkerSupportsCancellation = true;
        }

        void getStructureWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork ends, whether it finished, was cancelled or threw. If DoWork threw
            // before the swap, the table is refilled from the previous store before listeners are
            // told.
            FillDataTable(repositoryTable, RepoItems);
            OnRefreshCompleted(e);
        }

        void getStructureWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnProgressChanged(e);
        }

        void getStructureWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            // Runs on the worker thread; a new store is filled and swapped in at the end, so
            // GetSettingsForRepoID and the completed handler never see it half built.
            FRStorage items = new FRStorage();

            int index = 0;

            // Entries come from the finder's FileInfos; folderLocation itself is only checked for
            // existence before the scan starts.
            IList<CachedSmcFileInfo> fileInfos = FindSmcSettingsFactory.GetFinder().FileInfos;

            // Log progress if required
            int itemCount = fileInfos.Count();
            // With no files the loop is skipped, so the division below never runs with a zero
            // itemCount.
            foreach(var fileInfo in fileInfos)
            {
                // Cancellation is checked before each file. On cancel, the items gathered so far
                // are still marked and published below.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                // Keys are dense 0..n-1 in finder order because the store starts empty; the
                // rid column and GetSettingsForRepoID rely on these keys.
                index = items.Count;

                items.Add(index, fileInfo);

                // Progress is the share of files added before this one. With 4 files this gives 0,
                // 25, 50 and 75, then the final 100 below.
                worker.ReportProgress(index * 100 / itemCount);
            }

            // Flags are set before the swap, so anything reading RepoItems finds them already
            // marked.
            MarkLatest(items);
            RepoItems = items;

            worker.ReportProgress(100);
        }

        /// <summary>
        /// For each SmcUid, keeps the entry with the greatest LastConnectedTime; when times are
        /// equal, the strict comparison keeps the first entry met. For example, uid 7 seen at 09:00
        /// and again at 10:00 leaves the 10:00 entry.
        /// </summary>
        private void MarkLatest(FRStorage frItems)
        {
            Dictionary<long, CachedSmcFileInfo> cache = new Dictionary<long, CachedSmcFileInfo>();
            foreach (var item in frItems)
            {
                if (cache.ContainsKey(item.Value.SmcUid))
                {
                    var uid = item.Value.SmcUid;
                    if (item.Value.LastConnectedTime > cache[uid].LastConnectedTime)
                    {
                        cache[uid] = item.Value;
                    }
                }
                else
                {
                    cache.Add(item.Value.SmcUid, item.Value);
                }
            }

            // mark all items as the lastest
            foreach (var item in cache)
            {
                // These are the same objects held in frItems, so the flag is visible when
                // FillDataTable reads the store.
                item.Value.LastestConfiguration = true;
            }
        }

        private void StartGetAllItems()
        {
            // A refresh requested while one is running is ignored rather than queued. A missing
            // folder also returns without starting the worker, so no completion event is raised.
            if (getStructureWorker.IsBusy)
                return;
            if (!Directory.Exists(folderLocation))
                return;

            getStructureWorker.RunWorkerAsync();
        }

        private void CancelGetAllItems()
        {
            // Only requests cancellation: DoWork stops at its next check, and the completed
            // handler still runs.
            getStructureWorker.CancelAsync();
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Repository items by repo id
    /// </summary>
    class FRStorage : Dictionary<int, CachedSmcFileInfo>
    {

    }

    [Obsolete("Should be using CachedSmcFileInfo now")]
    class FRItemDeprecated
    {
        public SMCUniqueID uid { get; set; }
        public string Location { get; set; }
        public string SANumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime LastConnectedTime { get; set; }
        public bool LastestConfiguration { get; set; }
        public int SetupCount { get; set; }

        /// <summary>
        /// Only Location is taken from the argument; every other member is set to null, empty,
        /// minimum or zero.
        /// </summary>
        internal static FRItemDeprecated Make(string file)
        {
            return new FRItemDeprecated()
            {
                Location = file,
                uid = null,
                SANumber = string.Empty,
                SerialNumber = string.Empty,
                LastConnectedTime = DateTime.MinValue,
                LastestConfiguration = false,
                SetupCount = 0
            };
        }
    }
}
