/*
 * Contracts for a settings repository: settings are saved with a reason, contents are exposed as a
 * DataTable, and refreshing runs with progress and completion reported through BackgroundWorker
 * event-argument types and can be cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.FindSettings;
using System.ComponentModel;


namespace Sydeza.SmcView.FolderRepo
{
    public enum SaveReason
    { 
        uploaded,
        downloaded,
        closed,
        userSave,
    }

    /// <summary>
    /// Same ideas as SaveReason but in a different order, so an int cast between the two
    /// mismatches: SaveReason.uploaded is 0, SnapshotReason.upload is 2.
    /// </summary>
    public enum SnapshotReason
    {
        closed,
        user,
        upload,
        download
    }

    public interface ISMCSettingsSearch
    {
        IList<int> ShowOpenSettings(); // dialog to open
        void SaveToRepository(ISMCSettings settings, SaveReason reason);
        void ShowRepositoryConfiguration();

        string Id {get;}
        DataTable RepositoryTable { get; }

          ISMCSettings GetSettingsForRepoID(int id);
          void RefreshRepository();
          void CancelRefresh();

          event EventHandler<ProgressChangedEventArgs> ProgressChanged;
          event EventHandler<RunWorkerCompletedEventArgs> RefreshCompleted;

          int GetIdForUid(SMCUniqueID uid);

    }


}
