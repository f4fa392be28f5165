namespace Sydeza.SelvoVel.DoorController
{
    using global::CommonUtils;

    using Sydeza.SelvoVel.Communication;
    using Sydeza.SelvoVel.PacketInformation;
    using Sydeza.SelvoVel.SMCCodes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Handles the door controller in the framework dll
    /// </summary>
    /// <seealso cref="Sydeza.SelvoVel.DoorController.IDoorControl"/>
    public class DoorControl : IDoorControl, IDisposable
    {
        #region Fields

        /// <summary>
        /// The _comms.
        /// </summary>
        private ICommunicate _comms;

        /// <summary>
        /// The smc settings.
        /// </summary>
        private ISMCSettings smcSettings;

        /// <summary>
        /// The clock wrong minutes.
        /// </summary>
        private const int ClockWrongMinutes = 1;

        /// <summary>
        /// The status timer.
        /// </summary>
        private Timer statusTimer;

        /// <summary>
        /// The statuscb.
        /// </summary>
        private TimerCallback statuscb;

        /// <summary>
        /// The sent packet.
        /// </summary>
        private Packet SentPacket;

        /// <summary>
        /// The send packet timer.
        /// </summary>
        private Timer SendPacketTimer;

        /// <summary>
        /// The send packet cb.
        /// </summary>
        private TimerCallback SendPacketCB;

        /// <summary>
        /// The awesome packet auto send.
        /// </summary>
        private bool awesomePacketAutoSend = false;

        /// <summary>
        /// The status auto send.
        /// </summary>
        private bool StatusAutoSend = false;

        /// <summary>
        /// The status auto send paused.
        /// </summary>
        private bool statusAutoSendPaused = false;

        /// <summary>
        /// The auto power supply.
        /// </summary>
        private bool autoPowerSupply = false;

        /// <summary>
        /// The poll time milliseconds.
        /// </summary>
        private long pollTimeMilliseconds = 2000;

        /// <summary>
        /// The status count.
        /// </summary>
        private int statusCount = 0;

        /// <summary>
        /// The retrieve faults.
        /// </summary>
        private bool retrieveFaults = true;

        /// <summary>
        /// The bundle in transfer.
        /// </summary>
        private volatile bool bundleInTransfer = false;

        /// <summary>
        /// The bundle transfer type.
        /// </summary>
        private TransferType bundleTransferType = TransferType.None;

        /// <summary>
        /// The bundle queue.
        /// </summary>
        private Queue<Packet> bundleQueue = new Queue<Packet>();

        /// <summary>
        /// The bundle total.
        /// </summary>
        private int bundleTotal = 10;

        /// <summary>
        /// The bundle done.
        /// </summary>
        private int bundleDone = 0;

        /// <summary>
        /// The sending queue.
        /// </summary>
        private Queue<Packet> SendingQueue = new Queue<Packet>();

        /// <summary>
        /// The send packet retry count.
        /// </summary>
        private int SendPacketRetryCount = 3;

        /// <summary>
        /// The packet sending.
        /// </summary>
        private bool packetSending = false;

        /// <summary>
        /// The snedlocker.
        /// </summary>
        private object snedlocker = new object();

        /// <summary>
        /// Time of the last status packet received from the SMC.
        /// </summary>
        private DateTime timeOfLastStatus = DateTime.Now;

        /// <summary>
        /// faultCount
        /// </summary>
        private int faultCount = 0;

        #endregion Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DoorControl"/> class.
        /// </summary>
        public DoorControl()
        {
            this.SmcSettings = new SMCSettings();
            this.SmcSettings.EventSMCSettingsChanged += this.smcSettings_EventSMCSettingsChanged;
            this.SetupSendPacket();
            this.SetupRequestStatus();
        }

        #endregion Constructors and Destructors

        #region Public Events

        /// <summary>
        /// Occurs when packet sent.
        /// </summary>
        public event EventHandler<PacketSentEventArgs> PacketSent;

        /// <summary>
        /// on packet sent.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnPacketSent(PacketSentEventArgs e)
        {
            var handler = this.PacketSent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The Packet bundle transferred event.
        /// </summary>
        public event EventHandler<TransferBundleEventArgs> PacketBundleTransfer;

        /// <summary>
        /// The on transfer packets.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnTransferPackets(TransferBundleEventArgs e)
        {
            var handler = this.PacketBundleTransfer;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The SMCUIDChanged event is let the program know that the smc has a new unique id and if the user needs to be warned the memmap has changed.
        /// </summary>
        public event EventHandler<SmcUidChangedEventArgs> SMCUIDChanged;

        /// <summary>
        /// The on smcuid changed.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnSMCUIDChanged(SmcUidChangedEventArgs e)
        {
            var handler = this.SMCUIDChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when the fault count has changed.
        /// </summary>
        public event EventHandler<EventArgs> FaultCountChanged;

        /// <summary>
        /// The on fault count changed.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnFaultCountChanged(EventArgs e)
        {
            var handler = this.FaultCountChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The event raised when a packet is processed.
        /// </summary>
        private event EventHandler<PacketEventArgs> PacketProcessed;

        /// <summary>
        /// The on packet processed.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnPacketProcessed(PacketEventArgs e)
        {
            var handler = this.PacketProcessed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The event raised when the Status packet is processed.
        /// </summary>
        public event EventHandler<EventArgs> EventSMCStatusUpdated;

        /// <summary>
        /// on status updated.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnSMCStatusUpdated(EventArgs e)
        {
            var handler = this.EventSMCStatusUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when the Unique Id of the SMC is received
        /// </summary>
        public event EventHandler<EventArgs> UniqueIdReceived;

        /// <summary>
        /// on unique ID received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnUniqueIDReceived(EventArgs e)
        {
            var handler = this.UniqueIdReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when clock is wrong.
        /// </summary>
        public event EventHandler<ClockWrongEventArgs> EventSMCClockWrong;

        /// <summary>
        /// The on event smc clock wrong.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnEventSMCClockWrong(ClockWrongEventArgs e)
        {
            var handler = this.EventSMCClockWrong;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when data packet is received.
        /// </summary>
        public event EventHandler<ContPacketEvent> EventContPacketReceived;

        /// <summary>
        /// The on event cont packet received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnEventContPacketReceived(ContPacketEvent e)
        {
            var handler = this.EventContPacketReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when data two packet is received.
        /// </summary>
        public event EventHandler<ContTwoEventArgs> ContTwoReceived;

        /// <summary>
        /// The on event cont two received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnEventContTwoReceived(ContTwoEventArgs e)
        {
            var handler = this.ContTwoReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when Awesome Packet packet is received.
        /// </summary>
        public event EventHandler<AwesomeEventArgs> EventAwesomeRecieved;

        /// <summary>
        /// The on awesome received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnAwesomeReceived(AwesomeEventArgs e)
        {
            EventHandler<AwesomeEventArgs> handler = this.EventAwesomeRecieved;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when FunctionTaskDataPacket received.
        /// </summary>
        public event EventHandler<TaskDataEventArgs> TaskDataRecieved;

        /// <summary>
        /// The on task data received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnTaskDataReceived(TaskDataEventArgs e)
        {
            var handler = this.TaskDataRecieved;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when inter SMC message received.
        /// </summary>
        public event EventHandler<InterSMCEventArgs> EventInterSMCRecieved;

        /// <summary>
        /// The on inter SMC received.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected virtual void OnInterSMCReceived(InterSMCEventArgs e)
        {
            var handler = this.EventInterSMCRecieved;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Public Events

        /// <summary>
        /// Gets or sets comms.
        /// </summary>
        public ICommunicate comms
        {
            get
            {
                return _comms;
            }

            set
            {
                // The handlers are removed from the old link first, so replacing it does not
                // deliver packets twice. Setting null detaches and leaves no link.
                if (_comms != null)
                {
                    _comms.InwardPacketEvent -= this.HandlePacketEvent;
                    _comms.RaiseCommsEvent -= this.HandleCommsEvent;
                }

                _comms = value;
                if (value == null)
                {
                    return;
                }

                _comms.InwardPacketEvent += this.HandlePacketEvent;
                _comms.RaiseCommsEvent += this.HandleCommsEvent;
            }
        }

        /// <summary>
        /// Handles a packet arriving from the comms.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void HandlePacketEvent(object sender, PacketEventArgs e)
        {
            if (e.RecPacket is PacketReceivePing)
            {
                SMCUniqueID currentUid = this.SmcSettings.uid;
                SMCUniqueID receivedUid = new SMCUniqueID((string)e.RecPacket.Settings["UniqueID"].Data);
                int setupPacketCounter = -1;
                if (e.RecPacket.Settings.ContainsKey("SetupPacketCounter"))
                {
                    setupPacketCounter = (int)e.RecPacket.Settings["SetupPacketCounter"].Data;
                }

                int factoryResetState = 0;
                if (e.RecPacket.Settings.ContainsKey("FactoryResetState"))
                {
                    factoryResetState = (int)e.RecPacket.Settings["FactoryResetState"].Data;
                }

                // A different unique id means a different controller or one that was reset. The
                // UID-changed event receives whether the factory reset state is non-zero, and the
                // setup counter, which is -1 when the ping did not carry it.
                if (!currentUid.Equals(receivedUid))
                {
                    this.OnSMCUIDChanged(new SmcUidChangedEventArgs(factoryResetState != 0, receivedUid, setupPacketCounter));
                    // The stored fault count is zeroed, so the next status from the new controller
                    // raises FaultCountChanged if its count is non-zero.
                    this.faultCount = 0;
                }
                else
                {
                    // Status is only requested automatically when the ping comes from the
                    // controller that is already known.
                    this.RequestStatus();
                }
            }

            if (e.RecPacket is PacketReceivedStatus)
            {
                // If the status packet has no clock value, or the value has the wrong type,
                // smcTime stays at DateTime.MinValue. The difference is then huge, so the
                // clock-wrong event is raised anyway.
                DateTime smcTime = DateTime.MinValue;
                try
                {
                    smcTime = (DateTime)e.RecPacket.Settings["StatusRTCDateTime"].Data;
                }
                catch (ArgumentException ex)
                {
                    Console.WriteLine("{0}", ex);
                }
                catch (InvalidCastException ex)
                {
                    Console.WriteLine("{0}", ex);
                }

                // The clock check compares against the PC's local time. A drift of more than
                // ClockWrongMinutes in either direction counts as wrong. For example, a controller
                // clock 90 seconds behind gives a difference of 1.5 minutes, which is more than 1.
                if (Math.Abs(DateTime.Now.Subtract(smcTime).TotalMinutes) > ClockWrongMinutes)
                {
                    this.OnEventSMCClockWrong(new ClockWrongEventArgs(DateTime.Now, smcTime));
                }
            }

            // The settings are merged before PacketProcessed is raised. The send-queue check runs
            // on PacketProcessed, so the next queued packet, and any bundle step it starts,
            // already sees the settings from this reply.
            this.ProcessArrivingPacketEvent(e);
            this.OnPacketProcessed(e);

            // The fault count is compared only after the status settings have been merged and the
            // send queue has been advanced.
            if (e.RecPacket is PacketReceivedStatus)
            {
                PacketReceivedStatus status = e.RecPacket as PacketReceivedStatus;
                if (this.faultCount != status.FaultCount)
                {
                    this.faultCount = status.FaultCount;
                    this.OnFaultCountChanged(new EventArgs());
                }

                // Any status reply pushes the next poll a full poll interval away, so pings are
                // only sent when no status has come in.
                this.OnStatusPacketProcessed();
            }
        }

        /// <summary>
        /// handle comms.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void HandleCommsEvent(object sender, CommsEventArgs e)
        {
            switch (e.Status)
            {
                case CommsStatus.Unconfigured:
                    break;
                case CommsStatus.Searching:
                    break;
                case CommsStatus.Connected:
                    break;
                case CommsStatus.Disconnected:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets or sets SmcSettings.
        /// </summary>
        public ISMCSettings SmcSettings
        {
            get
            {
                return this.smcSettings;
            }

            set
            {
                if (value != this.smcSettings)
                {
                    if (this.smcSettings != null)
                    {
                        this.smcSettings.EventSMCSettingsChanged -= this.smcSettings_EventSMCSettingsChanged;
                    }

                    this.smcSettings = value;
                    // The property has no null check on the new value, so the value given must not
                    // be null.
                    this.smcSettings.EventSMCSettingsChanged += this.smcSettings_EventSMCSettingsChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the action dict.
        /// </summary>
        public Dictionary<string, string> ActionDict = new Dictionary<string, string>();

        /// <summary>
        /// The raised when settings have been changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void smcSettings_EventSMCSettingsChanged(object sender, SettingsChangedEventArgs e)
        {
            // Updates caused by status replies never trigger sends.
            if (e.Reason == UpdateReason.StatusPacket)
            {
                return;
            }

            if (e.Reason == UpdateReason.Gui)
            {
                // A GUI change to any setting whose key starts with Cascade is sent to the
                // controller at once as a cascade control packet.
                if (e.SettingsKey.StartsWith("Cascade"))
                {
                    this.SendCascadeCtrl();
                }
            }
        }

        /// <summary>
        /// Starts the continuous data.
        /// </summary>
        public void StartCont()
        {
            // Start and stop differ only in the Continuous flag. Brake control, current limit
            // control and obstacle stay set in both.
            Flag9CascadeCtrl ctrl = Flag9CascadeCtrl.Continuous | Flag9CascadeCtrl.BrakeControl | Flag9CascadeCtrl.CurrentLimitControl | Flag9CascadeCtrl.Obstacle;
            this.SendPacket(new PacketSetupCascadeDebug(ctrl));
        }

        /// <summary>
        /// Stops the continuous data.
        /// </summary>
        public void StopCont()
        {
            Flag9CascadeCtrl ctrl = Flag9CascadeCtrl.BrakeControl | Flag9CascadeCtrl.CurrentLimitControl | Flag9CascadeCtrl.Obstacle;
            this.SendPacket(new PacketSetupCascadeDebug(ctrl));
        }

        /// <summary>
        /// The open cycle up.
        /// </summary>
        public void OpenCycleUp()
        {
            // Up sends OpenCycleEntry with false, and down sends it with true.
            this.SendPacket(new PacketActionFunction(Code3InputFunction.OpenCycleEntry, false));
        }

        /// <summary>
        /// The open cycle down.
        /// </summary>
        public void OpenCycleDown()
        {
            this.SendPacket(new PacketActionFunction(Code3InputFunction.OpenCycleEntry, true));
        }

        /// <summary>
        /// The action input function.
        /// </summary>
        /// <param name="actionCode">
        /// The action code.
        /// </param>
        /// <param name="active">
        /// The active.
        /// </param>
        public void ActionInputFunction(Code3InputFunction actionCode, bool active)
        {
            this.SendPacket(new PacketActionFunction(actionCode, active));
        }

        /// <summary>
        /// The action one function.
        /// </summary>
        /// <param name="actionCode">
        /// The action code.
        /// </param>
        /// <param name="active">
        /// The active.
        /// </param>
        public void ActionOneFunction(CodeActionOne actionCode, bool active)
        {
            this.SendPacket(new PacketActionOne(actionCode, active));
        }

        /// <summary>
        /// The action zero function.
        /// </summary>
        /// <param name="actionCode">
        /// The action code.
        /// </param>
        public void ActionZeroFunction(CodeActionZero actionCode)
        {
            if (actionCode == CodeActionZero.ResetSMC)
            {
                // A reset is sent as its own packet type, so the timeout handler fails it straight
                // away and never retries it.
                this.SendPacket(new PacketResetSMC());
            }
            else
            {
                this.SendPacket(new PacketActionZero(actionCode));
            }
        }

        /// <summary>
        /// The send trans cont data.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        public void SendTransContData(bool value)
        {
            this.SendPacket(new PacketActionOne(CodeActionOne.ContData, value));
        }

        /// <summary>
        /// The send function.
        /// </summary>
        public void SendFunction()
        {
            this.SendPacket(new PacketSetupFunction(this.SmcSettings));
        }

        /// <summary>
        /// The send movement.
        /// </summary>
        public void SendMovement()
        {
            this.SendPacket(new PacketSetupNxtMovement(this.SmcSettings));
        }

        /// <summary>
        /// The send input.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        public void SendInput(CodeInput x)
        {
            this.SendPacket(new PacketSetupInput(this.SmcSettings, x));
        }

        /// <summary>
        /// The send output.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        public void SendOutput(CodeOutput x)
        {
            this.SendPacket(new PacketSetupOutput(this.SmcSettings, x));
        }

        /// <summary>
        /// The send cascade util.
        /// </summary>
        public void SendCascadeUtil()
        {
            this.SendPacket(new PacketSetupCascadeUtil(this.SmcSettings));
        }

        /// <summary>
        /// The send cascade ctrl.
        /// </summary>
        public void SendCascadeCtrl()
        {
            this.SendPacket(new PacketSetupCascadeCtrl(this.SmcSettings));
        }

        /// <summary>
        /// The send cascade debug.
        /// </summary>
        /// <param name="tmp">
        /// The tmp.
        /// </param>
        public void SendCascadeDebug(Flag9CascadeCtrl tmp)
        {
            this.SendPacket(new PacketSetupCascadeDebug(tmp));
        }

        /// <summary>
        /// The send cascade mvmt.
        /// </summary>
        public void SendCascadeMvmt()
        {
            this.SendPacket(new PacketSetupCascadeMvt(this.SmcSettings));
        }

        /// <summary>
        /// Enables or disables the sending of awesome packets
        /// </summary>
        public bool Awesome
        {
            get
            {
                return this.awesomePacketAutoSend;
            }

            set
            {
                this.awesomePacketAutoSend = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether auto power supply.
        /// </summary>
        public bool AutoPowerSupply
        {
            get
            {
                return this.autoPowerSupply;
            }

            set
            {
                this.autoPowerSupply = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether auto status enabled.
        /// </summary>
        public bool AutoStatusEnabled
        {
            get
            {
                return this.StatusAutoSend;
            }

            set
            {
                this.StatusAutoSend = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether auto status paused.
        /// </summary>
        public bool AutoStatusPaused
        {
            get
            {
                return this.statusAutoSendPaused;
            }

            set
            {
                this.statusAutoSendPaused = value;
            }
        }

        /// <summary>
        /// Gets or sets the auto polling milliseconds.
        /// </summary>
        public long AutoStatusPollTimeMilliSeconds
        {
            get
            {
                return this.pollTimeMilliseconds;
            }

            set
            {
                this.pollTimeMilliseconds = value;
                if (this.statusTimer != null)
                {
                    // Changing the poll time takes effect at once and also sets the repeat period
                    // to the new value.
                    this.statusTimer.Change(this.pollTimeMilliseconds, this.pollTimeMilliseconds);
                }
            }
        }

        /// <summary>
        /// Sets up the request for status packets
        /// </summary>
        private void SetupRequestStatus()
        {
            this.pollTimeMilliseconds = 2000;
            this.statuscb = this.RequestPingPacket;
            // The poll callback first runs after pollTimeMilliseconds and then repeats every 2000
            // ms. A status reply and the AutoStatusPollTimeMilliSeconds setter both reschedule it.
            this.statusTimer = new Timer(this.statuscb, this, this.pollTimeMilliseconds, 2000);
        }

        /// <summary>
        /// The on status packet processed.
        /// </summary>
        private void OnStatusPacketProcessed()
        {
            // A status packet arrived, so the link is working and the timer is reset
            this.statusTimer.Change(this.pollTimeMilliseconds, 2000);
        }

        /// <summary>
        /// The request ping packet.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void RequestPingPacket(object obj)
        {
            if (this.comms != null)
            {
                // Pings are held back while a bundle is transferring, so poll traffic does not get
                // between bundle packets and their replies.
                if (this.StatusAutoSend && this.comms.Status == CommsStatus.Connected && !this.BundleTransferInProgress)
                {
                    this.statusCount++;
                    this.RequestPing();
                }

                // The poll tick also retries the send queue, so packets that were queued while
                // nothing was being sent still go out on a later tick.
                this.SendQueuedPacket();
            }
        }

        /// <summary>
        /// The send set inter SMC action.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public void SendSetInterSMCAction(Code12InterSMCState state)
        {
            this.SendPacket(new PacketInterSMCAction(state));
        }

        /// <summary>
        /// The request ID firmware.
        /// </summary>
        public void RequestIDFirmware()
        {
            this.SendPacket(PacketFunctions.PacketRequestIDFirmware());
        }

        /// <summary>
        /// The request status.
        /// </summary>
        public void RequestStatus()
        {
            this.SendPacket(PacketFunctions.PacketRequestStatus());
            // Controllers with 4 as the middle version number also report function task data, so
            // it is requested together with status.
            if (this.SmcSettings.Version.Middle == 4)
            {
                this.SendPacket(PacketFunctions.PacketRequestFtd);
            }
        }

        /// <summary>
        /// The request inter SMC.
        /// </summary>
        public void RequestInterSMC()
        {
            this.SendPacket(PacketFunctions.PacketRequestInterSMC());
        }

        /// <summary>
        /// request for FTD (Function Task Data)
        /// </summary>
        public void RequestFtd()
        {
            Packet pkt = PacketFunctions.PacketRequestFtd;
            // The request is skipped if a packet with the same command is already waiting, so
            // repeated calls do not fill the queue.
            if (!this.SendingQueue.Any(p => p.Command == pkt.Command))
            {
                this.SendPacket(pkt);
            }
        }

        /// <summary>
        /// The request awesome.
        /// </summary>
        public void RequestAwesome()
        {
            Packet pkt = PacketFunctions.PacketRequestAwesome();
            // This check depends on how Packet equality works, because PacketRequestAwesome builds
            // a new packet on each call.
            if (!this.SendingQueue.Contains(pkt))
            {
                this.SendPacket(pkt);
            }
        }

        /// <summary>
        /// The request ping.
        /// </summary>
        public void RequestPing()
        {
            this.SendPacket(new PacketPingSend());
        }

        /// <summary>
        /// The request service record.
        /// </summary>
        public void RequestServiceRecord()
        {
            this.SendPacket(PacketFunctions.PacketRequestServiceRecord());
        }

        /// <summary>
        /// The request fault.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        public void RequestFault(ushort x)
        {
            this.SendPacket(new PacketRequestFaultRecord(x));
        }

        /// <summary>
        /// The request function.
        /// </summary>
        public void RequestFunction()
        {
            this.SendPacket(PacketFunctions.PacketRequestFunction());
        }

        /// <summary>
        /// The request movement.
        /// </summary>
        public void RequestMovement()
        {
            this.SendPacket(PacketFunctions.PacketRequestMovement());
        }

        /// <summary>
        /// The request cascade control.
        /// </summary>
        public void RequestCascadeControl()
        {
            this.SendPacket(PacketFunctions.PacketRequestCascadeCtrl());
        }

        /// <summary>
        /// The request cascade movement.
        /// </summary>
        public void RequestCascadeMovement()
        {
            this.SendPacket(PacketFunctions.PacketRequestCascadeMvt());
        }

        /// <summary>
        /// The request inst note.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        public void RequestInstNote(ushort x)
        {
            this.SendPacket(new PacketRequestInstNote(x));
        }

        /// <summary>
        /// The request inst note.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        public void RequestInstNote(string key)
        {
            ushort i = (ushort)InstallInformation.NForInstNotesString(key);
            this.SendPacket(new PacketRequestInstNote(i));
        }

        /// <summary>
        /// The set unique id.
        /// </summary>
        /// <param name="uidx">
        /// The uidx.
        /// </param>
        public void SetUniqueID(SMCUniqueID uidx)
        {
            byte raddr = (byte)this.SmcSettings.getValue("Address").Data;
            this.SendPacket(new PacketSetupUniqueID(raddr, uidx));
            // The ping after the id is sent asks the controller to report its id, which then goes
            // through the UID comparison in HandlePacketEvent.
            this.SendPacket(new PacketPingSend());
        }

        /// <summary>
        /// The set rtc to now.
        /// </summary>
        public void SetRTCToNow()
        {
            this.SendPacket(new PacketSetupRTCDateTime(0, new RTCDateTime(DateTime.Now)));
        }

        /// <summary>
        /// The set rtc to date time.
        /// </summary>
        /// <param name="dt">
        /// The dt.
        /// </param>
        public void SetRTCToDateTime(DateTime dt)
        {
            this.SendPacket(new PacketSetupRTCDateTime(0, new RTCDateTime(dt)));
        }

        /// <summary>
        /// The add send config packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddSendConfigPackets(Queue<Packet> addQueue)
        {
            addQueue.Enqueue(PacketFunctions.PacketRequestServiceRecord());
            addQueue.Enqueue(PacketFunctions.PacketRequestIDFirmware());
            addQueue.Enqueue(new PacketSetupFunction(this.SmcSettings));
            addQueue.Enqueue(new PacketSetupCascadeCtrl(this.SmcSettings));
            addQueue.Enqueue(new PacketSetupCascadeMvt(this.SmcSettings));

            // Control and movement packets of the Nxt kind are only sent when the middle version
            // number is 3.
            if (this.SmcSettings.Version.Middle == 3)
            {
                addQueue.Enqueue(new PacketSetupNxtControl(this.SmcSettings));
                addQueue.Enqueue(new PacketSetupNxtMovement(this.SmcSettings));
            }

            foreach (CodeInput item in Enum.GetValues(typeof(CodeInput)))
            {
                addQueue.Enqueue(new PacketSetupInput(this.SmcSettings, item));
            }

            foreach (var x in OutputConfig.RealOutputs)
            {
                addQueue.Enqueue(new PacketSetupOutput(this.SmcSettings, x));
            }

            // Custom output codes and custom flash packets, 16 of each, are only sent when the
            // build is above 244. The secondary cascade packets need a build above 482, and the
            // extra outputs need one above 487.
            if (this.SmcSettings.Version.Build > 244)
            {
                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketSetupCustomOutputCode(this.SmcSettings, i));
                }

                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketSetupCustomFlash(this.SmcSettings, i));
                }
            }

            if (this.SmcSettings.Version.Build > 482)
            {
                addQueue.Enqueue(new PacketSetupCascadeCtrlSecondary(this.SmcSettings));
                addQueue.Enqueue(new PacketSetupCascadeMvtSecondary(this.SmcSettings));
            }

            if (this.SmcSettings.Version.Build > 487)
            {
                foreach (var x in OutputConfig.FakeOutputs)
                {
                    addQueue.Enqueue(new PacketSetupOutput(this.SmcSettings, x));
                }
            }
        }

        /// <summary>
        /// The add send input packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddSendInputPackets(Queue<Packet> addQueue)
        {
            foreach (CodeInput item in Enum.GetValues(typeof(CodeInput)))
            {
                addQueue.Enqueue(new PacketSetupInput(this.SmcSettings, item));
            }
        }

        /// <summary>
        /// The add send output packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddSendOutputPackets(Queue<Packet> addQueue)
        {
            foreach (var x in OutputConfig.RealOutputs)
            {
                addQueue.Enqueue(new PacketSetupOutput(this.SmcSettings, x));
            }

            // This method reads the build from the SMCFirmwareBuild setting, not from
            // Version.Build as AddSendConfigPackets does.
            ushort X = (ushort)this.SmcSettings.getValue("SMCFirmwareBuild").Data;
            if (X > 244)
            {
                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketSetupCustomOutputCode(this.SmcSettings, i));
                }

                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketSetupCustomFlash(this.SmcSettings, i));
                }
            }

            if (X > 487)
            {
                foreach (var x in OutputConfig.FakeOutputs)
                {
                    addQueue.Enqueue(new PacketSetupOutput(this.SmcSettings, x));
                }
            }
        }

        /// <summary>
        /// The add send install notes packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddSendInstallNotesPackets(Queue<Packet> addQueue)
        {
            // Install notes 0 to 11, 13 to 23 and 61 to 63 are uploaded. Note 12 and notes 24 to
            // 60 are not sent, while all 64 are requested.
            for (uint i = 0; i < 12; i++)
            {
                addQueue.Enqueue(new PacketSetupInstNote(this.SmcSettings, i));
            }

            for (uint i = 13; i < 24; i++)
            {
                addQueue.Enqueue(new PacketSetupInstNote(this.SmcSettings, i));
            }

            addQueue.Enqueue(new PacketSetupInstNote(this.SmcSettings, 61));
            addQueue.Enqueue(new PacketSetupInstNote(this.SmcSettings, 62));
            addQueue.Enqueue(new PacketSetupInstNote(this.SmcSettings, 63));
        }

        /// <summary>
        /// The add request install notes.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddRequestInstallNotes(Queue<Packet> addQueue)
        {
            for (ushort i = 0; i < 64; i++)
            {
                addQueue.Enqueue(new PacketRequestInstNote(i));
            }
        }

        /// <summary>
        /// The add request config packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddRequestConfigPackets(Queue<Packet> addQueue)
        {
            addQueue.Enqueue(PacketFunctions.PacketRequestIDFirmware());
            addQueue.Enqueue(PacketFunctions.PacketRequestServiceRecord());
            addQueue.Enqueue(PacketFunctions.PacketRequestFunction());
            addQueue.Enqueue(PacketFunctions.PacketRequestStatus());
            addQueue.Enqueue(PacketFunctions.PacketRequestCascadeCtrl());
            addQueue.Enqueue(PacketFunctions.PacketRequestCascadeMvt());
            // Input configurations are requested for indices 1 to 8.
            for (int i = 1; i < 9; i++)
            {
                addQueue.Enqueue(new PacketRequestInputConfig(i));
            }

            foreach (var x in OutputConfig.RealOutputs)
            {
                addQueue.Enqueue(new PacketRequestOutputConfig(x));
            }
        }

        /// <summary>
        /// The add request advanced packets.
        /// </summary>
        /// <param name="addQueue">
        /// The add queue.
        /// </param>
        private void AddRequestAdvancedPackets(Queue<Packet> addQueue)
        {
            // The build comes from the firmware-id reply, which is received earlier in the bundle.
            ushort X = (ushort)this.SmcSettings.getValue("SMCFirmwareBuild").Data;
            if (this.SmcSettings.Version.Middle == 3)
            {
                addQueue.Enqueue(PacketFunctions.PacketRequestNxtControl());
                addQueue.Enqueue(PacketFunctions.PacketRequestNxtMovement());
            }

            if (this.SmcSettings.Version.Middle == 4)
            {
                addQueue.Enqueue(PacketFunctions.PacketRequestFtd);
            }

            if (X > 244)
            {
                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketRequestCustomOutputCode(i));
                }

                for (int i = 0; i < 16; i++)
                {
                    addQueue.Enqueue(new PacketRequestCustomFlash(i));
                }
            }

            if (X > 482)
            {
                addQueue.Enqueue(PacketFunctions.PacketRequestCascadeCtrlSecondary());
                addQueue.Enqueue(PacketFunctions.PacketRequestCascadeMvtSecondary());
            }

            if (X > 487)
            {
                foreach (var x in OutputConfig.FakeOutputs)
                {
                    addQueue.Enqueue(new PacketRequestOutputConfig(x));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether retrieve faults.
        /// </summary>
        public bool RetrieveFaults
        {
            get
            {
                return this.retrieveFaults;
            }

            set
            {
                this.retrieveFaults = value;
            }
        }

        /// <summary>
        /// request for Fault packet
        /// </summary>
        /// <param name="outQueue">
        /// The out queue.
        /// </param>
        private void AddRequestFaultPacketsToQueue(Queue<Packet> outQueue)
        {
            // Only the newest 1000 fault records are considered. For example, a fault count of
            // 1500 requests records 500 to 1499, and a count of 200 requests 0 to 199. Records
            // that are already held are skipped.
            ushort start = (ushort)Math.Max(0, (long)this.SmcSettings.FaultCount - 1000);
            for (ushort i = start; i < this.SmcSettings.FaultCount; i++)
            {
                if (this.SmcSettings.isFaultNull(i))
                {
                    outQueue.Enqueue(new PacketRequestFaultRecord(i));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether bundle transfer in progress.
        /// </summary>
        public bool BundleTransferInProgress
        {
            get
            {
                return this.bundleInTransfer;
            }
        }

        /// <summary>
        /// Starts the bundle transfer.
        /// </summary>
        /// <param name="tp">
        /// Accepts a value from the TransferType enum. 
        /// </param>
        public void StartBundleTransfer(TransferType tp)
        {
            // Starting a new bundle ends the current one without raising a Canceled event.
            if (this.bundleInTransfer)
            {
                this.StopTransfer();
            }

            this.bundleInTransfer = true;
            this.bundleTransferType = tp;
            // The total of 10 is only a placeholder for the Begin event. It is recalculated after
            // the first packet succeeds.
            this.bundleQueue.Clear();
            this.bundleTotal = 10;
            this.bundleDone = 0;
            this.UpdateQueue();

            this.OnTransferPackets(
                new TransferBundleEventArgs(
                    this.bundleTransferType, 
                    TransferProgress.Begin, 
                    this.bundleDone, 
                    this.bundleTotal, 
                    this.DescriptionForTransferType(this.bundleTransferType)));

            // The PacketSent handler is attached before the first send, so the reply to the first
            // bundle packet is not missed.
            this.PacketSent += this.DoorControl_PacketSent;
            this.BundleSendPacket();
        }

        /// <summary>
        /// The update queue.
        /// </summary>
        private void UpdateQueue()
        {
            // bundleDone counts the bundle packets that have been sent. Zero means the queue is
            // being built for the first time.
            if (this.bundleDone == 0)
            {
                switch (this.bundleTransferType)
                {
                    case TransferType.RequestAll:
                        this.AddRequestConfigPackets(this.bundleQueue);
                        this.bundleQueue.Enqueue(PacketFunctions.PacketRequestStatus());
                        break;

                    case TransferType.RequestFaults:
                        this.bundleQueue.Enqueue(PacketFunctions.PacketRequestServiceRecord());
                        break;

                    case TransferType.RequestInstallNotes:
                        this.AddRequestInstallNotes(this.bundleQueue);
                        break;

                    case TransferType.RequestConfig:
                        this.AddRequestConfigPackets(this.bundleQueue);
                        break;

                    case TransferType.SendAll:
                        // A reset to defaults is sent ahead of the configuration when the
                        // controller reports a wrong memory map id, so the upload starts from a
                        // known layout.
                        if (this.smcSettings.GetStatusFlag(Flag324SMCStatus.MemoryMapIDWrong))
                        {
                            this.bundleQueue.Enqueue(
                                new PacketActionZero(CodeActionZero.ResetToDefaults));
                        }

                        this.AddSendConfigPackets(this.bundleQueue);
                        this.AddSendInstallNotesPackets(this.bundleQueue);
                        this.bundleQueue.Enqueue(PacketFunctions.PacketRequestStatus());
                        break;

                    case TransferType.SendInstallNotes:
                        this.AddSendInstallNotesPackets(this.bundleQueue);
                        break;

                    case TransferType.SendConfig:
                        if (this.smcSettings.GetStatusFlag(Flag324SMCStatus.MemoryMapIDWrong))
                        {
                            this.bundleQueue.Enqueue(
                                new PacketActionZero(CodeActionZero.ResetToDefaults));
                        }

                        this.AddSendConfigPackets(this.bundleQueue);
                        break;

                    case TransferType.SendInputConfig:
                        this.AddSendInputPackets(this.bundleQueue);
                        break;

                    case TransferType.SendOutputConfig:
                        this.AddSendOutputPackets(this.bundleQueue);
                        break;
                }
            }
            else
            {
                switch (this.bundleTransferType)
                {
                    case TransferType.RequestAll:
                        // After three successes in RequestAll (firmware id, service record,
                        // function) the firmware build and fault count are known. The
                        // install-note, advanced and fault requests that depend on them are added
                        // at this point.
                        if (this.bundleDone == 3)
                        {
                            this.AddRequestInstallNotes(this.bundleQueue);
                            this.AddRequestAdvancedPackets(this.bundleQueue);
                            this.AddRequestFaultPacketsToQueue(this.bundleQueue);
                        }

                        break;

                    case TransferType.RequestFaults:
                        // For RequestFaults the service record reply supplies the fault count, so
                        // fault requests are added only after that first packet succeeds.
                        if (this.bundleDone == 1)
                        {
                            this.AddRequestFaultPacketsToQueue(this.bundleQueue);
                        }

                        break;

                    case TransferType.RequestConfig:
                        if (this.bundleDone == 3)
                        {
                            this.AddRequestFaultPacketsToQueue(this.bundleQueue);
                            this.AddRequestAdvancedPackets(this.bundleQueue);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// The bundle send packet.
        /// </summary>
        private void BundleSendPacket()
        {
            if (this.bundleQueue.Count > 0)
            {
                // The packet stays at the head of the bundle queue until it is acknowledged. The
                // PacketSent handler matches on this instance and dequeues it only on Success.
                Packet pkt = this.bundleQueue.Peek();
                this.SendPacket(pkt);
                this.bundleDone++;
            }
        }

        /// <summary>
        /// The door control_ packet sent.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DoorControl_PacketSent(object sender, PacketSentEventArgs e)
        {
            if (this.bundleQueue.Count == 0)
            {
                return;
            }

            // The check is by reference, so events for packets sent outside the bundle are
            // ignored.
            if (e.SentPacket == this.bundleQueue.Peek())
            {
                switch (e.Status)
                {
                    case PacketSentStatus.Success:
                        this.BundleSendNextPacket();
                        break;
                    case PacketSentStatus.Failure:
                        this.StopTransfer();
                        this.OnTransferPackets(
                            new TransferBundleEventArgs(
                                this.bundleTransferType, TransferProgress.Failed, this.bundleDone, this.bundleTotal, string.Empty));
                        break;
                    // A Retry keeps the bundle waiting on the same packet. Only a Failure aborts
                    // the whole bundle.
                    case PacketSentStatus.Retry:
                        break;
                }
            }
        }

        /// <summary>
        /// The bundle send next packet.
        /// </summary>
        private void BundleSendNextPacket()
        {
            this.bundleQueue.Dequeue();
            // The queue is extended after the dequeue and before the next send, so packets added
            // at a step go out right after it.
            this.UpdateQueue();

            if (this.bundleQueue.Count > 0)
            {
                this.BundleSendPacket();
                // The progress total is packets sent plus packets still queued. For example, 4
                // sent and 60 queued gives 4 of 64. The total can grow when a later step adds
                // packets.
                this.bundleTotal = this.bundleDone + this.bundleQueue.Count;
                this.OnTransferPackets(
                    new TransferBundleEventArgs(
                        this.bundleTransferType, TransferProgress.Progress, this.bundleDone, this.bundleTotal, string.Empty));
            }
            else
            {
                this.StopTransfer();
                // This flag is set when any bundle type finishes successfully, including request
                // bundles.
                this.SmcSettings.UploadedToSmc = true;
                this.OnTransferPackets(
                    new TransferBundleEventArgs(
                        this.bundleTransferType, TransferProgress.Success, this.bundleDone, this.bundleDone, string.Empty));
            }
        }

        /// <summary>
        /// The stop transfer.
        /// </summary>
        private void StopTransfer()
        {
            // Detaching the handler keeps later sends outside a bundle from moving the bundle
            // queue on. The bundle queue itself is cleared only when a new bundle starts.
            this.bundleInTransfer = false;
            this.PacketSent -= this.DoorControl_PacketSent;
        }

        /// <summary>
        /// The stop bundle transfer.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public bool StopBundleTransfer()
        {
            this.StopTransfer();
            this.OnTransferPackets(
                new TransferBundleEventArgs(
                    this.bundleTransferType, TransferProgress.Canceled, this.bundleDone, this.bundleTotal, "Canceled"));
            // This always returns false.
            return false;
        }

        /// <summary>
        /// The description for transfer type.
        /// </summary>
        /// <param name="tp">
        /// The tp.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        private string DescriptionForTransferType(TransferType tp)
        {
            switch (tp)
            {
                case TransferType.RequestAll:
                    return "Retrieving";
                case TransferType.RequestFaults:
                    return "Retrieving Faults";
                case TransferType.RequestInstallNotes:
                    return "Retrieving Notes";
                case TransferType.RequestConfig:
                    return "Retrieving Config";
                case TransferType.SendAll:
                    return "Saving to SMC";
                case TransferType.SendInstallNotes:
                    return "Saving Notes to SMC";
                case TransferType.SendConfig:
                    return "Saving Config to SMC";
                // Input and output configuration transfers have no description of their own and
                // fall through to the generic text.
                default:
                    return "Transfering";
            }
        }

        /// <summary>
        /// The send packet.
        /// </summary>
        /// <param name="pkt">
        /// The pkt.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public bool SendPacket(Packet pkt)
        {
            this.addPacketToQueue(pkt);
            return true;
        }

        /// <summary>
        /// The setup send packet.
        /// </summary>
        private void SetupSendPacket()
        {
            this.PacketProcessed += this.SendPacketCheck;
            this.SendPacketCB = this.SendPacketTimeOut;
            this.SendPacketTimer = new Timer(this.SendPacketCB, this, -1, -1);
        }

        /// <summary>
        /// The add packet to queue.
        /// </summary>
        /// <param name="inpkt">
        /// The inpkt.
        /// </param>
        private void addPacketToQueue(Packet inpkt)
        {
            // A null packet is only logged. SendPacket returns true even then, because it always
            // returns true.
            if (inpkt != null)
            {
                this.SendingQueue.Enqueue(inpkt);
                this.SendQueuedPacket();
            }
            else
            {
                ErrorLogging.WriteLine("Something tried to send a null packet");
            }
        }

        /// <summary>
        /// The send queued packet.
        /// </summary>
        private void SendQueuedPacket()
        {
            // The packetSending flag keeps at most one packet waiting for a reply. Each caller
            // enqueues first and then tries to send, so a packet added while another is waiting
            // goes out later from SendPacketDone. The flag is read before the lock is taken, so
            // two threads can both pass this check, and the lock then lets them through one at a
            // time.
            if (!this.packetSending)
            {
                lock (this.snedlocker)
                {
                    this.packetSending = true;
                    if (this.SendingQueue.Count > 0)
                    {
                        // The packet is dequeued before the link state is checked. If comms is
                        // missing or not connected, this packet is dropped rather than kept for
                        // later, and packetSending is cleared so the next packet can try.
                        this.SentPacket = this.SendingQueue.Dequeue();
                        if (this._comms != null)
                        {
                            if (this._comms.Status == CommsStatus.Connected)
                            {
                                this.comms.SendPacket(this.SentPacket);
                                // This is a one-shot timer that fires after the link's own retry
                                // time. An acknowledgement that matches the packet stops it in
                                // SendPacketDone first.
                                this.SendPacketTimer.Change(this.comms.PacketRetryTime, -1);
                                // Every new packet starts with three retries, so a packet is sent
                                // at most four times: the first send plus three retries.
                                this.SendPacketRetryCount = 3;
                            }
                            else
                            {
                                this.packetSending = false;
                            }
                        }
                        else
                        {
                            this.packetSending = false;
                        }
                    }
                    else
                    {
                        this.packetSending = false;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the incomming packet with the last packet sent
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <param name="ev">
        /// The ev.
        /// </param>
        private void SendPacketCheck(object obj, PacketEventArgs ev)
        {
            bool match = false;
            Packet pkt = ev.RecPacket;

            // A reply with header 253 counts as an answer when its command equals the command of
            // the packet in flight. The header is not compared for these replies.
            if (pkt.Header == 253)
            {
                if (this.SentPacket != null)
                {
                    match = this.SentPacket.Command == pkt.Command;
                }
            }

            // An acknowledgement must echo both the header and the command of the packet in
            // flight. An acknowledgement for any earlier packet is ignored and leaves the timeout
            // running.
            if (pkt is PacketReceiveAcknowledge)
            {
                PacketReceiveAcknowledge paPkt = (PacketReceiveAcknowledge)pkt;

                if (this.SentPacket != null)
                {
                    match = paPkt.AcknowledgedHeader == this.SentPacket.Header && paPkt.AcknowledgedCommand == this.SentPacket.Command;
                }
            }

            if (match)
            {
                // Success is raised before SendPacketDone starts the next packet. A bundle handler
                // can therefore still compare SentPacket with the head of its own queue.
                this.OnPacketSent(new PacketSentEventArgs(PacketSentStatus.Success, this.SentPacket));
                this.SendPacketDone();
            }
        }

        /// <summary>
        /// The send packet time out.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void SendPacketTimeOut(object obj)
        {
            // A reset packet is never sent again after a timeout. It goes straight to Failure, so
            // a controller that is restarting is not sent a second reset.
            if (this.SentPacket is PacketResetSMC)
            {
                this.SendPacketRetryCount = 0;
            }

            // Each timeout sends the same packet object again and raises a Retry event, until
            // SendPacketRetryCount reaches zero. The timeout after that raises Failure and frees
            // the queue for the next packet.
            if (this.SendPacketRetryCount > 0)
            {
                this.OnPacketSent(new PacketSentEventArgs(PacketSentStatus.Retry, this.SentPacket));
                this.comms.SendPacket(this.SentPacket);
                this.SendPacketRetryCount--;
                this.SendPacketTimer.Change(250, -1);
            }
            else
            {
                this.OnPacketSent(new PacketSentEventArgs(PacketSentStatus.Failure, this.SentPacket));
                this.SendPacketDone();
            }
        }

        /// <summary>
        /// The send packet done.
        /// </summary>
        private void SendPacketDone()
        {
            // The timer is stopped before the flag is cleared, so a late timeout is not counted
            // against the next packet.
            this.SendPacketTimer.Change(-1, -1);
            this.packetSending = false;
            this.SendQueuedPacket();
        }

        /// <summary>
        /// Deals with what should be done when a packet comes in.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ProcessArrivingPacketEvent(PacketEventArgs e)
        {
            if (e.RecPacket.MergeSettings)
            {
                this.SmcSettings.UpdateWithDictionary(e.RecPacket.Settings, UpdateReason.Packet);
            }

            if (e.RecPacket is PacketReceivedStatus)
            {
                PacketReceivedStatus status = (PacketReceivedStatus)e.RecPacket;
                // A status reply is merged with the StatusPacket reason, and the settings-changed
                // handler ignores that reason. This keeps status polling from sending cascade
                // packets again.
                this.SmcSettings.UpdateWithDictionary(e.RecPacket.Settings, UpdateReason.StatusPacket);
                this.timeOfLastStatus = DateTime.Now;
                this.OnSMCStatusUpdated(new EventArgs());
            }

            if (e.RecPacket is PacketReceivedIDFirmware || e.RecPacket is PacketReceivePing)
            {
                this.SmcSettings.UpdateWithDictionary(e.RecPacket.Settings, UpdateReason.StatusPacket);
                this.SmcSettings.UpdateConnectedTime();
                this.OnUniqueIDReceived(new EventArgs());
            }

            if (e.RecPacket is PacketCont)
            {
                PacketCont data = (PacketCont)e.RecPacket;
                this.OnEventContPacketReceived(new ContPacketEvent(data.dataList));
            }

            if (e.RecPacket is PacketContTwo)
            {
                PacketContTwo data = (PacketContTwo)e.RecPacket;
                // The data is copied and the packet's own list is cleared, so the handlers and the
                // settings store keep the copy and the packet list does not grow.
                List<Cdt> temp = new List<Cdt>(data.dataList);
                data.dataList.Clear();
                this.OnEventContTwoReceived(new ContTwoEventArgs(temp));

                this.smcSettings.AddContDataTwo(temp);
            }

            if (e.RecPacket is PacketAwesome)
            {
                PacketAwesome data = (PacketAwesome)e.RecPacket;
                this.OnAwesomeReceived(new AwesomeEventArgs(data.data));
                this.SmcSettings.OnAwesomeChanged(new AwesomeEventArgs(data.data));
            }

            if (e.RecPacket is PacketReceiveFunctionTaskData)
            {
                PacketReceiveFunctionTaskData data = (PacketReceiveFunctionTaskData)e.RecPacket;
                this.SmcSettings.UpdateWithDictionary(e.RecPacket.Settings, UpdateReason.StatusPacket);

                this.OnTaskDataReceived(new TaskDataEventArgs(data.data));
                this.SmcSettings.OnTaskDataReceived(new TaskDataEventArgs(data.data));
            }

            if (e.RecPacket is PacketInterSMC)
            {
                PacketInterSMC data = e.RecPacket as PacketInterSMC;
                this.OnInterSMCReceived(new InterSMCEventArgs(data.data));
            }
        }

        #region Window Checkboxes

        /// <summary>
        /// The lock mode 1 momentary.
        /// </summary>
        public bool LockMode1Momentary
        {
            get
            {
                Flag322LockModeConfiguration lockMode = (Flag322LockModeConfiguration)(uint)this.SmcSettings.getValue("LockMode1").Data;
                // The property is true when the Momentary bit is set, whatever other mode bits are
                // also set.
                return (lockMode & Flag322LockModeConfiguration.Momentary) == Flag322LockModeConfiguration.Momentary;
            }
        }

        /// <summary>
        /// The lock mode 2 momentary.
        /// </summary>
        public bool LockMode2Momentary
        {
            get
            {
                Flag322LockModeConfiguration lockMode = (Flag322LockModeConfiguration)(uint)this.SmcSettings.getValue("LockMode2").Data;
                return (lockMode & Flag322LockModeConfiguration.Momentary) == Flag322LockModeConfiguration.Momentary;
            }
        }

        /// <summary>
        /// The lock mode 3 momentary.
        /// </summary>
        public bool LockMode3Momentary
        {
            get
            {
                Flag322LockModeConfiguration lockMode = (Flag322LockModeConfiguration)(uint)this.SmcSettings.getValue("LockMode3").Data;
                return (lockMode & Flag322LockModeConfiguration.Momentary) == Flag322LockModeConfiguration.Momentary;
            }
        }

        /// <summary>
        /// The partial mode momentary.
        /// </summary>
        public bool PartialModeMomentary
        {
            get
            {
                Flag7PartialConfiguration lockMode = (Flag7PartialConfiguration)(byte)this.SmcSettings.getValue("PartialMode").Data;
                return (lockMode & Flag7PartialConfiguration.Momentary) == Flag7PartialConfiguration.Momentary;
            }
        }
        #endregion

        #region comms control system

        /// <summary>
        /// Gets the temperature ambient.
        /// </summary>
        public byte TemperatureAmbient
        {
            get
            {
                return (byte)this.SmcSettings.getValue("AmbientTemperature").Data;
            }
        }

        /// <summary>
        /// Gets the temperature case.
        /// </summary>
        public byte TemperatureCase
        {
            get
            {
                return (byte)this.SmcSettings.getValue("CaseTemperature").Data;
            }
        }

        /// <summary>
        /// Gets the pos.
        /// </summary>
        public short pos
        {
            get
            {
                return (short)this.SmcSettings.getValue("DoorCurrentPosition").Data;
            }
        }

        /// <summary>
        /// Gets the wid.
        /// </summary>
        public ushort wid
        {
            get
            {
                return (ushort)this.SmcSettings.getValue("DoorSize").Data;
            }
        }

        /// <summary>
        /// Gets the time the last status packet came in.
        /// </summary>
        public DateTime TimeOfLastStatus
        {
            get
            {
                return this.timeOfLastStatus;
            }
        }

        /// <summary>
        /// Gets the last status.
        /// </summary>
        public Flag324SMCStatus LastStatus
        {
            get
            {
                return (Flag324SMCStatus)(uint)this.SmcSettings.getValue("CurrentSMCStatus").Data;
            }
        }
        #endregion
        #region Interface Methods

        /// <summary>
        /// Handles a new uid being inserted into the settings.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DoorControl_EventSMCUIDChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The do request all config packets start.
        /// </summary>
        private void DoRequestAllConfigPacketsStart()
        {
            this.StartBundleTransfer(TransferType.RequestAll);
        }

        /// <summary>
        /// The send fault.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        public void SendFault(ushort x)
        {
            this.SendPacket(new PacketSetupFaults(new SMCFaultRecordN()));
        }

        /// <summary>
        /// The send inst text.
        /// </summary>
        /// <param name="x">
        /// The x.
        /// </param>
        /// <param name="note">
        /// The note.
        /// </param>
        public void SendInstText(ushort x, string note)
        {
            this.SendPacket(new PacketSetupInstNote(x, note));
        }

        /// <summary>
        /// The send inst text.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <param name="note">
        /// The note.
        /// </param>
        public void SendInstText(string key, string note)
        {
            ushort i = (ushort)InstallInformation.NForInstNotesString(key);
            this.SendPacket(new PacketSetupInstNote(i, note));
        }

        /// <summary>
        /// The send service notes.
        /// </summary>
        public void SendServiceNotes()
        {
            foreach (int itm in InstallInformation.ServiceInfo)
            {
                uint x = (uint)itm;
                this.SendPacket(new PacketSetupInstNote(this.smcSettings, x));
            }
        }

        /// <summary>
        /// The send commisioned notes.
        /// </summary>
        public void SendCommisionedNotes()
        {
            foreach (int itm in InstallInformation.CommissionInfo)
            {
                uint x = (uint)itm;
                this.SendPacket(new PacketSetupInstNote(this.smcSettings, x));
            }
        }

        /// <summary>
        /// The send ping.
        /// </summary>
        public void SendPing()
        {
            this.SendPacket(new PacketPingSend());
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // Both timers are disposed here. The event subscriptions stay attached.
            this.statusTimer.Dispose();
            this.SendPacketTimer.Dispose();
        }

        #endregion
    }
}
