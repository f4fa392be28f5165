/*
 * Holds the settings object and repository used for snapshots, calling detach and attach hooks
 * when the settings instance changes.
 */
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel
{
    class SMCSettingsSnapshotManager : ISMCSettingsSnapshotManager
    {
        /// <summary>
        /// The settings we're doing this to
        /// </summary>
        public ISMCSettings Settings
        {
            get
            {
                return settings;
            }

            set
            {
                // Assigning the same instance again detaches it without reattaching, since the
                // inequality test below then fails.
                if (settings != null)
                {
                    RemoveEvents(settings);
                }

                if ((settings != value))
                {
                    settings = value;
                    AttachEvents(settings);
                }
            }
        }

        private void RemoveEvents(ISMCSettings settings)
        {
        }

        private void AttachEvents(ISMCSettings settings)
        {
        }

        /// <summary>
        /// ;The Repository where we stick these
        /// </summary>
        public ISMCSettingsRepository Repository { get; set; }


        ISMCSettings settings = null;
    }
}
