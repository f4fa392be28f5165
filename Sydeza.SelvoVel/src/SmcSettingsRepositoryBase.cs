using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Sydeza.SelvoVel
{
    
 using  System.Data;  // this is my import of my dataset
    using Sydeza.SelvoVel.SMCCodes;


    /// <summary>
    /// The abstract fixture repository class for implementing even if some functions are ommitted
    /// </summary>
	public abstract class SMCSettingsRepositoryBase : ISMCSettingsRepository
    {
        #region Fields
		/// <summary>
		/// Left for derived repositories to fill. The RepositoryTable property returns this table,
		/// which may be null.
		/// </summary>
		protected DataTable repositoryTable;

        #endregion

        #region Methods

		public abstract IList<int> ShowOpenSettings();
        public abstract void SaveToRepository(ISMCSettings settings, SaveReason reason);
		public abstract void ShowRepositoryConfiguration();
		public abstract ISMCSettings GetSettingsForRepoID(int id);
        public abstract string  Id { get; }
        public abstract void RefreshRepository();
        public abstract void CancelRefresh();
        public abstract int  GetIdForUid(SMCUniqueID uid);

        #endregion Methods

		public DataTable RepositoryTable
		{
			get
			{
				return repositoryTable;
			}

		}

		#region standard repository events

		// Declare the event using EventHandler<T>
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		// Wrap event invocations inside a protected virtual method
		// to allow derived classes to override the event invocation behavior
		public virtual void OnProgressChanged(ProgressChangedEventArgs e)
		{
			// Make a temporary copy of the event to avoid possibility of
			// a race condition if the last subscriber unsubscribes
			// immediately after the null check and before the event is raised.
			EventHandler<ProgressChangedEventArgs> handler = ProgressChanged;

			// Event will be null if there are no subscribers
			if (handler != null)
			{
				// Use the () operator to raise the event.
				handler(this, e);
			}
		}

		// Declare the event using EventHandler<T>
		public event EventHandler<RunWorkerCompletedEventArgs> RefreshCompleted;


		// Wrap event invocations inside a protected virtual method
		// to allow derived classes to override the event invocation behavior
		public virtual void OnRefreshCompleted(RunWorkerCompletedEventArgs e)
		{
			// Make a temporary copy of the event to avoid possibility of
			// a race condition if the last subscriber unsubscribes
			// immediately after the null check and before the event is raised.
			EventHandler<RunWorkerCompletedEventArgs> handler = RefreshCompleted;

			// Event will be null if there are no subscribers
			if (handler != null)
			{
				// Use the () operator to raise the event.
				handler(this, e);
			}
		}
		#endregion standard repository events
	}
}
