/*
 * Runs the controller jobs against a separate simulator process through a real DoorControl and
 * communicator. xUnit makes a new instance of the class for each test and disposes it afterwards,
 * so each test gets its own simulator on a free loopback port and a fresh DoorControl. The
 * constructor turns DoorControl's events into fields: acknowledged packets, status and failure
 * counts, a received-id flag, the changed id and the bundle's end. The helpers connect, read
 * settings values, count acknowledgements and wait on those fields. The event handlers write these
 * fields and the test thread reads them, so the writes go through a lock or Interlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Xunit;

namespace SmcView.Tests
{
    /// <summary>
    /// The controller jobs against the simulator, through DoorControl and a communicator joined as
    /// MainCont joins them.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Simulator's constructor starts the process on port 0 and reads back the port it was
        /// given; Dispose kills the process.
        /// </summary>
        readonly Simulator sim = new Simulator();
        readonly DoorControl dc = new DoorControl();
        /// <summary>
        /// Holds only packets reported with PacketSentStatus.Success; every access locks the list
        /// itself.
        /// </summary>
        readonly List<Packet> acked = new List<Packet>();
        /// <summary>
        /// These are raised with Interlocked in the handlers; tests take a snapshot before an
        /// action and then wait for the count to pass it.
        /// </summary>
        int statusCount, failures;
        bool uidReceived;
        SMCUniqueID changedUid;
        /// <summary>
        /// Stays null until a bundle reports Success or Failed; Transfer clears it before each
        /// start.
        /// </summary>
        TransferProgress? bundleEnd;

        /// <summary>
        /// The handlers are attached before any test assigns dc.comms, so no event from the first
        /// connect is missed.
        /// </summary>
        public DeviceTests()
        {
            dc.SMCUIDChanged += (s, e) => changedUid = e.Uid;
            dc.UniqueIdReceived += (s, e) => uidReceived = true;
            dc.EventSMCStatusUpdated += (s, e) => Interlocked.Increment(ref statusCount);
            // Only the Success and Failure statuses are recorded; other PacketSentStatus values
            // are ignored.
            dc.PacketSent += (s, e) =>
            {
                if (e.Status == PacketSentStatus.Success)
                {
                    lock (acked) acked.Add(e.SentPacket);
                }
                if (e.Status == PacketSentStatus.Failure)
                {
                    Interlocked.Increment(ref failures);
                }
            };
            dc.PacketBundleTransfer += (s, e) =>
            {
                // Intermediate progress values are skipped, so bundleEnd only ever holds a final
                // result.
                if (e.BundleProgress == TransferProgress.Success || e.BundleProgress == TransferProgress.Failed)
                {
                    bundleEnd = e.BundleProgress;
                }
            };
        }

        /// <summary>
        /// The link is closed before the DoorControl and the simulator are disposed; tests that
        /// never connect leave comms null, so the close is skipped.
        /// </summary>
        public void Dispose()
        {
            if (dc.comms != null)
            {
                dc.comms.Close();
            }
            dc.Dispose();
            sim.Dispose();
        }

        SocketCommunicator Socket()
        {
            var sc = new SocketCommunicator();
            // The constructor names another address: replace it before the first connect attempt.
            sc.SocketSettings = "127.0.0.1," + sim.Port;
            sc.PingConnected = true;
            return sc;
        }

        /// <summary>
        /// Assigning dc.comms joins the link to DoorControl; the wait condition needs both a
        /// Connected link and a UniqueIdReceived event.
        /// </summary>
        void Connect(ICommunicate link)
        {
            dc.comms = link;
            Ui.WaitFor(() => link.Status == CommsStatus.Connected && uidReceived, 10);
        }

        object V(string key)
        {
            return dc.SmcSettings.getValue(key).Data;
        }

        /// <summary>
        /// Convert.ToInt64 lets values stored as any numeric type be compared with long literals.
        /// </summary>
        long N(string key)
        {
            return Convert.ToInt64(V(key));
        }

        /// <summary>
        /// For example, the fault reset is counted as header 0xF9 with the ResetFaultRecords code
        /// as its command byte.
        /// </summary>
        int Acked(byte header, byte command)
        {
            lock (acked) return acked.Count(p => p.Header == header && p.Command == command);
        }

        TransferProgress? Transfer(TransferType type)
        {
            bundleEnd = null;
            dc.StartBundleTransfer(type);
            Ui.WaitFor(() => bundleEnd != null, 10);
            return bundleEnd;
        }

        /// <summary>
        /// The count taken before the request makes the wait end only on a status that arrives
        /// after it.
        /// </summary>
        void RequestStatus()
        {
            int before = statusCount;
            dc.RequestStatus();
            Ui.WaitFor(() => statusCount > before, 5);
        }

        /// <summary>
        /// Expects the simulated unit's figures: 3 faults, door size 1000 and motor voltage 610,
        /// with its clock within 5 seconds of this machine's.
        /// </summary>
        void AssertConnectsWithIdAndStatus(ICommunicate link)
        {
            Connect(link);
            Assert.Equal(Simulator.UniqueID, changedUid?.ToString());
            Assert.Equal(Simulator.UniqueID, V("UniqueID"));
            RequestStatus();
            Assert.Equal(3, N("TotalNumberOfFaults"));
            Assert.Equal(1000, N("DoorSize"));
            Assert.Equal(610, N("StatusMotorVoltage"));
            Assert.InRange(((DateTime)V("StatusRTCDateTime") - DateTime.Now).TotalSeconds, -5, 5);
        }

        [Fact]
        public void SocketConnectsAndGetsIdAndStatus()
        {
            var sc = Socket();
            var states = new List<CommsStatus>();
            // Records the link's own status events; the first two must be Searching and then
            // Connected.
            sc.RaiseCommsEvent += (s, e) =>
            {
                lock (states) states.Add(e.Status);
            };
            AssertConnectsWithIdAndStatus(sc);
            lock (states) Assert.Equal(new[] { CommsStatus.Searching, CommsStatus.Connected }, states.Take(2).ToArray());
        }

        [Fact]
        public void ResetFaultsAndSetClockAreAckedAndShowInStatus()
        {
            Connect(Socket());
            RequestStatus();
            Assert.Equal(3, N("TotalNumberOfFaults"));

            dc.ActionZeroFunction(CodeActionZero.ResetFaultRecords);
            Ui.WaitFor(() => Acked(0xF9, (byte)CodeActionZero.ResetFaultRecords) == 1, 5);
            RequestStatus();
            Assert.Equal(0, N("TotalNumberOfFaults"));
            // The controller has no record to answer with: after its retries the request fails once, and
            // the next packet still gets its full reply time.
            dc.RequestFault(0);
            Ui.WaitFor(() => failures > 0, 5);
            // The pause gives a repeated failure time to arrive before the count is checked.
            Thread.Sleep(1000);
            Assert.Equal(1, failures);

            // A date far from the present shows that the set took effect, not that the unit's
            // clock merely ran on.
            var set = new DateTime(2030, 1, 2, 3, 4, 5);
            dc.SetRTCToDateTime(set);
            Ui.WaitFor(() => Acked(0xFA, 0xD3) == 1, 5);
            RequestStatus();
            Assert.InRange(((DateTime)V("StatusRTCDateTime") - set).TotalSeconds, -5, 5);

            dc.SetRTCToNow();
            // Both clock sets are acknowledged as header 0xFA and command 0xD3, so the second one
            // is awaited as count 2.
            Ui.WaitFor(() => Acked(0xFA, 0xD3) == 2, 5);
            RequestStatus();
            Assert.InRange(((DateTime)V("StatusRTCDateTime") - DateTime.Now).TotalSeconds, -5, 5);
        }

        [Fact]
        public void ContinuousDataArrivesUntilStopped()
        {
            Connect(Socket());
            int records = 0;
            // Each ContTwoReceived event adds the number of records in its DataList.
            dc.ContTwoReceived += (s, e) => Interlocked.Add(ref records, e.DataList.Count);
            dc.SendTransContData(true);
            Ui.WaitFor(() => records >= 9, 5);

            dc.SendTransContData(false);
            // One second lets records already in flight arrive; after that the total must not grow
            // over the next second.
            Thread.Sleep(1000);
            int stopped = records;
            Thread.Sleep(1000);
            Assert.Equal(stopped, records);
        }

        [Fact]
        public void LinkDropsWithTheControllerAndComesBackWithIt()
        {
            var sc = Socket();
            Connect(sc);
            // The controller goes while a download runs.
            dc.StartBundleTransfer(TransferType.RequestAll);
            // More than three acknowledgements shows that the download is under way before the
            // process is killed.
            Ui.WaitFor(() => { lock (acked) return acked.Count > 3; }, 5);
            sim.Kill();
            Ui.WaitFor(() => sc.Status != CommsStatus.Connected, 5);
            // Packets keep reaching the link while the controller is away, so writes meet the
            // failed connect attempts.
            var away = DateTime.Now;
            while ((DateTime.Now - away).TotalSeconds < 2)
            {
                sc.SendPacket(new PacketSetOneValue(CodeSetupOneCmd.OpenSpeedExtra, CodeSetupOneChange.inc, 0));
                Thread.Sleep(20);
            }

            // Restart reuses the same Port, so the communicator's address stays valid without
            // changing its settings.
            sim.Restart();
            Ui.WaitFor(() => sc.Status == CommsStatus.Connected, 12);
            RequestStatus();
            Assert.Equal(TransferProgress.Success, Transfer(TransferType.RequestAll));
        }

        [Fact]
        public void FtdiListsOpensAndTalksToTheController()
        {
            // The variable carries the simulator's address; it is cleared in finally so that later
            // tests run without it.
            Environment.SetEnvironmentVariable("FTD2XX_SIM", "127.0.0.1:" + sim.Port);
            try
            {
                var ftdi = new FTDICommunicator();
                Assert.Single(ftdi.PortList);
                ftdi.PingConnected = true;
                AssertConnectsWithIdAndStatus(ftdi);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FTD2XX_SIM", null);
            }
        }
    }
}
