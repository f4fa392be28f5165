/*
 * Keeps a SQLite cache of the .smc settings files in the configured folder and uses it to open the
 * best settings file for a connected SMC. Refresh runs a BackgroundWorker that reconciles the
 * cache with the folder: it removes rows for vanished files, reloads changed ones and adds new
 * ones. While it runs, RefreshStatus is raised with a percentage in Progress. GetISmcSettings
 * queries the cache by device uid and loads the file with the highest setup counter, taking the
 * latest modification time on a tie. When UseDb is false, Refresh does nothing and lookups return
 * empty settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SmcView.FindSettings
{
    class FindSmcSettings : IFindSmcSettings 
    {
      public bool UseDb { get; set; }

      BackgroundWorker bgBuildDbWorker;

      int _Progress;

      public int Progress
      {
        get { return _Progress; }
        private set { _Progress = value; }
      }

      public FindSmcSettings ()
      {
        // UseDb starts from the FindSettingsOnConnect user setting and can be changed later
        // through the property.
        UseDb = Properties.Settings.Default.FindSettingsOnConnect;
        SetupbgBuildDbWorker ();
      }

      public void Refresh ()
      {
        if (UseDb)
        {
          // If a refresh is already running, the call is ignored rather than restarted or queued.
          if (!bgBuildDbWorker.IsBusy)
            bgBuildDbWorker.RunWorkerAsync ();
        }
      }

      public event EventHandler<FindSmcSettingsEventArg> RefreshStatus;

      protected virtual void OnRefreshStatus(FindSmcSettingsEventArg e)
      {
        var handler = RefreshStatus;
        if (handler != null)
        {
          handler(this, e);
        }
      }

      /// <summary>
      /// Each read opens a new context and returns a detached list of every cached row, for all
      /// uids.
      /// </summary>
      public IList<CachedSmcFileInfo> FileInfos
      {
        get
        {
          using (var ctx = GetListOfInfosForUid ())
          {
            return ctx.CachedFileInfos.ToList ();
          }
        }
      }

      private CachedFileInfoDBContext GetListOfInfosForUid ()
      {
        return new CachedFileInfoDBContext ();
      }

      public ISMCSettings GetISmcSettings (SMCUniqueID smcUid)
      {
        if (UseDb == false) return new SMCSettings ();
        var smcID = smcUid.Value64;
        using (var ctx = GetListOfInfosForUid ())
        {
          if (ctx == null) return new SMCSettings ();
          var infos = from n in ctx.CachedFileInfos
                      select n;
          var list = infos.ToList ();

          var bysuid = from n in ctx.CachedFileInfos
                       where n.SmcUid == smcID
                       orderby (n.SetupCount) descending
                       select n;
          var findings = bysuid.ToList ();
          // Example: rows for the uid with SetupCount 7, 7 and 5 come back ordered 7, 7, 5. A
          // single match loads directly. Here the two rows with 7 are reordered by Modified and
          // the newer file is loaded. With no matching rows, control falls through to empty
          // settings.
          if (findings.Count == 1)
          {
            ErrorLogging.Write ("AutoOpened {0}", findings[0].FileLocation);
            return TryToLoad (findings[0].FileLocation);
          }
          
          if (findings.Count > 1)
          {
            var infosList = from n in findings
                            where n.SetupCount == findings[0].SetupCount
                            orderby (n.Modified) descending
                            select n;
            var mostRecent = infosList.ToList ();
            ErrorLogging.Write ("AutoOpened {0}", mostRecent[0].FileLocation);
            return TryToLoad (mostRecent[0].FileLocation);
          }
        }

        return new SMCSettings ();
      }

      /// <summary>
      /// A missing file yields empty settings instead of an exception. Read errors from
      /// SMCFileAccess are not caught here.
      /// </summary>
      private ISMCSettings TryToLoad(string location)
      {
        ISMCSettings settings = new SMCSettings();
        if (!File.Exists(location)) return settings;
      
        var sf = new SMCFileAccess();
        sf.ReadFromLocation(settings, location);
        return settings;
      }

      private void SetupbgBuildDbWorker ()
      {
        bgBuildDbWorker = new BackgroundWorker ();
        bgBuildDbWorker.DoWork += new DoWorkEventHandler (bgBuildDbWorker_DoWork);
        bgBuildDbWorker.ProgressChanged += new ProgressChangedEventHandler (bgBuildDbWorker_ProgressChanged);
        bgBuildDbWorker.WorkerReportsProgress = true;
      }

      private void bgBuildDbWorker_ProgressChanged (object sender, ProgressChangedEventArgs e)
      {
        // Progress is capped at 100 before it is stored. This handler runs through
        // BackgroundWorker's ProgressChanged event, on the starting thread's synchronization
        // context when one exists.
        var prog = e.ProgressPercentage > 100 ? 100d : e.ProgressPercentage;
        Progress = (int)prog;

        OnRefreshStatus(new FindSmcSettingsEventArg ());
      }

      private void bgBuildDbWorker_DoWork (object sender, DoWorkEventArgs e)
      {
        var worker = sender as BackgroundWorker;
        worker.ReportProgress (0);
        var dir = Properties.Settings.Default.ConfigurationFolder;
        if (!Directory.Exists (dir))
          return;

        // The context is created on the worker thread and used only there.
        var ctx = new CachedFileInfoDBContext ();
        var inDir = Directory.EnumerateFiles (dir, "*.smc").ToList ();
        var total = (double)inDir.Count;
        var p = 0;
        // First pass over existing rows. A row whose file is gone is deleted. A row whose file is
        // present is removed from inDir so it is not added again, and it is rebuilt only when the
        // file's last write time is newer than the stored Modified. Matching compares the stored
        // path with the exact strings returned by EnumerateFiles.
        foreach (var info in ctx.CachedFileInfos.ToList ())
        {
          if (!inDir.Contains (info.FileLocation))
          {
            ctx.CachedFileInfos.Remove (info);
            ctx.SaveChanges ();
          }
          else // it already exists badge this file as checked off
          {
            inDir.Remove (info.FileLocation);

            var dirFile = new FileInfo (info.FileLocation);
            if (dirFile.LastWriteTime > info.Modified)
            {
              var fsettings = TryToLoad (info.FileLocation);
              var fresh = CachedSmcFileInfo.Create (fsettings);
              // Keeping the existing key lets SetValues copy the fresh values onto the tracked row
              // without changing its identity.
              fresh.Uid = info.Uid;
              ctx.Entry (info).CurrentValues.SetValues (fresh);
              ctx.SaveChanges ();
            }
          }
          // With 4 files, each step adds 25 percent. Deleted rows also advance p, so the figure
          // can pass 100, which the ProgressChanged handler caps.
          worker.ReportProgress ((int)((100 * ++p) / total));
        }

        // Files still in inDir have no cached row; each is loaded, added and saved one at a time.
        foreach (var file in inDir)
        {
          var fsettings = TryToLoad (file);
          var cachedInfo = CachedSmcFileInfo.Create (fsettings);
          ctx.CachedFileInfos.Add (cachedInfo);
          ctx.SaveChanges ();
          worker.ReportProgress ((int)((100 * ++p) / total));
        }

      }

    }
}
