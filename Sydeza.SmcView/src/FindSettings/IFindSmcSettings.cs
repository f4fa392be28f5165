/*
 * Interface for a component that refreshes a list of cached settings-file infos, reports progress
 * through an integer and an event, and returns settings for a unique ID.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView.FindSettings
{
    interface IFindSmcSettings
    {
        int Progress { get; }
        void Refresh();
        event EventHandler<FindSmcSettingsEventArg> RefreshStatus;
        Sydeza.SelvoVel.ISMCSettings GetISmcSettings(Sydeza.SelvoVel.SMCCodes.SMCUniqueID smcUid);
        bool UseDb { get; set; }
        IList<CachedSmcFileInfo> FileInfos { get; }
    }
}
