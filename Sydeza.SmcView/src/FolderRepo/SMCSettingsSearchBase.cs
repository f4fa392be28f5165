/*
 * Abstract base for settings repositories. It exposes a DataTable of entries, abstract operations
 * to save, browse, refresh and look up settings by repository id or device uid, and two events.
 * Subclasses supply the operations and call OnProgressChanged and OnRefreshCompleted to raise the
 * events. Both methods copy the handler to a local first, so an unsubscribe between the null check
 * and the call cannot cause a NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Data;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SmcView.FolderRepo
{
  public abstract class SMCSettingsSearchBase : ISMCSettingsSearch
  {
    /// <summary>
    /// Subclasses fill this table. RepositoryTable only exposes it and returns null until a
    /// subclass assigns it.
    /// </summary>
    protected DataTable repositoryTable;
    public DataTable RepositoryTable
    {
      get { return repositoryTable; }
    }

    public abstract System.Collections.Generic.IList<int> ShowOpenSettings();

    public abstract void SaveToRepository(ISMCSettings settings, SaveReason reason);

    public abstract void ShowRepositoryConfiguration();

    public abstract ISMCSettings GetSettingsForRepoID(int id);

    public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

    public virtual void OnProgressChanged(ProgressChangedEventArgs e)
    {
      EventHandler<ProgressChangedEventArgs> handler = ProgressChanged;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    public abstract string Id { get; }

    public event EventHandler<RunWorkerCompletedEventArgs> RefreshCompleted;

    public virtual void OnRefreshCompleted(RunWorkerCompletedEventArgs e)
    {
      EventHandler<RunWorkerCompletedEventArgs> handler = RefreshCompleted;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    public abstract void RefreshRepository();
    public abstract void CancelRefresh();
    public abstract int GetIdForUid(SMCUniqueID uid);
  }
}
