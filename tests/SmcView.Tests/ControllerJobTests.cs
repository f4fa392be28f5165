/*
 * Drives MainCont against a Simulator listening on a local port, then checks what reaches the
 * simulator and what comes back. The constructor keeps the user's option values and points the
 * options at the simulator and a fresh temp folder. Dispose closes MainCont's comms and
 * controller, then restores and saves the options, disposes the simulator and deletes the folder.
 * Start records bundle starts, the latest finished bundle and each successfully sent packet.
 * Transfer runs an action and asserts that the next finished bundle has the expected type and
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView;
using Sydeza.SmcView.ChildViews;
using Sydeza.SmcView.SettingViews;
using Xunit;

namespace SmcView.Tests
{
    /// <summary>
    /// The controller jobs through MainCont, joined to the simulator as Tools > Options joins it:
    /// device type Socket and the socket setting "127.0.0.1,PORT".
    /// </summary>
    public class ControllerJobTests : IDisposable
    {
        readonly Simulator sim = new Simulator();
        readonly SmcViewSettings options = new SmcViewSettings();
        /// <summary>
        /// These four hold the user's values as found, so Dispose can write them back after the
        /// test has overwritten them.
        /// </summary>
        readonly int deviceType;
        readonly string socket, backup;
        readonly bool noDownload, useFind;
        /// <summary>
        /// The folder is created when the field is initialised, unique to each test instance. It
        /// serves as the backup folder and holds unit.smc, and Dispose deletes it with everything
        /// in it.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        /// <summary>
        /// Both lists are filled by the handlers in Start and read by the tests, and both sides
        /// lock them.
        /// </summary>
        readonly List<Packet> acked = new List<Packet>();
        readonly List<TransferType> begun = new List<TransferType>();
        MainCont main;
        /// <summary>
        /// Volatile, so a wait loop reading it sees the value the event handler writes, whatever
        /// thread raises the event.
        /// </summary>
        volatile TransferBundleEventArgs ended;

        public ControllerJobTests()
        {
            options.CheckFolders();
            deviceType = options.DeviceType;
            socket = options.SocketSettings;
            backup = options.BackupConfigFolder;
            noDownload = options.NoForcedConnectDownload;
            useFind = options.UseFindSettings;
            options.DeviceType = 2;
            options.SocketSettings = "127.0.0.1," + sim.Port;
            options.BackupConfigFolder = folder;
            options.NoForcedConnectDownload = false;
            options.UseFindSettings = false;
        }

        public void Dispose()
        {
            // main is still null when a test never calls Start, as the closed-window test does;
            // that test cleans up its own MainCont.
            if (main != null)
            {
                main.Communicator.Close();
                main.Controller.Dispose();
            }
            options.DeviceType = deviceType;
            options.SocketSettings = socket;
            options.BackupConfigFolder = backup;
            options.NoForcedConnectDownload = noDownload;
            options.UseFindSettings = useFind;
            // Save writes the restored values back. The simulator is disposed only after
            // MainCont's link to it has been closed.
            options.Save();
            sim.Dispose();
            Directory.Delete(folder, true);
        }

        void Start(params string[] args)
        {
            main = new MainCont(args);
            // The handlers are attached only after the constructor returns, so an event raised
            // inside the constructor itself is not recorded.
            main.PacketBundleTransfer += (s, e) =>
            {
                // Begin adds to begun. Every other progress except Progress, such as Success or
                // Canceled, replaces ended, so ended holds the latest finished bundle.
                if (e.BundleProgress == TransferProgress.Begin) lock (begun) begun.Add(e.BundleType);
                else if (e.BundleProgress != TransferProgress.Progress) ended = e;
            };
            main.PacketSent += (s, e) =>
            {
                // Only successful sends are kept, so a packet in acked was both sent and answered.
                if (e.Status == PacketSentStatus.Success) lock (acked) acked.Add(e.SentPacket);
            };
        }

        void Transfer(TransferType type, Action start)
        {
            // Clearing ended first keeps a result left over from an earlier bundle from satisfying
            // the wait.
            ended = null;
            start();
            Ui.WaitFor(() => ended != null);
            Assert.Equal(type, ended.BundleType);
            Assert.Equal(TransferProgress.Success, ended.BundleProgress);
        }

        /// <summary>A saved file for the simulated unit, holding what was downloaded at setup count counter.</summary>
        string UnitFile(string customer, int counter)
        {
            var unit = new SMCSettings();
            // The UniqueID matches the simulator's, so on connecting the file counts as the unit's
            // own. The counter is the setup count it was last downloaded at.
            unit.setValue(KeyName.UniqueID, new Metadata<string>(Simulator.UniqueID), UpdateReason.Gui);
            unit.SetInstallInformation(InstallInformation.CustomerName, customer, UpdateReason.Gui);
            unit.setValue(KeyName.SetupPacketCounterDownload, new Metadata<int>(counter), UpdateReason.Gui);
            // The name is fixed, so a second call in the same test would overwrite the first file.
            var file = Path.Combine(folder, "unit.smc");
            new SMCFileAccessWithZip().WriteToLocation(unit, file);
            return file;
        }

        /// <summary>
        /// The value must be a string, or the cast throws; Trim removes any padding around the
        /// stored text.
        /// </summary>
        static string Text(ISMCSettings settings, string key) => ((string)settings.getValue(key).Data).Trim();

        [Fact]
        public void ConnectingDownloadsIntoTheUnitsOpenTabAndBacksItUp()
        {
            Ui.Run(() =>
            {
                // With counter -1, against the simulator's starting count of 0, the file counts as
                // out of date, so connecting downloads everything into it.
                var file = UnitFile("Old Name", -1);
                Transfer(TransferType.All, () => Start(file));
                var tab = Assert.Single(main.OpenSettings);
                Assert.Same(tab, main.ConnectedSettings);
                Assert.Equal(file, tab.FileLocation);
                // The customer name now comes from the simulator and replaces the "Old Name" saved
                // in the file.
                Assert.Equal("Harbour View Hotel", tab.GetInstallInformation(InstallInformation.CustomerName));
                Assert.Equal("Disable Sensors", Text(tab, "input2Name"));
                var faults = tab.FaultRecords.ToList();
                Assert.Equal(new[] { Code1FaultStatus.FailedClose, Code1FaultStatus.ForceApplied, Code1FaultStatus.OverTemp },
                    faults.Select(f => f.FaultCode).ToArray());
                Assert.Equal(new byte[] { 19, 21, 24 }, faults.Select(f => f.AmbTemp));
                // The last fault record must be dated about two days and 17 minutes before now,
                // within one minute either way.
                Assert.InRange((faults[2].DateTime - DateTime.Now.AddDays(-2).AddMinutes(-17)).TotalMinutes, -1, 1);
                // The backup name starts with the UniqueID and a space, and only one such file may
                // exist after one download.
                Assert.Single(Directory.GetFiles(folder, Simulator.UniqueID + " *.smc"));
            });
        }

        [Fact]
        public void AnUnchangedUnitIsNotDownloadedOnConnect()
        {
            Ui.Run(() =>
            {
                // The simulator starts with setup count 0, the count the file was downloaded at.
                Start(UnitFile("Old Name", 0));
                Ui.WaitFor(() => main.ConnectedSettings != null);
                // After the connection there is a pause of 1.5 seconds, so that a download that
                // was about to start would have been recorded in begun before the check.
                Thread.Sleep(1500);
                lock (begun) Assert.DoesNotContain(TransferType.All, begun);
                Assert.Equal("Old Name", main.ConnectedSettings.GetInstallInformation(InstallInformation.CustomerName));
            });
        }

        [Fact]
        public void UploadsChangeTheController()
        {
            Ui.Run(() =>
            {
                // Started with no file, the connection opens a tab filled from the simulator, and
                // that tab is used for the uploads.
                Transfer(TransferType.All, () => Start());
                var tab = main.ConnectedSettings;
                tab.setValue("input3Name", new Metadata<string>("Card Reader"), UpdateReason.Gui);
                tab.SetInstallInformation(InstallInformation.CustomerName, "Test Customer", UpdateReason.Gui);
                Transfer(TransferType.Defaults, () => main.SettingsUpload(tab, PartialSettings.All));
                // Movement goes as two packets outside a bundle.
                tab.setValue("CasMvtOpenSpeed", new Metadata<ushort>(3500), UpdateReason.Gui);
                main.SettingsUpload(tab, PartialSettings.Movement);
                // Movement has no bundle, so the wait is on the acknowledged packet instead of on
                // ended.
                Ui.WaitFor(() => { lock (acked) return acked.Any(p => p.Header == 0xFA && p.Command == 0xA7); });

                // The local values are changed after the uploads. The download must then bring
                // back the uploaded values, which shows that they reached the simulator.
                tab.setValue("input3Name", new Metadata<string>("Changed Here"), UpdateReason.Gui);
                tab.SetInstallInformation(InstallInformation.CustomerName, "Changed Here", UpdateReason.Gui);
                tab.setValue("CasMvtOpenSpeed", new Metadata<ushort>(1), UpdateReason.Gui);
                // The DoorAndControl download is reported with bundle type All, the type Transfer
                // asserts.
                Transfer(TransferType.All, () => main.SettingsDownload(TransferType.DoorAndControl));
                Assert.Equal("Card Reader", Text(tab, "input3Name"));
                Assert.Equal("Test Customer", tab.GetInstallInformation(InstallInformation.CustomerName));
                Assert.Equal((ushort)3500, tab.getValue("CasMvtOpenSpeed").Data);
            });
        }

        [Fact]
        public void ActionsFromTheToolbarsAndButtonsAreAcked()
        {
            Ui.Run(() =>
            {
                Transfer(TransferType.All, () => Start());
                main.ActivateAction(Code3InputFunction.Hold, true);
                main.ActivateAction(Code3InputFunction.Hold, false);
                main.ActivateActionOne(CodeActionOne.Learn, true);
                main.ActivateActionZero(CodeActionZero.ResetFaultRecords);
                // Header 0xF9 picks out the action packets from everything acked since Start. Four
                // are expected in the order sent, and Hold on and off share one command.
                Func<byte[]> actions = () => { lock (acked) return acked.Where(p => p.Header == 0xF9).Select(p => p.Command).ToArray(); };
                Ui.WaitFor(() => actions().Length == 4);
                Assert.Equal(new byte[] { 0xB1, 0xB1, 0xA2, 0xE2 }, actions());
            });
        }

        [Fact]
        public void InterSmcStateSetIsReportedBack()
        {
            Ui.Run(() =>
            {
                Transfer(TransferType.All, () => Start());
                InterSMCEventArgs report = null;
                main.Controller.EventInterSMCRecieved += (s, e) => report = e;
                main.Controller.SendSetInterSMCAction(Code12InterSMCState.Master);
                // The state just set must come back in the reply to this request.
                main.Controller.RequestInterSMC();
                Ui.WaitFor(() => report != null);
                Assert.Equal(Code12InterSMCState.Master, report.EventData.State);
            });
        }

        [Fact]
        public void ATransferWithTheLinkDownWaitsUntilCancelled()
        {
            Ui.Run(() =>
            {
                Transfer(TransferType.All, () => Start());
                // The simulator is stopped, and the test waits until MainCont no longer reports
                // the link as connected.
                sim.Kill();
                Ui.WaitFor(() => main.Communicator.Status != Sydeza.SelvoVel.Communication.CommsStatus.Connected);
                ended = null;
                main.SettingsDownload(TransferType.DoorAndControl);
                // After one second the transfer started with the link down must still be running,
                // with no finished event.
                Thread.Sleep(1000);
                Assert.True(main.Controller.BundleTransferInProgress);
                Assert.Null(ended);
                main.CancelPresentTransfer();
                // Cancelling ends the transfer at once: the Canceled event is already set when the
                // call returns, with no wait.
                Assert.Equal(TransferProgress.Canceled, ended.BundleProgress);
                Assert.False(main.Controller.BundleTransferInProgress);
            });
        }

        [Fact]
        public void ClosingWithoutRegistrationOffersNoUpload()
        {
            Ui.Run(() =>
            {
                // The test relies on the stored options being unregistered.
                Assert.False(options.Registerd);
                Transfer(TransferType.All, () => Start());
                main.ConnectedSettings.setValue("input3Name", new Metadata<string>("Not Sent"), UpdateReason.Gui);
                // Every message box shown is noted and answered No (the save question comes next).
                var titles = new List<string>();
                // A Forms timer ticks on the UI thread while ViewClosing blocks in a modal box.
                // Each tick finds open message boxes by type name, notes each title and answers
                // No.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        titles.Add(box.Text);
                        box.DialogResult = DialogResult.No;
                    }
                };
                timer.Start();
                main.ViewClosing(new FormClosingEventArgs(CloseReason.UserClosing, false));
                timer.Stop();
                // Without registration no box may offer the upload, and closing must start no
                // transfer.
                Assert.DoesNotContain("Upload Settings to SMC", titles);
                Assert.False(main.Controller.BundleTransferInProgress);
            });
        }

        /// <summary>Raises the status event from the comms side, as a status reply does.</summary>
        class StatusDoor : DoorControl
        {
            /// <summary>
            /// This exposes the protected raise method, so the test can fire the status event
            /// itself.
            /// </summary>
            public void Status() => OnSMCStatusUpdated(EventArgs.Empty);
        }

        /// <summary>Raises MainCont's packet-sent and comms status events, as the controller relays them.</summary>
        class RelayingMainCont : MainCont
        {
            public RelayingMainCont() : base(new string[0]) { }
            public void Relay()
            {
                OnPacketSent(new PacketSentEventArgs(PacketSentStatus.Success, null));
                OnRaiseCommsEvent(new Sydeza.SelvoVel.Communication.CommsEventArgs(Sydeza.SelvoVel.Communication.CommsStatus.Connected));
            }
        }

        [Fact]
        public void ClosedWindowsHearNoMoreFromTheController()
        {
            Ui.Run(() =>
            {
                // A snapshot of the open MainViews is taken before the RelayingMainCont is built.
                // The new window is then the only one Except leaves, and closing it leaves relay
                // alive without its view.
                var shown = Application.OpenForms.OfType<MainView>().ToList();
                var relay = new RelayingMainCont();
                Application.OpenForms.OfType<MainView>().Except(shown).Single().Close();
                var door = new StatusDoor();
                // Three windows end in different ways: the motion form is closed, the clock is
                // disposed after Show, and the inputs page is disposed without closing.
                var motion = new FormCont(door, null, folder);
                motion.Show();
                motion.Close();
                // The clock window's handle is gone while it still listens, as when a status
                // arrives during its close.
                var clock = new FormSetupRTC(door);
                clock.Show();
                clock.Dispose();
                // A settings page goes with its tab or window without being closed.
                var settings = new SMCSettings();
                var page = new FormSetupInputs(settings);
                page.Show();
                page.Dispose();
                Exception error = null;
                // The events are raised from a separate thread, as replies from the comms side
                // would be. Any exception from a window that still reacts is caught and fails the
                // assertion below.
                var comms = new Thread(() =>
                {
                    try
                    {
                        relay.Relay();
                        door.Status();
                        settings.setValue("input3Name", new Metadata<string>("Card Reader"), UpdateReason.Gui);
                    }
                    catch (Exception ex) { error = ex; }
                });
                comms.Start();
                comms.Join();
                Assert.Null(error);
                // main stays null in this test, so Dispose does not clean up and this test does
                // its own.
                door.Dispose();
                relay.Communicator.Close();
                relay.Controller.Dispose();
            });
        }
    }
}
