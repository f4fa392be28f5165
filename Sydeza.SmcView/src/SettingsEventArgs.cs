using System;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Tells the view which open settings set changed and how.
    /// </summary>
    public class SettingsEventArgs : EventArgs
    {
        public ISMCSettings Settings { get; private set; }
        public SettingsChange Change { get; private set; }

        public SettingsEventArgs(ISMCSettings settings, SettingsChange change)
        {
            Settings = settings;
            Change = change;
        }
    }
}
