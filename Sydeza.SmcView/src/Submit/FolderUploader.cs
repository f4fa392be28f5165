/*
 * Uploads the settings files in the configuration folder on a background worker, skipping files
 * already stamped with the current uploader version. BeginUpload starts the worker only when it is
 * idle. DoWork reads each file, submits it through SubmitToForm, then writes the version stamp
 * back so a later run skips that file. The first failed upload stops the run and marks it
 * cancelled; the progress and completion handlers do nothing with what they receive.
 */
using System.ComponentModel;
using System.Linq;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView.Submit
{
  internal class FolderUploader
  {
    private BackgroundWorker bgWorker = new BackgroundWorker();

    /// <summary>
    /// Stamp written into each uploaded file; files whose UploadedBy is at or above it are skipped,
    /// so raising it makes files stamped with an older value upload again.
    /// </summary>
    private const int folderUploaderVersion = 15;

    /// <summary>
    ///   Constructor
    /// </summary>
    public FolderUploader()
    {
      bgWorker.DoWork += getStructureWorker_DoWork;
      bgWorker.ProgressChanged += getStructureWorker_ProgressChanged;
      bgWorker.RunWorkerCompleted += getStructureWorker_RunWorkerCompleted;
      bgWorker.WorkerReportsProgress = true;
      bgWorker.WorkerSupportsCancellation = true;
    }

    /// <summary>
    ///   Kicks off the background worker thread
    /// </summary>
    internal void BeginUpload()
    {
      if (bgWorker.IsBusy == false) bgWorker.RunWorkerAsync();
    }

    private void getStructureWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    private void getStructureWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      var backgroundWorker = sender as BackgroundWorker;
    }

    private void getStructureWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      var backgroundWorker = sender as BackgroundWorker;
      backgroundWorker.ReportProgress(0);

      var submit = new SubmitToForm();

      ISMCFileAccess fileAcessor = new SMCFileAccess();
      var files = fileAcessor.GetListOfSmcFiles(
        SmcViewFolders.ConfigurationFolder
      );
      var position = 0;
      var count = files.Count();
      foreach (var file in files)
      {
        // comes in from the UI thread
        if (backgroundWorker.CancellationPending)
        {
          e.Cancel = true;
          break;
        }

        ISMCSettings settings = new SMCSettings();
        fileAcessor.ReadFromLocation(settings, file.FullName);

        // unless we really need to process, for
        // efficiency continue without wasting time.
        if (settings.UploadedBy >= folderUploaderVersion)
          continue;

        var res = submit.SettingsUpload(settings);
        if (res)
        {
          settings.UploadedBy = folderUploaderVersion;
          // Write the updated settings back to the file
          fileAcessor.WriteToLocation(settings, file.FullName);
        }
        else
        {
          e.Cancel = true;
          break;
        }

        // otherwise we are in business
        position++;
        // Example: with 4 files, after the second upload position is 2 and progress is 2*100/4 =
        // 50; skipped files are not counted, so progress can stay below 100 until the final
        // report.
        backgroundWorker.ReportProgress(position * 100 / count);
      }

      backgroundWorker.ReportProgress(100);
    }
  }
}
