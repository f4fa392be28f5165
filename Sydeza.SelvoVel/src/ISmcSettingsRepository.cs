/*
 * Store of saved settings addressed by integer ids. Entries can be read as a DataTable or fetched
 * by id, and GetIdForUid maps a unique id to its entry. A refresh reports progress and completion
 * through events and can be cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
namespace Sydeza.SelvoVel
{
	public interface ISMCSettingsRepository
	{
		IList<int> ShowOpenSettings();
		void SaveToRepository(ISMCSettings settings, SaveReason reason);
		void ShowRepositoryConfiguration();
		string Id { get; }
		DataTable RepositoryTable { get; }
		ISMCSettings GetSettingsForRepoID(int id);
		void RefreshRepository();
		void CancelRefresh();
		event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		event EventHandler<RunWorkerCompletedEventArgs> RefreshCompleted;
		int GetIdForUid(SMCUniqueID uid);
	}
}
