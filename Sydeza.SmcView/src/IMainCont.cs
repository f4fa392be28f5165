/*
 * Contract for the main controller that views work through. It holds the open and connected
 * settings, the door controller, the communicator, child forms, program settings and documents.
 * Its methods create, download, upload, save, reload, copy, export, close and template settings,
 * and its events report packets, transfer bundles, comms and changes to open settings.
 * IMainContView.Watch receives an instance of it to observe.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.Communication;

using Sydeza.SelvoVel.DoorController;
using Sydeza.SmcView.Export;
using Sydeza.SelvoVel;
using System.Diagnostics;
using Sydeza.SmcView.SettingViews;
using Sydeza.SmcView.ChildViews;


namespace Sydeza.SmcView
{
    public interface IMainCont
    {
     
        IList<ISMCSettings> OpenSettings { get; }
        ISMCSettings ConnectedSettings { get; }
        

        Sydeza.SelvoVel.DoorController.DoorControl Controller { get; }
        ICommunicate Communicator { get; }
        ChildViews.ShowChildForms ChildForms { get; }
        ISmcViewSettings ProgramSettings { get; }
        SmcDocuments Documents { get; }


        event EventHandler<PacketSentEventArgs> PacketSent;
        event EventHandler<TransferBundleEventArgs> PacketBundleTransfer;
        event EventHandler<CommsEventArgs> RaiseCommsEvent;
        event EventHandler<EventArgs> SecondaryOpened;
        event EventHandler<SettingsEventArgs> OpenSettingsChanged;
        event EventHandler<EventArgs> RegistrationChanged;

        SmcSupportFiles SupportFiles { get; }

        void ViewClosed(FormClosedEventArgs e);

        void ViewClosing(FormClosingEventArgs e);
        void SetStatusSpeed(StatusSpeed statusSpeed);
        void ActivateAction(Code3InputFunction code3InputFunction, bool p);
        void OpenSearch();
        void ActivateActionOne(CodeActionOne codeActionOne, bool p);
        void ActivateActionZero(CodeActionZero codeActionZero);

        ISMCSettings SettingsNew();
        void SettingsDownload(TransferType val);
        void SettingsFaults();
        void SettingsSave(ISMCSettings settings);
        void SettingsSaveAs(ISMCSettings settings);
        void SettingsClose(ISMCSettings settings);
        /// <summary>
        /// The part argument limits the operation to one section of the settings;
        /// PartialSettings.All selects the whole.
        /// </summary>
        void SettingsUpload(ISMCSettings settings, PartialSettings part);
        void FileOpen(string fn);
        void CancelPresentTransfer();
        void ShowOpenFile();
        void SettingsReload(ISMCSettings settings);
        void CopyToNewSettings(ISMCSettings settings, PartialSettings part);
        void SettingsExport(ISMCSettings SelectedSettings, ExportType exportType);
        void SelectedSettings(ISMCSettings iSMCSettings);
        void ShowDebugView();


        void MakeTemplate(ISMCSettings SelectedSettings, PartialSettings logic);


    }


    #region public event settings


    /// <summary>
    /// Values are implicit, so Loaded is 0 and Saved is 6, and inserting a member shifts every
    /// value after it.
    /// </summary>
    public enum SettingsChange
    {
        Loaded,
        Reloaded,
        Closed,
        Connected,
        AlreadyOpen,
        Created,
        Saved
    }

    #endregion

    /// <summary>
    /// Values are explicit so int casts stay stable if members are reordered; All is 0, which is
    /// also the value an unset field of this type holds.
    /// </summary>
    public enum PartialSettings
    {
        All = 0,
        InstallInformation = 1,
        Configuration = 2,
        Movement = 3,
        InputConfiguration = 4,
        OutputConfiguration = 5,
    }

    /// <summary>
    /// Levels rise with severity from Verbose 0 to Fatal 5, so a test such as level &gt;= Warning
    /// keeps Warning, Error and Fatal.
    /// </summary>
    public enum LogEventLevel
    {
        Verbose = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
    }
}
