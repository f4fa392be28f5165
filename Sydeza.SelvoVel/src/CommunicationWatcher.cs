/*
 * Shows a communicator's traffic in a rich text log and lets the user send packets from a
 * drop-down list. SetWatch attaches two handlers to the communicator and starts the timer. Both
 * handlers lead to commsToWatch_EventDebugDisplay, which moves each event onto the UI thread and
 * adds it to eventQueue. On each tick, timer1_Tick empties the queue into
 * ProcessDedugDisplayEvent, which updates the labels, applies the filter chosen by the radio
 * buttons and appends matching text in colour. RemoveExistingComms undoes SetWatch and runs before
 * a new communicator is attached and when the form closes.
 */
namespace Sydeza.SelvoVel {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;
	using global::CommonUtils;
	using Sydeza.SelvoVel.Communication;
	using Sydeza.SelvoVel.PacketInformation;
	using Sydeza.SelvoVel.SMCCodes;

    /// <summary>
    /// Show messages that are sent and received
    /// </summary>
    public partial class CommunicationWatcher:Form {
        /// <summary>
        /// Stays null until SetWatch runs, so sending, Configure and the tick processing need
        /// SetWatch to have been called first.
        /// </summary>
        private ICommunicate communicatorToWatch = null;

        /// <summary>
        /// SetWatch subscribes this stored delegate, while RemoveExistingComms unsubscribes by
        /// method group; removal still matches because both wrap the same method on the same
        /// instance.
        /// </summary>
        private EventHandler<CommsDisplayEventArgs> eventhandler;

        /// <summary>
        /// Indexed by the numeric value of the message type, so every type that can be shown must
        /// map to one of these seven entries.
        /// </summary>
        private readonly Color[] MessageColor = new Color[] {
            Color.Blue, Color.Green, Color.DarkSlateBlue, Color.DarkGreen, Color.Black, Color.Orange, Color.Red
        };

        private MessageType prevMsgType;

        /// <summary>
        /// Set only by UpdateShowStatus; it chooses which message types ProcessDedugDisplayEvent
        /// appends.
        /// </summary>
        private ShowFilter messagesToShow = ShowFilter.AllData;

        /// <summary>
        /// Enqueued and dequeued only on the UI thread: BeginInvoke runs the enqueue there, and the
        /// Windows Forms timer ticks there, so the queue needs no lock.
        /// </summary>
        private Queue<CommsDisplayEventArgs> eventQueue = new Queue<CommsDisplayEventArgs>();

        /// <summary>
        /// Write position in the ten-slot ring tmpstr; it runs 0 to 9 and then wraps to 0.
        /// </summary>
        private int indme = 0;

        private String[] tmpstr = new string[10];

        private string txt = string.Empty;

        private void communicatorToWatch_RaisePacketEvent(object sender, PacketEventArgs e) {
            // Packet events only become display lines in Command mode; with any other filter they
            // are ignored.
            if (messagesToShow == ShowFilter.Header) {
                string msg = string.Format("{0}, {1}\r\n", HexString.ByteArrayToHexString(e.RecPacket.PBytes), e.RecPacket.PacketDescription);
                // A header of 0xFD marks the packet as outgoing; any other header is treated as
                // incoming. The packet's Command is passed on so the Command filter can match it.
                MessageType msgType = e.RecPacket.Header == 0xFD ? MessageType.OutgoingName : MessageType.IncomingName;
                CommsDisplayEventArgs ev = new CommsDisplayEventArgs(msgType, msg, 0, e.RecPacket.Command);
                commsToWatch_EventDebugDisplay(this, ev);
            }
        }

        /// <summary>
        /// Removes the event handler that receives the information
        /// from the old communications link
        /// </summary>
        private void RemoveExistingComms() {
            // The timer is stopped first so that no tick processes queued events while the
            // communicator is being swapped.
            timer1.Enabled = false;
            if (communicatorToWatch != null) {
                try {
                    communicatorToWatch.EventDebugDisplay -= commsToWatch_EventDebugDisplay;
                    communicatorToWatch.AllPacketEvent -= communicatorToWatch_RaisePacketEvent;
                } catch (Exception ex) {
                    ErrorLogging.Exception("Tried to remove comms", ex);
                    // The failure is logged and then rethrown, so SetWatch and form closing stop
                    // at this point.
                    throw;
                }
            }
        }

        private void commsToWatch_EventDebugDisplay(object sender, CommsDisplayEventArgs e) {
            // Communicator events can arrive on another thread. BeginInvoke queues the work to the
            // UI thread without waiting. If the form's handle is missing, the event is logged and
            // dropped.
            if (this.InvokeRequired) {
                try {
                    this.BeginInvoke(new EventHandler(delegate {
                        EventDebugDisplay(e);
                    }));
                } catch (InvalidOperationException ex) {
                    ErrorLogging.Write("_commsToWatch_EventDebugDisplay " + ex.Message);
                }
            } else {
                EventDebugDisplay(e);
            }
        }

        private void SetGroupText(string text) {
            // The group box title is only rewritten when the description changes, which avoids
            // repainting it for every message.
            if (text != txt) {
                txt = text;
                groupRec.Text = string.Format(CultureInfo.InvariantCulture, "Receiving from {0}", txt);
            }
        }

        private void EventDebugDisplay(CommsDisplayEventArgs e) {
            eventQueue.Enqueue(e);
        }

        /// <summary>
        /// Drains every event queued since the last tick, so bursts are shown together instead of
        /// one repaint per event.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            while (eventQueue.Count > 0) {
                ProcessDedugDisplayEvent(eventQueue.Dequeue());
            }
        }

        /// <summary>
        /// The numeric box is limited to 160–255 (shown in hex), so the conversion always fits in a
        /// byte.
        /// </summary>
        public byte HeaderFilter {
            get {
                return Convert.ToByte(numHeaderSelector.Value);
            }
        }

        private void ProcessDedugDisplayEvent(CommsDisplayEventArgs e) {
            // The counter and status labels are updated for every event, even when Update is
            // unchecked.
            labelBuffer.Text = String.Format(CultureInfo.InvariantCulture, "{0}", e.Counter);
            labelStats.Text = communicatorToWatch.Statistics.Status;
            MessageType msgType = e.MsgType;
            string tosay = e.Message;

            // check if box should update
            if (checkBoxUpdate.Checked && rtbComms != null && !rtbComms.IsDisposed && rtbComms.IsHandleCreated) {
                // When Update is unchecked, queued events are dequeued but their text is
                // discarded.
                rtbComms.SuspendLayout();
                SetGroupText(communicatorToWatch.Description);
               
                //determine if message is to be shown
                bool showthis = false;
                switch (messagesToShow) {
                    case ShowFilter.AllData:
                        showthis = true;
                        break;
                    case ShowFilter.Descriptions:
                        switch (msgType) {
                            case MessageType.OutgoingName:
                            case MessageType.IncomingName:
                            case MessageType.Normal:
                            case MessageType.Error:
                            case MessageType.Warning:
                                showthis = true;
                                break;
                        }
                        break;
                    case ShowFilter.Errors:
                        switch(msgType) {
                            case MessageType.Normal:
                            case MessageType.Error:
                            case MessageType.Warning:
                                showthis = true;
                                break;
                        }
                        break;
                    case ShowFilter.Header:
                        // In Command mode an event is shown only if its Command equals the
                        // selected value; for example, with 0xA5 selected, only events carrying
                        // Command 0xA5 appear.
                        showthis = e.Command == HeaderFilter ? true : false;
                        break;
                }

                // Keeps the last ten messages whether or not they are shown. After the tenth,
                // indme goes from 9 to 10 and resets to 0.
                tmpstr[indme] = tosay;
                indme++;
                if (indme > 9) indme = 0;

                // add to richtext if available
                if (showthis && tosay.Length > 0) {
                    // Caps the log size. At 50,001 characters the oldest 20,000 are removed,
                    // leaving 30,001.
                    if (rtbComms.Text.Length > 50000) rtbComms.Text = rtbComms.Text.Remove(0, 20000);
                    rtbComms.SelectionFont = new Font(rtbComms.SelectionFont, FontStyle.Bold);
                    rtbComms.SelectionColor = MessageColor[(int)msgType];
                    // Messages of the same type as the previous one are appended as they are; when
                    // the type changes, the message is followed by ", ".
                    if (prevMsgType == msgType) {
                        rtbComms.AppendText(tosay);
                    } else {
                        rtbComms.AppendText(tosay + ", ");
                    }
                    prevMsgType = msgType;
                    rtbComms.ScrollToCaret();
                }
                rtbComms.ResumeLayout();
            }
        }

        /// <summary>
        /// Detaches any previous communicator before subscribing. The value must be non-null,
        /// because its events are subscribed to directly.
        /// </summary>
        public void SetWatch(ICommunicate value) {
            this.RemoveExistingComms();
            communicatorToWatch = value;
            communicatorToWatch.EventDebugDisplay += this.eventhandler;
            communicatorToWatch.AllPacketEvent += communicatorToWatch_RaisePacketEvent;
            groupRec.Text = "Receiving from "+communicatorToWatch.Description;
            timer1.Enabled = true;
        }

        #region Constructors - Form_Load
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CommunicationWatcher() {
            this.InitializeComponent();
            // The handler is created after InitializeComponent, and SetWatch needs it, so the
            // overload below chains to this constructor first.
            this.eventhandler = new EventHandler<CommsDisplayEventArgs>(this.commsToWatch_EventDebugDisplay);
        }

        public CommunicationWatcher(ICommunicate value)
            : this() {
            this.SetWatch(value);
        }

        private void FormComms_Load(object sender, EventArgs e) {
            comboSendPkts.MaxDropDownItems = 40;
            int i = 0;
            // Fills the Send list from the packet list; each item is a Packet object, which
            // sendSelectedPacket casts back.
            List<Packet> _sendPackets=PacketFunctions.ListOfSendPackets();
            foreach (Packet item in _sendPackets){
                        i++;
                        comboSendPkts.Items.Add(item);
            }
            ErrorLogging.WriteLine("Items {0} max {1}", i, comboSendPkts.MaxDropDownItems);
        }
        #endregion

        #region Buttons etc
        private void noToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            this.saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
            // Saved as plain text, so the colours and bold styling are not written to the file.
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK && this.saveFileDialog1.FileName.Length > 0) {
                this.rtbComms.SaveFile(this.saveFileDialog1.FileName, RichTextBoxStreamType.PlainText);
            }
        }

       
        private void comboSendPkts_KeyPress_1(object sender, KeyPressEventArgs e) {
            // Character 13 is Enter, which sends the selected packet the same way as the Send
            // button.
            if (e.KeyChar == (char)13) {
                this.sendSelectedPacket();
            }
        }

        /// <summary>
        /// Send button pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendPkt_Click(object sender, EventArgs e) {
            this.sendSelectedPacket();
        }

        private void sendSelectedPacket() {
            // SelectedItem is null when nothing is chosen, and in that case nothing is sent.
            Packet pk = (Packet)this.comboSendPkts.SelectedItem;

            if (pk != null) {
                communicatorToWatch.SendPacket(pk);
            }
        }

        private void radioButtonAllData_CheckedChanged(object sender, EventArgs e) {
            this.UpdateShowStatus();
        }

        private void radioButtonOutPackets_CheckedChanged(object sender, EventArgs e) {
            this.UpdateShowStatus();
        }

        private void radioButtonPacketsOnly_CheckedChanged(object sender, EventArgs e) {
            this.UpdateShowStatus();
        }

        /// <summary>
        /// Each radio button's CheckedChanged calls this method, so it can run twice per switch
        /// (once for the button losing the check and once for the one gaining it); both calls give
        /// the same result. If no button is checked, the filter stays as it was.
        /// </summary>
        private void UpdateShowStatus() {
            if (radioButtonAllData.Checked) {
                messagesToShow = ShowFilter.AllData;
            }
            if (radioButtonPacketsDesc.Checked) {
                messagesToShow = ShowFilter.Descriptions;
            }
            if (radioButtonErrors.Checked) {
                messagesToShow = ShowFilter.Errors;
            }
            if (radioButtonHeader.Checked) {
                messagesToShow = ShowFilter.Header;
            }
        }

        #endregion

        private void configureToolStripMenuItem_Click(object sender, EventArgs e) {
            communicatorToWatch.ShowConfigureGui();
        }

        /// <summary>
        /// Unsubscribing on close keeps the communicator from calling into the closed form.
        /// </summary>
        private void FormComms_FormClosing(object sender, FormClosingEventArgs e) {
            this.RemoveExistingComms();
        }

        
        private void radioButtonHeader_CheckedChanged(object sender, EventArgs e) {
            this.UpdateShowStatus();
        }

    }
}
