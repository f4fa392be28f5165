/*
 * Rebuilds the stored general notes from a fresh scan of the configured search folder. Fill
 * creates a FolderRepository, forwards its progress through QueryProgress and starts its refresh.
 * When that refresh completes without error or cancellation, a background worker deletes every
 * GeneralNote in CachedFileInfoDBContext. It then adds one note per install note for each row that
 * is marked latest and has a non-blank colSaNum. Scan and rebuild progress both reach subscribers
 * through QueryProgress, so the percentage starts over at 0 when the rebuild begins.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.Properties;
using Sydeza.SmcView.FindSettings;
using System.ComponentModel;
using System.Data;
using CommonUtils;

namespace Sydeza.SmcView.GeneralNotes
{
    public class FillRepo
    {
        /// <summary>
        /// Set by each Fill call. The rebuild reads its RepositoryTable and columns, and the
        /// rebuild is only started from this instance's completion handler, so fr is always
        /// assigned by then.
        /// </summary>
        FolderRepository fr;


        public event EventHandler<ReturnEventArgs<int>> QueryProgress;

        protected virtual void OnQueryProgress(int result)
        {
            ReturnEventArgs<int> e = new ReturnEventArgs<int>(result);
            EventHandler<ReturnEventArgs<int>> evtHand = QueryProgress;
            if (evtHand != null)
            {
                evtHand(this, e);
            }
        }

        /// <summary>
        /// Read once when the instance is created, so changing the setting later does not affect an
        /// existing FillRepo.
        /// </summary>
        string searchFolder =
            Properties.Settings.Default.SearchFolder;

        public FillRepo()
        {
            SetupbgBuildDbWorker();
        }

        public void Fill()
        {
            fr_Start();
        }

        void fr_Start()
        {
            fr = new FolderRepository(searchFolder);
            fr.RefreshCompleted += fr_RefreshCompleted;
            fr.ProgressChanged += fr_ProgressChanged;
            fr.RefreshRepository();
        }
        void fr_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnQueryProgress(e.ProgressPercentage);
        }

        void fr_RefreshCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A completion that arrives while a rebuild is already running is ignored, not queued.
            // A scan that failed or was cancelled leaves the table as it is.
            if (e.Error != null || e.Cancelled)
                return;
            if (!bgBuildDbWorker.IsBusy)
                bgBuildDbWorker.RunWorkerAsync();
        }

        private BackgroundWorker bgBuildDbWorker;
        private void SetupbgBuildDbWorker()
        {
            bgBuildDbWorker = new BackgroundWorker();
            bgBuildDbWorker.DoWork += bgBuildDbWorker_DoWork;
            bgBuildDbWorker.ProgressChanged += bgBuildDbWorker_ProgressChanged;
            bgBuildDbWorker.RunWorkerCompleted += bgBuildDbWorker_RunWorkerCompleted;
            // Without this flag, the ReportProgress calls in DoWork would throw
            // InvalidOperationException.
            bgBuildDbWorker.WorkerReportsProgress = true;
        }
        private void bgBuildDbWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                ErrorLogging.Write("General notes rebuild failed {0}", e.Error);
        }
        void bgBuildDbWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Caps values above 100, so 120 becomes 100; other values pass through unchanged.
            int r = (int)(e.ProgressPercentage > 100 ? 100.0 : e.ProgressPercentage);
            OnQueryProgress(r);
        }
        void bgBuildDbWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(0);
            CachedFileInfoDBContext dbContext = new CachedFileInfoDBContext();
            foreach (GeneralNote note in dbContext.GeneralNotes)
            {
                dbContext.GeneralNotes.Remove(note);
            }
            // The deletions are committed on their own before any note is added, so a failure
            // later in the loop leaves the table holding only the rows saved so far.
            dbContext.SaveChanges();
            // once empty start adding entries by parsing each sma file.
            // 1)  need to know how many sma files there are.
            GeneralNote g = new GeneralNote();
            // Held as a double so the percentage below divides in floating point. With no rows the
            // loop body never runs, so there is no division by zero.
            double rowCount = fr.RepositoryTable.Rows.Count;
            int count = 0;
            bool islatest = false;
            foreach (DataRow r in fr.RepositoryTable.Rows)
            {
                // A DBNull here or at the string cast below throws, which ends the run and is
                // logged by the completion handler.
                islatest = (bool)r[fr.colLatest];
                if (islatest)
                {
                    string saNum = (string)r[fr.colSaNum];
                    if (!String.IsNullOrWhiteSpace(saNum))
                    {
                        ISMCSettings s = fr.GetSettingsForRepoID((int)r[fr.colRepoId]);
                        foreach (GeneralNote n in GetNotesFromSettings(s))
                            dbContext.GeneralNotes.Add(n);
                        dbContext.SaveChanges();
                    }
                }
                // Reports the count before incrementing it, so the last value stays below 100.
                // With 4 rows the reports are 0, 0, 25, 50, 75, counting the initial 0.
                worker.ReportProgress((int)((100.0 * count++) / rowCount));
            }
            
        }
        /// <summary>
        /// An iterator, so the InstallNoteRepository is created and read only when the foreach
        /// above starts enumerating. Every note from one settings record gets that record's uid as
        /// text and the same commissioning user, while ModifiedTime and ModifiedUser keep the
        /// constructor's defaults.
        /// </summary>
        IEnumerable<GeneralNote> GetNotesFromSettings(ISMCSettings sets)
        {
            InstallNoteRepository inr = new InstallNoteRepository(sets);
            inr.Read();
            if (inr.Notes.Count > 0)
            {
                foreach (InstallNote n in inr.Notes)
                {
                    GeneralNote gn = new GeneralNote()
                    {
                        SMCUid = sets.uid.ToString(),
                        CreateTime = n.Date,
                        CreateUser = sets.GetInstallInformation("InstNotesCommisionedBy"),
                        NoteText = n.Note
                    };
                    yield return gn;
                }
            }
        }
    }
}
