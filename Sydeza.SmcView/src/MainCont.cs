/*
 * Acts as the application context that owns the program's lifetime. It shows the main view, loads
 * program settings, builds a communicator for the configured device type, creates a door
 * controller on that communicator, and keeps the list of open SMC settings documents. Views call
 * its public methods to open, save, close, export, upload and download settings, and it re-raises
 * controller and communicator events so views need not subscribe to those objects directly. The
 * fields openSettings, doorCont, asp and programSettings are shared by nearly every method. The
 * constructor fixes the required order: program settings must exist before comms, and comms before
 * the door controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sydeza.SmcView.Export;
using CommonUtils;
using Sydeza.SmcView.ChildViews;
using Sydeza.SmcView.FolderRepo;
using Sydeza.SmcView.FindSettings;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SmcView.Properties;
using System.Diagnostics;
using System.Globalization;
using System.Configuration;
using System.IO;
using Sydeza.SelvoVel.SMCCodes;


namespace Sydeza.SmcView
{
    public class MainCont : ApplicationContext, IMainCont
    {
        /// <summary>
        /// Every settings document shown in a tab; membership changes only through AddSettings and
        /// RemoveSettings, which also raise OpenSettingsChanged.
        /// </summary>
        private List<ISMCSettings> openSettings = new List<ISMCSettings>();
        private UsageReporter usageReporter = new UsageReporter();
        private IFindSmcSettings _Fss;
        private DoorControl doorCont;
        private ICommunicate asp;
        private ShowChildForms childForms;
        private ISMCSettings connectedSettings;
        /// <summary>
        /// Device type the current communicator was built for; -1 matches no configured type, so
        /// the first SetupComms call always builds one.
        /// </summary>
        private int presentDeviceType = -1;
        private ISmcViewSettings programSettings;
        private ISMCSettingsSearch folderRepository;
        /// <summary>
        /// Set once a clock warning has been started for the current connection and cleared again
        /// when the communicator reports Confirmed, so one connection prompts at most once.
        /// </summary>
        private volatile bool clockWrongHaveWarned = false;

        /// <summary>
        /// Each call opens a new debug window bound to the current door controller instance.
        /// </summary>
        public void ShowDebugView()
        {          
            FunctionTaskDataView ftdv = new FunctionTaskDataView(doorCont);
            ftdv.Show();
        }

        #region Constructor

        /// <summary>
        /// The order matters: LoadProgramSettings must run before SetupComms reads DeviceType, and
        /// SetupComms must run before SetupDoorController so doorCont.comms can be given the
        /// communicator. Command line files are processed last, because opening needs openSettings
        /// and uploading needs doorCont.
        /// </summary>
        public MainCont(string[] args)
        {
            // The finder is refreshed here, before any device connects, so that
            // doorCont_SMCUIDChanged can look up settings by UID.
            _Fss = FindSmcSettingsFactory.GetFinder();
            _Fss.Refresh();

            MainView mai = new MainView();
            mai.Show();
            // The view watches this context; its closing and closed events come back through
            // ViewClosing and ViewClosed.
            mai.Watch(this);
            LoadProgramSettings();

            SetupComms();
            SetupDoorController();

            childForms = new ShowChildForms(this);

            // false marks the first instance's own arguments, so SecondaryOpened is not raised for
            // them.
            ProcessCommandLineArgs(args, false);
            Application.ApplicationExit += new EventHandler(OnApplicationExit);

        }

        /// <summary>
        /// Returns the same instance as Controller; SetupDoorController replaces it, so callers
        /// should not cache it across that call.
        /// </summary>
        public DoorControl CurrentDoorControl
        {
            get
            {
                return doorCont;
            }
        }

        public event EventHandler<PacketSentEventArgs> PacketSent;

        /// <summary>
        /// The handler is copied to a local first so that a listener unsubscribing between the null
        /// check and the call cannot cause a null invocation; the other On... methods follow the
        /// same pattern.
        /// </summary>
        protected virtual void OnPacketSent(PacketSentEventArgs e)
        {
            EventHandler<PacketSentEventArgs> handler = PacketSent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<TransferBundleEventArgs> PacketBundleTransfer;

        protected virtual void OnTransferPackets(TransferBundleEventArgs e)
        {
            EventHandler<TransferBundleEventArgs> handler = PacketBundleTransfer;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<CommsEventArgs> RaiseCommsEvent;

        protected virtual void OnRaiseCommsEvent(CommsEventArgs e)
        {
            EventHandler<CommsEventArgs> handler = RaiseCommsEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnApplicationExit(object sender, EventArgs e)
        {

        }

        public event EventHandler<System.EventArgs> SecondaryOpened;
        protected virtual void OnSecondaryOpened(System.EventArgs e)
        {
            EventHandler<System.EventArgs> handler = SecondaryOpened;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<SettingsEventArgs> OpenSettingsChanged;
        protected virtual void OnOpenSettingsChanged(SettingsEventArgs e)
        {
            EventHandler<SettingsEventArgs> handler = OpenSettingsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<SettingsEventArgs> ConnectedSettingsChanged;

        protected virtual void OnCConnectedSettingsChanged(SettingsEventArgs e)
        {
            EventHandler<SettingsEventArgs> handler = ConnectedSettingsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Constructor

        #region Exit

        /// <summary>
        /// When upload is declined the settings are marked uploaded, so a second close does not ask
        /// again. When upload is accepted the transfer starts and the close is cancelled, leaving
        /// the window open so the user can watch the progress; the unsaved-file check is then
        /// skipped until the next close attempt.
        /// </summary>
        public void ViewClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            //  Have settings been uploaded to SMC?
            bool uploadedToSmc = CheckSettingsUploaded();
            if (!uploadedToSmc)
            {
                DialogResult res = AskToUploadSettings();
                if (res == DialogResult.Yes)
                {
                    // upload all settings known to be for this controller and show this so user can see as there may be more than one set.  
                    SettingsUpload(doorCont.SmcSettings, PartialSettings.All);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    doorCont.SmcSettings.UploadedToSmc = true;
                }
            }

            // Check for all files to be saved
            bool successSave = CheckFilesAreSaved();
            // With nothing unsaved the close proceeds unchanged.
            if (successSave)
            {  // no need to do anything so 
            }
            else
            {  // Ask to save files.
                DialogResult result = AskToSaveAllFiles();
                // Answering Yes keeps the window open only if some save fails or is cancelled;
                // answering No closes without saving.
                if (result == DialogResult.Yes)
                {
                    bool success = SaveAllFilesReturnSuccess();
                    e.Cancel = !success;

                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Yes or No only, with no cancel; the caller treats any answer other than Yes as 'do not
        /// upload'.
        /// </summary>
        private System.Windows.Forms.DialogResult AskToUploadSettings()
        {
            string prompt = "There are changes that have not been uploaded.";
            prompt += " \r\nUpload settings now?";

            DialogResult result = MessageBox.Show(String.Format(prompt), "Upload Settings to SMC", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result;
        }

        /// <summary>
        /// Final settings are saved before ExitThread ends the message loop, which closes the main
        /// view and every other form.
        /// </summary>
        public void ViewClosed(FormClosedEventArgs e)
        {
            SaveFinalSettings();

            // close the main view and all others
            this.ExitThread();
        }

        #endregion Exit

        #region Settings
        /// <summary>
        /// CheckFolders runs before Load; the change handler is attached last so loading does not
        /// trigger it.
        /// </summary>
        private void LoadProgramSettings()
        {
            programSettings = new SmcViewSettings();
            programSettings.CheckFolders();
            programSettings.Load();
            programSettings.SettingsChanged += new EventHandler<EventArgs>(programSettings_SettingsChanged);
        }

        /// <summary>
        /// Detaches the change handler first, so any SettingsChanged raised during the final save
        /// no longer reaches SetupComms or the door controller.
        /// </summary>
        private void SaveFinalSettings()
        {
            programSettings.SettingsChanged -= new EventHandler<EventArgs>(programSettings_SettingsChanged);
            SaveCommunicationSetup();
        }

        /// <summary>
        /// Re-applies settings in order: communicator first, then door controller polling, then
        /// tells views that registration may have changed.
        /// </summary>
        private void programSettings_SettingsChanged(object sender, EventArgs e)
        {
            SetupComms();
            ChangeDoorControllerSetup();
            OnRegistrationChanged(new EventArgs());
        }


        public void SaveProgramSettings()
        {
            programSettings.Save();
        }

        #endregion Settings

        #region fileoperations

        /// <summary>
        /// Builds a fresh list on every access, so callers may loop over it while saving changes
        /// each item's isSaved flag.
        /// </summary>
        private List<ISMCSettings> UnsavedSettings
        {
            get
            {
                List<ISMCSettings> unsaved = new List<ISMCSettings>();
                foreach (ISMCSettings iss in openSettings)
                {
                    if (!iss.isSaved)
                    {
                        unsaved.Add(iss);
                    }
                }
                return unsaved;
            }
        }

        // returns true if all settings are saved
        private bool CheckSettingsUploaded()
        {
            // if not registered ignore: uploading is for registered users only
            if (!programSettings.Registerd) return true;

            // if the controller is connected
            if (doorCont.comms.Status == CommsStatus.Connected)
            {
                // test to see if any settings will not be uploaded.
                return doorCont.SmcSettings.UploadedToSmc;
            }

            // if any or all settings were not uloaded then
            // return false and ask to upload
            return true;
        }

        /// <summary>
        /// True when UnsavedSettings is empty, false when one or more documents are unsaved.
        /// </summary>
        private bool CheckFilesAreSaved()
        {
            // if any or all settings are not save
            // return false and ask to save
            bool success = true;
            if (UnsavedSettings.Count > 0)
            {
                success = false;
            }
            return success;
        }


        /// <summary>
        /// Lists each unsaved document by Description, one per line, above a Yes/No/Cancel
        /// question.
        /// </summary>
        public DialogResult AskToSaveAllFiles()
        {
            string prompt = "The following settings are unsaved: \r\n";
            foreach (ISMCSettings iss in UnsavedSettings)
            {
                prompt += iss.Description + "\r\n";
            }
            prompt += " \r\nSave settings?";
            DialogResult result = MessageBox.Show(String.Format(prompt), "Save open files", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return result;
        }

        /// <summary>
        /// Auto status polling is switched off before saving. Saving stops at the first failure or
        /// cancelled dialog, and the later documents are not tried. On that path the earlier
        /// AutoStatusEnabled value is put back and false is returned.
        /// </summary>
        public bool SaveAllFilesReturnSuccess()
        {
            bool saveProblems = false;
            bool autoState = doorCont.AutoStatusEnabled;
            doorCont.AutoStatusEnabled = false;

            foreach (ISMCSettings iss in UnsavedSettings)
            {
                if (!saveProblems)
                {
                    bool success = saveSettings(false, iss);
                    if (!success)
                    {
                        saveProblems = true;
                    }
                }
            }
            if (saveProblems)
            {
                doorCont.AutoStatusEnabled = autoState;
                return false;
            }
            else
                return true;
        }

        #endregion file operations

        #region comms

        /// <summary>
        /// An argument of '--upload' makes the next file argument be uploaded instead of opened,
        /// after which the mode returns to open; any other '--' option is ignored. For example,
        /// 'a.smc --upload b.smc c.smc' opens a, uploads b and opens c. Arguments shorter than two
        /// characters and files without a .smc extension are skipped.
        /// </summary>
        public void ProcessCommandLineArgs(string[] args, bool secondary)
        {
            // A second instance handing over its arguments raises SecondaryOpened even when it
            // passes no files.
            if (secondary) OnSecondaryOpened(new EventArgs());
            if (args == null) return;
            FileAction action = FileAction.open;

            string login = string.Empty;
            
            foreach (string ar in args)
            {
                try
                {
                    // Guards the two-character Substring below.
                    if (ar.Length < 2) continue;
                    if (ar.Substring(0, 2) == "--")
                    {
                        if (ar == "--upload") action = FileAction.upload;
                    }
                    else
                    {
                        switch (action)
                        {
                            case FileAction.open:
                                // Relative paths are resolved against the current directory before
                                // the extension test.
                                string fil = Path.GetFullPath(ar);
                                if (Path.GetExtension(fil).ToLower() == ".smc") FileOpen(fil);
                                break;
                            case FileAction.upload:
                                string fill = Path.GetFullPath(ar);
                                if (Path.GetExtension(fill).ToLower() == ".smc") FileUpload(fill);
                                action = FileAction.open;
                                break;
                        }
                    }
                }
                catch (ArgumentOutOfRangeException exc)
                {
                    ErrorLogging.Exception("Process Cmd Args", exc);
                    // go no further with file
                }
                catch (ArgumentException exc)
                {
                    ErrorLogging.Exception("Process Cmd Args", exc);
                    // go no further with file
                }
            }
        }

        /// <summary>
        /// Rebuilds the communicator only when the configured device type differs from the one in
        /// use; otherwise it returns at once. Type 2 builds a socket communicator, type 1 an FTDI
        /// one, and any other value a serial one. The old communicator is unsubscribed before it is
        /// closed, so its final events no longer reach the views.
        /// </summary>
        public void SetupComms()
        {
            if (presentDeviceType == programSettings.DeviceType) return;

            if (asp != null)
            {
                asp.RaiseCommsEvent -= new EventHandler<CommsEventArgs>(asp_RaiseCommsEvent);
                asp.Close();
            }

            if (programSettings.DeviceType == 2)
            {

                    asp = new SocketCommunicator();
                    string soc = programSettings.SocketSettings;
                    // A null socket setting leaves the new communicator's own default in place.
                    if (soc != null)
                    {
                        ((SocketCommunicator)asp).SocketSettings = soc;
                    }
            }
            else if (programSettings.DeviceType == 1)// FTDI
            {
                asp = new FTDICommunicator();
                string sel = programSettings.FtdiSerial;
                int baud = programSettings.BaudRate;
                
                // Baud rate is applied only together with a stored serial number; with none, both
                // keep the communicator's defaults.
                if (sel != null)
                {
                    ((FTDICommunicator)asp).SelectedSerial = sel;
                    ((FTDICommunicator)asp).BaudRate = baud;
                }
            }
            // default to connect to serial.
            else
                {
                    asp = new SerialCommunicator();
                    string por = programSettings.LastNetPort;
                    int bau = programSettings.BaudRate;

                    // As with FTDI, a missing port name leaves both port and baud rate at the
                    // communicator's defaults.
                    if (por != null)
                    {
                        ((SerialCommunicator)asp).PortName = por;
                        ((SerialCommunicator)asp).BaudRate = bau;
                    }
                }
            
            asp.RaiseCommsEvent += new EventHandler<CommsEventArgs>(asp_RaiseCommsEvent);
            ChangeCommsSettings();
            // Recorded last, so if construction above throws, the next call retries instead of
            // returning early.
            presentDeviceType = programSettings.DeviceType;
        }

        /// <summary>
        /// Turns connection pinging on and uses the program's send timeout in milliseconds as the
        /// disconnect timeout. During construction doorCont is still null, so SetupDoorController
        /// assigns the communicator itself.
        /// </summary>
        private void ChangeCommsSettings()
        {
            asp.PingConnected = true;
            asp.DisconnectedTimeout = programSettings.SendTimeOutms;
            if (doorCont != null)
            {
                doorCont.comms = asp;
            }
        }

        /// <summary>
        /// Forwards every comms event to the views; a Confirmed status re-arms the clock warning
        /// for the next problem on this link.
        /// </summary>
        void asp_RaiseCommsEvent(object sender, CommsEventArgs e)
        {
            OnRaiseCommsEvent(e);
            if (e.Status == CommsStatus.Confirmed)
            {
                clockWrongHaveWarned = false;
            }
        }

        /// <summary>
        /// Writes back the settings of whichever communicator type is active. Serial and FTDI share
        /// the one BaudRate setting, and everything is saved in a single Save before the link
        /// statistics are logged.
        /// </summary>
        private void SaveCommunicationSetup()
        {
            SerialCommunicator serialComms = asp as SerialCommunicator;
            if (serialComms != null)
            {
                programSettings.LastNetPort = serialComms.PortName;
                programSettings.BaudRate = serialComms.BaudRate;
            }
            FTDICommunicator ftdiComms = asp as FTDICommunicator;
            if (ftdiComms != null)
            {
                programSettings.FtdiSerial = ftdiComms.SelectedSerial;
                programSettings.BaudRate = ftdiComms.BaudRate;
            }
            SocketCommunicator socketComms = asp as SocketCommunicator;
            if (socketComms != null)
            {
                programSettings.SocketSettings = socketComms.SocketSettings;
            }

            programSettings.Save();
            ErrorLogging.WriteLine("Communication Statistics, {0}", asp.Statistics.Status);
        }

        /// <summary>
        /// Raised by the door controller; ClockIsWrong limits how often this leads to a prompt.
        /// </summary>
        void doorCont_EventSMCClockWrong(object sender, ClockWrongEventArgs e)
        {
            ClockIsWrong();
        }

        /// <summary>
        /// The message box runs on a new named thread so the controller's event thread is not held
        /// up while the user decides.
        /// </summary>
        private void ClockIsWrong()
        {
            if (!clockWrongHaveWarned)
            {
                clockWrongHaveWarned = true;
                Thread WarnClockWrongThread = new Thread(new ThreadStart(WarnClockWrong));
                WarnClockWrongThread.Name = "Clock Wrong Warning";
                WarnClockWrongThread.Start(); //starts the form on its own thread
            }
        }

        /// <summary>
        /// True while the clock dialog is on screen; it keeps a second thread from showing another
        /// dialog at the same time and is cleared once the dialog closes.
        /// </summary>
        private volatile bool ClockWarningShown = false;

        /// <summary>
        /// Runs on the warning thread, so the Yes answer calls SetRTCToNow from that thread and not
        /// from the UI thread.
        /// </summary>
        private void WarnClockWrong()
        {
            if (!ClockWarningShown)
            {
                ClockWarningShown = true;
                string msg = String.Format(CultureInfo.InvariantCulture, "Update SMC clock to System time?");

                DialogResult result = MessageBox.Show(msg,
                    "Update SMC Clock", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    doorCont.SetRTCToNow();
                }
                ClockWarningShown = false;
            }
        }

        #endregion comms

        #region Door Controller

        /// <summary>
        /// Creates a new controller, applies the polling settings, hooks its five events, then
        /// hands it the current communicator.
        /// </summary>
        public void SetupDoorController()
        {
            doorCont = new DoorControl();
            ChangeDoorControllerSetup();

            doorCont.PacketSent += new EventHandler<PacketSentEventArgs>(doorCont_PacketSent);
            doorCont.PacketBundleTransfer += new EventHandler<TransferBundleEventArgs>(doorCont_PacketBundleTransfer);
            doorCont.EventSMCClockWrong += new EventHandler<ClockWrongEventArgs>(doorCont_EventSMCClockWrong);
            doorCont.SMCUIDChanged += new EventHandler<SmcUidChangedEventArgs>(doorCont_SMCUIDChanged);
            doorCont.FaultCountChanged += new EventHandler<EventArgs>(doorCont_FaultCountChanged);
            doorCont.comms = asp;
        }

        /// <summary>
        /// Fault lists are fetched only when no bundle transfer is running and forced downloads on
        /// connect are allowed.
        /// </summary>
        void doorCont_FaultCountChanged(object sender, EventArgs e)
        {
            // break off when already downloading
            if (doorCont.BundleTransferInProgress) return;
            // only download faults when told to get full settings 
            // so to block updating fault lists.
            if (programSettings.NoForcedConnectDownload) return;
            doorCont.StartBundleTransfer(TransferType.Faults);
        }

        /// <summary>
        /// connectedSettings is kept equal to the controller's settings after the swap; views are
        /// then told, with the given change kind, which settings are active.
        /// </summary>
        private void ChangeDoorControllerSettingsTo(ISMCSettings sets, SettingsChange change)
        {
            doorCont.SmcSettings =  sets;
            connectedSettings = doorCont.SmcSettings;
            OnOpenSettingsChanged(new SettingsEventArgs(doorCont.SmcSettings, change));
        }

        /// <summary>
        /// Matches the newly reported UID against open documents. A match whose
        /// SetupPacketCounterAtDownload equals the device's current SetupCount needs no download.
        /// For example, device count 42 against a stored 42 skips the transfer, while 43 against 42
        /// leads to a full download.
        /// </summary>
        private void doorCont_SMCUIDChanged(object sender, SmcUidChangedEventArgs e)
        {
            // Stays true when no open document has the reported UID, which sends control into the
            // branch that finds or creates settings.
            bool settingsFound = true;
            bool downLoad = true;
            foreach (ISMCSettings its in openSettings)
            {
                if (its.uid.Equals(e.Uid))
                {
                    int present = e.SetupCount;
                    int savedAt = (Int32)its.getValue("SetupPacketCounterAtDownload").Data;
                    if (present == savedAt) downLoad = false;

                    ChangeDoorControllerSettingsTo(its, SettingsChange.Connected);
                    settingsFound = false;
                }
            }
            // A factory reset device gets blank settings; otherwise the finder supplies the
            // settings stored for this UID. Settings with no file location are given an Untitled
            // name in the configuration folder, so the document has a path before it is first
            // saved.
            if (settingsFound)
            {
                // get settings 
                ISMCSettings newDevice = (!e.FactoryReset) ? _Fss.GetISmcSettings(e.Uid) : new SMCSettings();
                // save configs just in case program is shut before saving
                if (string.IsNullOrEmpty(newDevice.FileLocation)) newDevice.FileLocation = programSettings.ConfigrationFolder + System.IO.Path.DirectorySeparatorChar + GetNewName();

                AddSettings(newDevice, SettingsChange.Connected);
                ChangeDoorControllerSettingsTo(newDevice, SettingsChange.Connected);
            }

            // ask to update STATUS panels pins and relays.
            doorCont.RequestStatus();

            if (downLoad)
            {
                // The counter is compared again against whichever settings are now attached to the
                // controller, which covers newly found or created settings as well.
                int present = e.SetupCount;
                int savedAt = (Int32)doorCont.SmcSettings.getValue("SetupPacketCounterAtDownload").Data;
                if (present == savedAt) return;

                // only download when told to get full settings 
                if (programSettings.NoForcedConnectDownload) return;
                // Downloads everything, so the open document matches what the device now holds.
                doorCont.StartBundleTransfer(TransferType.All);
            }
        }

        /// <summary>
        /// Logs each step that is neither Idle nor Communicating; Complete is one of those, so it
        /// is always logged. After a full download or a defaults upload completes, a backup of the
        /// controller's settings is written and SetupPacketCounterCopy is called before the event
        /// goes on to the views.
        /// </summary>
        private void doorCont_PacketBundleTransfer(object sender, TransferBundleEventArgs e)
        {
            if ((e.BundleProgress != TransferProgress.Idle &&
                e.BundleProgress != TransferProgress.Communicating) ||
                e.BundleProgress == TransferProgress.Complete)
                {
                    ErrorLogging.Write(string.Format("BundleTransfer {0} {1} {2} {3} {4}", e.BundleType, e.BundleProgress, e.Completed, e.Total, doorCont.SmcSettings.Version));
            }
            if (e.BundleType == TransferType.All && e.BundleProgress == TransferProgress.Complete)
            {
                BackupFolderLocation bfl = new BackupFolderLocation(doorCont.SmcSettings);             
                bfl.SaveBackup();
               doorCont.SmcSettings.SetupPacketCounterCopy();
            }

            if (e.BundleType == TransferType.Defaults && e.BundleProgress == TransferProgress.Complete)
            {
                BackupFolderLocation bfl = new BackupFolderLocation(doorCont.SmcSettings);
                bfl.SaveBackup();
                doorCont.SmcSettings.SetupPacketCounterCopy();
            }

             OnTransferPackets(e);
        }

        private void doorCont_PacketSent(object sender, PacketSentEventArgs e)
        {
            OnPacketSent(e);
        }

        /// <summary>
        /// Copies auto status on/off, the Awesome flag from AutoDebug, and the poll period from
        /// program settings; it is called at setup and after each program settings change.
        /// </summary>
        private void ChangeDoorControllerSetup()
        {
            doorCont.AutoStatusEnabled = programSettings.AutoStatus;
            doorCont.Awesome = programSettings.AutoDebug;
            doorCont.AutoStatusPollTimeMilliSeconds = programSettings.AutoStatusPeriod;
        }

        #endregion door controller

        // stop data being sent to the controller.
        public void CancelPresentTransfer()
        {
            doorCont.StopBundleTransfer();
        }

        /// <summary>
        /// The list is updated before the event is raised, so handlers already see the new document
        /// in OpenSettings.
        /// </summary>
        private void AddSettings(ISMCSettings newSettings, SettingsChange change)
        {
            openSettings.Add(newSettings);
            OnOpenSettingsChanged(new SettingsEventArgs(newSettings, change));
        }

        /// <summary>
        /// Open a file in a new tab
        /// </summary>
        private ISMCSettings OpenFile(string fileLocation)
        {
            ErrorLogging.Write("Open {0}", fileLocation);

            // The count is checked before adding, so opening stops once 17 documents are open:
            // with 16 open a 17th still opens, but after that OpenFile returns null without a
            // message.
            if (openSettings.Count > 16)
            {
                return null;
            }

            foreach (ISMCSettings itemSettings in openSettings)
            {
                // Reopening a file already in a tab returns that tab's settings and raises
                // AlreadyOpen instead of reading the file twice.
                if (itemSettings.FileLocation == fileLocation)
                {
                    OnOpenSettingsChanged(new SettingsEventArgs(itemSettings, SettingsChange.AlreadyOpen));
                    return itemSettings;
                }
            }

            // A path that does not exist returns null without a message.
            if (File.Exists(fileLocation))
            {
                ISMCSettings newItem = new SMCSettings();

                ISMCFileAccess fileAc = new SMCFileAccessWithZip();
                fileAc.ReadFromLocation(newItem, fileLocation);
                // The reader leaves FileLocation empty when the file held no settings.
                if (newItem.FileLocation.Length == 0)
                {
                    MessageBox.Show(String.Format(CultureInfo.InvariantCulture, "{0} is not a SMC settings file.", fileLocation),
                      "SMCView", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return null;
                }
                AddToRecentlyOpened(fileLocation);
                AddSettings(newItem, SettingsChange.Loaded);

                return newItem;
            }
            return null;


        }

        /// <summary>
        /// Duplicates are not added again, and once the list holds more than 10 entries the oldest
        /// one, at index 0, is dropped; the list is saved right away.
        /// </summary>
        private void AddToRecentlyOpened(string fileLocation)
        {
            if (Properties.Settings.Default.RecentOpened == null)
            {
                Properties.Settings.Default.RecentOpened = new System.Collections.Specialized.StringCollection();
            }
            if (!Properties.Settings.Default.RecentOpened.Contains(fileLocation)) Properties.Settings.Default.RecentOpened.Add(fileLocation);
            if (Properties.Settings.Default.RecentOpened.Count > 10) Properties.Settings.Default.RecentOpened.RemoveAt(0);
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// The document leaves the list before Closed is raised, matching the order in AddSettings.
        /// </summary>
        private void RemoveSettings(ISMCSettings settings)
        {
            openSettings.Remove(settings);
            OnOpenSettingsChanged(new SettingsEventArgs(settings, SettingsChange.Closed));
        }

        /// <summary>
        /// Sends the control cascade before the movement cascade; SettingsUpload sends them in the
        /// other order for Movement.
        /// </summary>
        internal void UploadMovementSettings()
        {
            doorCont.SendCascadeCtrl();
            doorCont.SendCascadeMvmt();
        }

        #region public file

        /// <summary>
        /// Nothing is uploaded when OpenFile returns null, for example when the file is missing,
        /// not a settings file, or the open limit has been reached.
        /// </summary>
        public void FileUpload(string Filename)
        {
            ISMCSettings settings = OpenFile(Filename);
            if (settings != null)
            {
                SettingsUpload(settings, PartialSettings.All);
            }

        }

        /// <summary>
        /// The new document has a path in the configuration folder but no file there yet, so its
        /// first save goes through the Save As dialog in saveSettings.
        /// </summary>
        public ISMCSettings SettingsNew()
        {
            ISMCSettings newItem = new SMCSettings();
            newItem.FileLocation = programSettings.ConfigrationFolder + System.IO.Path.DirectorySeparatorChar + GetNewName();
            AddSettings(newItem, SettingsChange.Created);
            return newItem;
        }

        /// <summary>
        /// Get a new Untitlted name when required.
        /// </summary>
        private string GetNewName()
        {
            // check to see if it exists already.
            string newFilename = "Untitled";
            bool success = false;
            int num = 1;
            // Tries 'Untitled', then 'Untitled 1', 'Untitled 2' and so on, comparing against each
            // open Description without its extension. For example, with 'Untitled' and 'Untitled
            // 1' open, the loop moves to 'Untitled 1', then 'Untitled 2', and returns that.
            while (!success)
            {
                bool exists = false;
                foreach (ISMCSettings its in openSettings)
                {
                    if (newFilename == Path.GetFileNameWithoutExtension(its.Description)) exists = true;
                }
                if (exists)
                {
                    newFilename = string.Format(CultureInfo.InvariantCulture, "Untitled {0}", num);
                    num++;
                }
                else
                {
                    success = true;
                }
            }
            return newFilename;
        }

        public void OpenSearch()
        {
            // The repository is rebuilt only when none exists yet or the configured search folder
            // has changed; otherwise the earlier one is reused.
            if (folderRepository == null || folderRepository.Id != programSettings.SearchFolder)
            {
                folderRepository = new FolderSearch(programSettings.SearchFolder);
            }
            // get back list of settings to open.
            List<int> IDsRequested = (List<int>)folderRepository.ShowOpenSettings();

            if (IDsRequested.Count > 0)
            {
                foreach (int id in IDsRequested)
                {
                    ISMCSettings newItem = folderRepository.GetSettingsForRepoID(id);
                    // Requests already open by file location raise AlreadyOpen instead of adding a
                    // duplicate tab.
                    ISMCSettings alreadyOpen = SettingsAreOpen(newItem.FileLocation);
                    if (alreadyOpen == null)
                    {
                        AddSettings(newItem, SettingsChange.Loaded);
                    }
                    else
                    {
                        OnOpenSettingsChanged(new SettingsEventArgs(alreadyOpen, SettingsChange.AlreadyOpen));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first open document with exactly this file location, or null; the comparison
        /// is an ordinal string match with no path normalising.
        /// </summary>
        private ISMCSettings SettingsAreOpen(string FileLocation)
        {
            foreach (ISMCSettings its in openSettings)
            {
                if (its.FileLocation == FileLocation)
                {
                    return its;
                }
            }
            return null;
        }

        public void FileOpen(string Filename)
        {
            OpenFile(Filename);
        }

        public void ShowOpenFile()
        {
            ShowOpenFileDialog();
        }

        /// <summary>
        /// Multiple files can be chosen; the dialog starts in the configuration folder only when
        /// that folder exists.
        /// </summary>
        private void ShowOpenFileDialog()
        {
            OpenFileDialog odf = new OpenFileDialog();
            odf.Multiselect = true;
            odf.Filter = "smc files (*.smc)|*.smc|smcz files (*.smcz)|*.smcz";
            if (Directory.Exists(programSettings.ConfigrationFolder)) odf.InitialDirectory = programSettings.ConfigrationFolder;
            odf.Title = "Select a SMC file";
            odf.FileOk += new System.ComponentModel.CancelEventHandler(odf_FileOk);
            odf.ShowDialog();
        }

        /// <summary>
        /// Each selected file goes through OpenFile, so the open limit, duplicate checks and the
        /// invalid-file message apply to each one in turn.
        /// </summary>
        void odf_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog ofd = (OpenFileDialog)sender;
            foreach (string fn in ofd.FileNames)
            {
                OpenFile(fn);
            }

        }

        #endregion public file

        #region SAVE

        /// <summary>
        /// Save overwrites the document's existing file; if that file does not exist yet,
        /// saveSettings falls back to Save As.
        /// </summary>
        public void SettingsSave(ISMCSettings settings)
        {
            saveSettings(false, settings);
        }

        public void SettingsSaveAs(ISMCSettings settings)
        {
            saveSettings(true, settings);
        }

        /// <summary>
        /// Returns true only when the file was written. A missing file forces the name dialog, and
        /// cancelling that dialog returns false.
        /// </summary>
        private bool saveSettings(bool newNameRequired, ISMCSettings EditSettings)
        {
            string newFileName = EditSettings.FileLocation;
            bool process = false;

            // is new so cannot exist yet
            if (!File.Exists(newFileName))
            {
                newNameRequired = true;
                process = false;
            }
            else
            {
                process = true;
            }

            if (newNameRequired)
            {
                string suggFilename = string.Empty;
                suggFilename = EditSettings.SuggestedFilename;

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = suggFilename;
                sfd.DefaultExt = "smc";
                sfd.Filter = "SMC file (*.smc, *.smcz)|*.smc;*.smcz";
                // OverwritePrompt is set again below; the later value, true, is the one the dialog
                // uses.
                sfd.OverwritePrompt = false;
                sfd.AddExtension = true;
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;

                if (Directory.Exists(programSettings.ConfigrationFolder))
                {
                    sfd.InitialDirectory = programSettings.ConfigrationFolder;
                }
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    newFileName = sfd.FileName;
                    process = true;
                }
                else
                {
                    process = false;
                }
            }

            if (process)
            {
                // check file is not already open.
                bool settingsAlreadyOpen = false;

                // The document being saved is left out of this check, so saving over its own file
                // is allowed.
                foreach (ISMCSettings its in openSettings)
                {
                    if (its != EditSettings && its.FileLocation == newFileName)
                    {
                        settingsAlreadyOpen = true;
                    }
                }

                if (settingsAlreadyOpen)
                {
                    process = false;
                    MessageBox.Show(String.Format(CultureInfo.InvariantCulture, "The file {0} is already open.", newFileName),
                     "File Already Open", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // write to file
            bool suceeded = false;
            // Written through the zip-aware file access used by OpenFile, then logged, and views
            // are told the document was saved.
            if (process)
            {
                ISMCFileAccess fileAcc = new SMCFileAccessWithZip();
                fileAcc.WriteToLocation(EditSettings, newFileName);
                ErrorLogging.Write("Saved {0}", newFileName);
                OnOpenSettingsChanged(new SettingsEventArgs(EditSettings, SettingsChange.Saved));
                suceeded = true;
            }

            return suceeded;
        }

        #endregion save

        #region export

        public void ExportSettingsToExcel(ISMCSettings settings)
        {
            ExportSettings(settings, ExportType.Excel);
        }

        public void ExportSelectedSettingsToHtml(ISMCSettings settings)
        {
            ExportSettings(settings, ExportType.Html);
        }

        private string ExcelExportFileLocation(ISMCSettings tmp)
        {
            return ExportFileLocation(tmp, "xls");
        }

        private string HtmlExportFileLocation(ISMCSettings tmp)
        {
            return ExportFileLocation(tmp, "html");
        }

        /// <summary>
        /// Builds the default path as the exports folder, a separator, a base name and '.' plus
        /// ext. A document whose file exists uses its Description without extension, so 'Door.smc'
        /// exporting html gives 'Door.html' in the exports folder; otherwise SuggestedFilename is
        /// used. The dialog appears only when no default could be built, and an empty string is
        /// returned if it is cancelled.
        /// </summary>
        private string ExportFileLocation(ISMCSettings tmp, string ext)
        {
            string defaultExportLocation = string.Empty;
            string exportFolder = programSettings.ExportsFolder;

            if (Directory.Exists(exportFolder))
            {
                if (File.Exists(tmp.FileLocation))
                {
                    defaultExportLocation = exportFolder + System.IO.Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(tmp.Description) +
                                    String.Format(CultureInfo.InvariantCulture, ".{0}", ext);
                }
                else
                {
                    string suggFilename = tmp.SuggestedFilename;
                    if (!String.IsNullOrEmpty(suggFilename))
                    {
                        defaultExportLocation = exportFolder + System.IO.Path.DirectorySeparatorChar + suggFilename +
                                                    String.Format(CultureInfo.InvariantCulture, ".{0}", ext);
                    }
                }
            }
            if (defaultExportLocation == string.Empty)
            {
                // Reached only with an empty default, so the dialog opens with no file name filled
                // in.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = defaultExportLocation;
                sfd.DefaultExt = ext;
                sfd.Filter = String.Format(CultureInfo.InvariantCulture, "{0} file (*.{0})|*.{0}", ext);
                sfd.OverwritePrompt = false;
                sfd.AddExtension = true;
                sfd.RestoreDirectory = true;
                if (Directory.Exists(programSettings.ExportsFolder))
                {
                    sfd.InitialDirectory = programSettings.ExportsFolder;
                }
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    defaultExportLocation = sfd.FileName;
                }
                else
                {
                    defaultExportLocation = string.Empty;
                }
            }
            return defaultExportLocation;
        }

        /// <summary>
        /// For the Html type it asks HtmlExportFileLocation for a path, writes the export there,
        /// then opens the file. An empty path, from a cancelled dialog, exports nothing.
        /// </summary>
        private void ExportSettings(ISMCSettings sets, ExportType etype)
        {
            string fn = string.Empty;

            bool success = false;

            if (etype == ExportType.Html | success)
            {
                string file = HtmlExportFileLocation(sets);
                if (!string.IsNullOrEmpty(file))
                {
                    Export.HtmlExport exHtml = new HtmlExport(sets, file);
                    exHtml.Export();
                    // A failure to open the page (no program for .html) is logged, and the export
                    // file itself is kept.
                    SystemRun.SafeStart(file);
                }
            }
        }

        #endregion export

        // remove a smc file and related tab from the program
        // not delete ... close.
        public void SettingsClose(ISMCSettings settingsToClose)
        {
            // The tab of a connected controller cannot be closed; the user is told to disconnect
            // first and nothing changes.
            if (settingsToClose == doorCont.SmcSettings && asp.Status == CommsStatus.Connected)
            {
                DialogResult result = MessageBox.Show(String.Format(CultureInfo.InvariantCulture, "Disconnect SMC before closing this tab {0}", settingsToClose.Description),
                  "SMCView", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The controller is given blank settings when its document's tab is being closed.
            if (settingsToClose == doorCont.SmcSettings)
            {
                doorCont.SmcSettings = new SMCSettings();
            }

            bool closeSettings = false;
            if (settingsToClose.isSaved)
            {
                closeSettings = true;
            }
            else
            {
                // Yes or No only; answering Yes keeps the tab open if the save fails or its dialog
                // is cancelled.
                DialogResult result = MessageBox.Show(String.Format(CultureInfo.InvariantCulture, "Do you want to save the changes to {0}?", settingsToClose.Description),
                  "SMCView", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No) closeSettings = true;

                if (result == DialogResult.Yes)
                {
                    // resave
                    if (saveSettings(false, settingsToClose))
                    {
                        closeSettings = true;
                    }
                }
            }

            if (closeSettings)
            {
                RemoveSettings(settingsToClose);
            }
        }

        public void SettingsReload(ISMCSettings settings)
        {
            // Reads with the same zip-aware access as OpenFile, and copies the configuration into
            // the existing object so views keep their reference.
            ISMCFileAccess fileAc = new SMCFileAccessWithZip();
            ISMCSettings tempSettings = new SMCSettings();
            fileAc.ReadFromLocation(tempSettings, settings.FileLocation);

            settings.UpdateConfigurationWithSettings(tempSettings, UpdateReason.CopiedFrom);
        }

        public void SettingsExport(ISMCSettings settings, ExportType type)
        {
            ExportSettings(settings, type);
        }

        /// <summary>
        /// Null settings are ignored. When the settings are not the controller's own, a different
        /// UID asks for confirmation, and then the chosen part is copied into the controller's
        /// settings before sending. PartialSettings.All starts a Defaults transfer.
        /// </summary>
        public void SettingsUpload(ISMCSettings settings, PartialSettings part)
        {
            if (settings == null) return;

            if (settings != doorCont.SmcSettings)
            {
                // only prompt is different than connected SMC
                SMCUniqueID devid = settings.uid;
                SMCUniqueID connectedSMC = doorCont.SmcSettings.uid;
                if (!devid.Equals(connectedSMC))
                {
                    string text = string.Format(CultureInfo.InvariantCulture, "Do you wish to upload settings for {0}, to {1}?", devid, connectedSMC);
                    string title = "Upload settings";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(text, title, buttons);
                    if (result != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }

                // Copies into the controller's own settings object, so the transfer below sends
                // the copied values.
                CopySettingsToSettings(settings, doorCont.SmcSettings, part);
            }

            switch (part)
            {
                case PartialSettings.All:
                    doorCont.StartBundleTransfer(TransferType.Defaults);
                    break;
                case PartialSettings.InstallInformation:
                    doorCont.StartBundleTransfer(TransferType.InstallInformation);
                    break;
                case PartialSettings.Configuration:
                    doorCont.StartBundleTransfer(TransferType.Configuration);
                    break;
                case PartialSettings.Movement:
                    doorCont.SendCascadeMvmt();
                    doorCont.SendCascadeCtrl();
                    break;
                case PartialSettings.InputConfiguration:
                    doorCont.StartBundleTransfer(TransferType.Inputs);
                    break;
                case PartialSettings.OutputConfiguration:
                    doorCont.StartBundleTransfer(TransferType.Outputs);
                    break;
            }
        }

        /// <summary>
        /// Creates a template settings object and selects on the requested part of the settings.
        /// </summary>
        public void MakeTemplate(ISMCSettings SelectedSettings, PartialSettings logic)
        {
            ISMCSettings tempSettings = new SMCSettingsTemplate();
            switch (logic)
            {
                case PartialSettings.All:
                    // complete SMC settings all settings flat.
                    break;
                case PartialSettings.InstallInformation:
                    // just the install panel - mainly helptext.
                    break;
                case PartialSettings.Configuration:
                    // just configuration page.
                    break;
                case PartialSettings.Movement:
                    // just start and stop values. maybe extra speed only.
                    break;
                case PartialSettings.InputConfiguration:
                    // just the Inputs pages.
                    break;
                case PartialSettings.OutputConfiguration:
                    // just the Output pages.
                    break;
            }
        }

        // upload settings read only.
        public void SettingsDownload(TransferType val)
        {
            if (!doorCont.BundleTransferInProgress)
            {
                doorCont.StartBundleTransfer(val);
            }
        }

        /// <summary>
        /// Same guard as SettingsDownload: a running transfer drops this request.
        /// </summary>
        public void SettingsFaults()
        {
            if (!doorCont.BundleTransferInProgress)
            {
                doorCont.StartBundleTransfer(TransferType.Faults);
            }
        }

        /// <summary>
        /// SettingsNew adds the empty Untitled document to the open list first, then the chosen
        /// part is copied into it.
        /// </summary>
        public void CopyToNewSettings(ISMCSettings settings, PartialSettings part)
        {
            ISMCSettings newSettings = SettingsNew();
            CopySettingsToSettings(settings, newSettings, part);
        }

        /// <summary>
        /// All copies both configuration and install notes; InstallInformation and Configuration
        /// copy one each. Movement, input and output parts match no case and leave dest unchanged.
        /// </summary>
        private void CopySettingsToSettings(ISMCSettings src, ISMCSettings dest, PartialSettings part)
        {

            switch (part)
            {
                case PartialSettings.All:
                    dest.UpdateConfigurationWithSettings(src, UpdateReason.CopiedFrom);
                    dest.UpdateInstallNotes(src, UpdateReason.CopiedFrom);
                    break;
                case PartialSettings.InstallInformation:
                    dest.UpdateInstallNotes(src, UpdateReason.CopiedFrom);
                    break;
                case PartialSettings.Configuration:
                    dest.UpdateConfigurationWithSettings(src, UpdateReason.CopiedFrom);
                    break;
            }
        }

        /// <summary>
        /// Each read returns a new instance.
        /// </summary>
        public SmcSupportFiles SupportFiles
        {
            get
            {
                return new SmcSupportFiles();
            }
        }

        #region event

        public event System.EventHandler<System.EventArgs> RegistrationChanged;

        protected virtual void OnRegistrationChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = RegistrationChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion event

        #region IMainCont Members

        /// <summary>
        /// Exposes the live list itself, not a copy.
        /// </summary>
        public IList<ISMCSettings> OpenSettings
        {
            get { return openSettings; }
        }

        public ISMCSettings ConnectedSettings
        {
            get { return connectedSettings; }
        }

        public Sydeza.SelvoVel.DoorController.DoorControl Controller
        {
            get { return doorCont; }
        }

        public Sydeza.SelvoVel.Communication.ICommunicate Communicator
        {
            get { return asp; }
        }

        public Sydeza.SmcView.ChildViews.ShowChildForms ChildForms
        {
            get { return childForms; }
        }

        public ISmcViewSettings ProgramSettings
        {
            get { return programSettings; }
        }

        /// <summary>
        /// get smc documents for exporting
        /// </summary>
        public SmcDocuments Documents
        {
            // A new instance is created on every read.
            get
            {
                return new SmcDocuments();
            }
        }

        public void ActivateActionOne(CodeActionOne code, bool act)
        {
            doorCont.ActionOneFunction(code, act);
        }
        public void ActivateActionZero(CodeActionZero code)
        {
            doorCont.ActionZeroFunction(code);
        }

        public void ActivateAction(Code3InputFunction code, bool act)
        {
            doorCont.ActionInputFunction(code, act);
        }

        /// <summary>
        /// The enum's numeric value is used directly as the poll period in milliseconds.
        /// </summary>
        public void SetStatusSpeed(StatusSpeed statusSpeed)
        {
            doorCont.AutoStatusPollTimeMilliSeconds = (int)statusSpeed;
        }

        /// <summary>
        /// Tells the child forms which controller UID the user is viewing; a null selection is
        /// ignored.
        /// </summary>
        public void SelectedSettings(ISMCSettings iSMCSettings)
        {
            if (iSMCSettings != null)
            {
                childForms.LookingAt(iSMCSettings.uid);
            }
        }
        #endregion
    }

}
