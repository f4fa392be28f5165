/*
 * Saves and queries GeneralNote rows in CachedFileInfoDBContext. Add writes one note at once on a
 * new context. SubmitQuery keeps the query and starts the background worker if it is idle. The
 * worker loads matching notes into a list, and on success the completion handler raises
 * ResultsAvaliable, after which Results returns that list. A failed query is logged and raises no
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.ComponentModel;
using Sydeza.SmcView.Properties;
using Sydeza.SelvoVel;
using Sydeza.SmcView.FindSettings;
using CommonUtils;



namespace Sydeza.SmcView.GeneralNotes
{
    public class GeneralNoteRepositoryDB : IGeneralNotesRepository
    {
        public GeneralNoteRepositoryDB()
        {
            SetupGetStructureWorker();
        }
        BackgroundWorker bgWorker;
        public void Add(GeneralNote note)
        {
            ErrorLogging.Write("A1");
            var ctx = new CachedFileInfoDBContext();
            ErrorLogging.Write("A2");
            // An exception from Add is logged together with the connection string, and SaveChanges
            // still runs afterwards.
            try
            {
                ctx.GeneralNotes.Add(note);
            }
            catch (Exception e)
            {
                ErrorLogging.Write("{0}",e);
                ErrorLogging.Write(ctx.Database.Connection.ConnectionString);

            }
            ctx.SaveChanges();
            ErrorLogging.Write("A4");
        }
        INoteQuery query;
        List<GeneralNote> notes = new List<GeneralNote>();
        /// <summary>
        /// A call while a run is in progress only replaces the stored query; no further run is
        /// started for it.
        /// </summary>
        public void SubmitQuery(INoteQuery query)
        {
            this.query = query;
            if (!bgWorker.IsBusy)
            {
                bgWorker.RunWorkerAsync();
            }
        }
        public event EventHandler<EventArgs> ResultsAvaliable;
        protected virtual void OnResultsAvaliable(EventArgs e)
        {
            EventHandler<EventArgs> evtHand = ResultsAvaliable;
            if (evtHand != null)
            {
                evtHand(this, e);
            }
        }
       /// <summary>
       /// Returns the list itself. It is empty until the first successful query and is replaced
       /// whole by each later one.
       /// </summary>
       public IList<GeneralNote> Results
        {
            get 
            { 
                return notes; 
            }
        }

        private void SetupGetStructureWorker()
        {
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += getStructureWorker_DoWork;
            bgWorker.ProgressChanged += getStructureWorker_ProgressChanged;
            bgWorker.RunWorkerCompleted += getStructureWorker_RunWorkerCompleted;
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
        }

        void getStructureWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorLogging.Write("{0}", e.Error);
                return;
            }
            // Reached only when DoWork finished without an exception, so Results already holds the
            // new list.
            OnResultsAvaliable(new EventArgs());
        }

        void getStructureWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int r = (int)(e.ProgressPercentage > 100.0 ? 100.0 : e.ProgressPercentage);
        }

        void getStructureWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.ReportProgress(0);
            var ctx = new CachedFileInfoDBContext();
            // A null or empty uid loads every note. Otherwise any note whose SMCUid contains uid
            // matches, so uid 12 matches 12, 112 and 1203.
            if (string.IsNullOrEmpty(query.uid))
            {
                var r0 = from n in ctx.GeneralNotes
                         select n;
                notes = r0.ToList();
            }
            else
            {
                var results = from n in ctx.GeneralNotes
                              where n.SMCUid.Contains(query.uid)
                              select n;
                notes = results.ToList();
            }
            worker.ReportProgress(100);
        }
    }
}
