using System.ComponentModel;

namespace Sydeza.SelvoVel
{
    internal class TestCode
    {
        public TestCode()
        {
        }
    }

    /// <summary>
    /// The folder argument is ignored; the constructor calls SetupGetStructureWorker to create
    /// the worker.
    /// </summary>
    public class TestFolderLoad
    {
        public TestFolderLoad( string folderLocation)
        {
            SetupGetStructureWorker();
            
        }

        #region background loading

        private BackgroundWorker getStructureWorker;

        private void SetupGetStructureWorker()
        {
            getStructureWorker = new BackgroundWorker();

            // Main operations
            getStructureWorker.DoWork +=
                new DoWorkEventHandler(getStructureWorker_DoWork);

            getStructureWorker.ProgressChanged +=
                new ProgressChangedEventHandler(getStructureWorker_ProgressChanged);

            getStructureWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(getStructureWorker_RunWorkerCompleted);

            // Worker supports progress notification
            // and cancellation

            getStructureWorker.WorkerReportsProgress = true;
            getStructureWorker.WorkerSupportsCancellation = true;
        }

        private void getStructureWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void getStructureWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Taking the value mod 100 maps a report of 100 to 0; the result is never used.
            double progressPercentage = (e.ProgressPercentage % 100);
        }

        /// <summary>
        /// Reports progress 10, 20, up to 100, once every 500 ms, and checks for cancellation
        /// before each step. A full run takes about 5 s.
        /// </summary>
        private void getStructureWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Do not access the form's BackgroundWorker reference directly.
            // Instead, use the reference provided by the sender parameter.
            BackgroundWorker bw = sender as BackgroundWorker;

            // Check for cancellation
            for (int i = 1; i <= 10; i++)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                else
                    System.Threading.Thread.Sleep(500);

                // test
                bw.ReportProgress(i * 10);
            }
        }

        /// <summary>
        /// We should be directory calling the methods in repository 
        /// </summary>
        public void StartGetAllItems()
        {
            // IsBusy prevents a second RunWorkerAsync call, which would throw while the worker is
            // still running.
            if (!getStructureWorker.IsBusy)
            {
                getStructureWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// NB not working 
        /// </summary>
        public void CancelGetAllItems()
        {
            getStructureWorker.CancelAsync();
        }
        #endregion background loading
    
}
}
