namespace Sydeza.SmcView
{
    /// <summary>
    /// Interface specification for all persistant settings in this project.
    /// </summary>
    public interface ISmcViewSettings : Sydeza.SelvoVel.IBaseSettings
    {
        /// <summary>
        /// An empty key means the application treats itself as unregistered.
        /// </summary>
        string RegistrationKey { get; set; }

        /// <summary>
        /// Read-only; derived from the registration key rather than set directly.
        /// </summary>
        bool Registerd { get; }

        /// <summary>
        /// User selected lookup folder for file selection dialog to find Configuration files.
        /// </summary>
        string SearchFolder { get; set; }

        /// <summary>
        /// Kept as a long to match the polling period held in StatusSpeed.
        /// </summary>
        long AutoStatusPeriod { get; set; }

        int DeviceType { get; set; }
        
        bool AutoStatus { get; set; }

        bool AutoDebug { get; set; }

        string ConfigrationFolder { get; set; }

        string BackupConfigFolder { get; set; }

        string ExportsFolder { get; set; }

        string ServiceFaultsFolder { get; set; }

        string TemplatesFolder { get; set; }

        string FtdiSerial { get; set; }

        string LastNetPort { get; set; }
        string ServiceName { get; set; }

        bool UseFindSettings { get; set; }
        bool NoForcedConnectDownload { get; set; }

        string SocketSettings { get; set; }

        /// <summary>
        /// No setter is exposed through this interface, so callers can only read the timeout.
        /// </summary>
        int SendTimeOutms { get; }
        int BaudRate { get; set; }

        /// <summary>
        /// Persists all values. Setters alone change only the in-memory copy.
        /// </summary>
        void Save();
        /// <summary>
        /// Fills in unset folder paths with defaults under the user's application data folder.
        /// </summary>
        void CheckFolders();
    }
}
