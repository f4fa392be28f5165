/*
 * Shows an FTDI communicator's device serials and a fixed list of baud rates in two drop-down
 * lists, and writes each selection the user makes straight back to the communicator. The dtr and
 * rts boxes drive those lines directly. Status events from the communicator are moved onto the UI
 * thread and shown in two labels. RefreshPorts binds and selects the lists under the selfChange
 * guard, so the selection handlers only pass on changes the user makes. The instance must be built
 * with the communicator overload, because Load and every handler use that field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Sydeza.SelvoVel.Communication
{
    using System.Collections.Generic;
    using Sydeza.SelvoVel.PacketInformation;
    using Sydeza.SelvoVel.SMCCodes;
    using global::CommonUtils;

    /// <summary>
    /// Dialog that edits the settings of an FTDICommunicator. Each change is applied to the
    /// communicator as soon as it is made, and there is no OK/Cancel step.
    /// </summary>
    public class FTDIConfigure : Form
    {
        private FTDICommunicator communicator;
        private ComboBox comboBox1;
        private ComboBox comboBoxPort;
        private Button buttonClose;
        private ComboBox comboBoxBaud;
        private Button buttonRefresh;
        private Label label1;
        private CheckBox checkBoxDtr;
        private CheckBox checkBoxRts;
        private Button button1;
        private ToolTip toolTip1;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label labelSerialBaud;
        /// <summary>
        /// Index 2 (38400) is the fallback selection when the communicator's rate is not in this
        /// list.
        /// </summary>
        private List<int> baudRates = new List<int>() {9600, 19200, 38400, 56800, 62500, 100000, 115200, 125000, 154000, 200000 };
        /// <summary>
        /// True only while RefreshPorts runs, so the SelectedIndexChanged events it triggers are
        /// not written back to the communicator.
        /// </summary>
        private bool selfChange = false;
        private IContainer components = null;

        public FTDIConfigure()
        {
            this.InitializeComponent();
        }

        public FTDIConfigure(FTDICommunicator communicator) : this()
        {
            // Assigned before RefreshPorts, which reads the communicator's port list, serial and
            // rate.
            this.communicator = communicator;
            this.RefreshPorts();
        }

        /// <summary>
        /// Event handler for Load
        /// </summary>
        /// <param name="sender">Originating object</param>
        /// <param name="e">Provides more form specific information</param>
        private void FTDIConfigure_Load(object sender, EventArgs e)
        {
            // Comms events can arrive on a non-UI thread, so the handler below marshals them
            // before touching labels.
            this.communicator.RaiseCommsEvent += this.communicator_RaiseCommsEvent;
        }

        private void communicator_RaiseCommsEvent(object sender, CommsEventArgs e)
        {
            // BeginInvoke throws InvalidOperationException if the window handle is not yet created
            // or is already gone. That case is logged and the update is dropped.
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) =>
                    {
                        // The status comes from the event that was captured, while the serial and
                        // rate shown are read from the communicator when this delegate runs on the
                        // UI thread.
                        this.SettingsChanged(e);
                    }));
                }
                catch (InvalidOperationException msg)
                {
                    ErrorLogging.Write("_asp_RaiseCommsEvent {0}", msg.Message);
                }
            }
            else
            {
                this.SettingsChanged(e);
            }
        }

        private void SettingsChanged(CommsEventArgs e)
        {
            this.label1.Text = string.Format(CultureInfo.InvariantCulture, "{0}", e.Status);
            // Reads the communicator's properties rather than the event, so the label also shows
            // rate changes that raised no status event of their own.
            this.labelSerialBaud.Text = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", communicator.SelectedSerial, communicator.BaudRate);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.RefreshPorts();
        }

        /// <summary>
        /// Rebinds both combos to the communicator's current lists and selects its current port and
        /// rate.
        /// </summary>
        private void RefreshPorts()
        {
            // Assigning DataSource and SelectedIndex raises SelectedIndexChanged. This flag keeps
            // those handlers from writing the transient selections back into the communicator.
            this.selfChange = true;
            // The list is rebuilt before binding, so the port combo shows the devices present now.
            this.communicator.RefreshPortList();
            this.comboBoxPort.DataSource = this.communicator.PortList;
            this.comboBoxBaud.DataSource = this.baudRates;
            // If the stored serial is not in the refreshed list, the combo keeps whatever binding
            // selected, and the communicator is left unchanged.
            if (this.communicator.PortList.Contains(this.communicator.SelectedSerial))
            {
                this.comboBoxPort.SelectedIndex = this.communicator.PortList.IndexOf(this.communicator.SelectedSerial);
            }

            if (this.baudRates.Contains(this.communicator.BaudRate))
            {
                this.comboBoxBaud.SelectedIndex = this.baudRates.IndexOf(this.communicator.BaudRate);
            }
            else
            {
                // Because selfChange is still true, showing 38400 here leaves the communicator's
                // actual rate unchanged until the user picks one.
                this.comboBoxBaud.SelectedIndex = 2;
            }

            this.selfChange = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The boxes start unchecked and are never read back from the communicator, so they show
        /// only what this dialog last set.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool state = this.checkBoxDtr.Checked;
            this.communicator.SetDTR(state);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            bool state = this.checkBoxRts.Checked;
            this.communicator.SetRTS(state);
        }

        private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.selfChange)
            {
                // The combo is bound to PortList, so the selected index maps directly into it.
                this.communicator.SelectedSerial = this.communicator.PortList[this.comboBoxPort.SelectedIndex];
            }
        }

        private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.selfChange)
            {
                // The combo is bound to baudRates, so the index maps straight into it; for
                // example, index 6 gives 115200.
                this.communicator.BaudRate = this.baudRates[this.comboBoxBaud.SelectedIndex];
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The device is told to change rate first. After one second the local side follows.
            // selfChange is false here, so the combo change reaches the communicator through
            // comboBoxBaud_SelectedIndexChanged.
            this.communicator.SendPacket(new PacketActionOne(CodeActionOne.DataRate, 4));
            // This runs on the UI thread, so the form neither repaints nor handles marshalled
            // status updates during the one-second wait.
            System.Threading.Thread.Sleep(1000);
            // IndexOf(115200) is 6, which selects that rate and, through the change handler, sets
            // the communicator's BaudRate.
            this.comboBoxBaud.SelectedIndex = this.baudRates.IndexOf(115200);
            // Disabled after one use. Reopening the dialog enables it again.
            this.button1.Enabled = false;
        }

        /// <summary>
        /// components owns the tooltip. The child controls are released by the base Form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout puts the port, rate and line controls in the Control group and the two
        /// status labels in the Status group, and it connects every event handler. buttonClose is
        /// also the form's CancelButton, so pressing Escape runs the same close path.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.comboBox1 = new ComboBox();
            this.comboBoxPort = new ComboBox();
            this.buttonClose = new Button();
            this.comboBoxBaud = new ComboBox();
            this.buttonRefresh = new Button();
            this.label1 = new Label();
            this.checkBoxDtr = new CheckBox();
            this.checkBoxRts = new CheckBox();
            this.button1 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.labelSerialBaud = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new Point(0, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new Point(118, 19);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new Size(222, 21);
            this.comboBoxPort.TabIndex = 0;
            this.comboBoxPort.SelectedIndexChanged += new EventHandler(this.comboBoxPort_SelectedIndexChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(309, 254);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.button1_Click);
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBaud.FormattingEnabled = true;
            this.comboBoxBaud.Location = new Point(118, 46);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new Size(121, 21);
            this.comboBoxBaud.TabIndex = 2;
            this.comboBoxBaud.SelectedIndexChanged += new EventHandler(this.comboBoxBaud_SelectedIndexChanged);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.DialogResult = DialogResult.Cancel;
            this.buttonRefresh.Location = new Point(228, 254);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Comms Status";
            // 
            // checkBoxDtr
            // 
            this.checkBoxDtr.AutoSize = true;
            this.checkBoxDtr.Location = new Point(12, 74);
            this.checkBoxDtr.Name = "checkBoxDtr";
            this.checkBoxDtr.Size = new Size(38, 17);
            this.checkBoxDtr.TabIndex = 5;
            this.checkBoxDtr.Text = "dtr";
            this.checkBoxDtr.UseVisualStyleBackColor = true;
            this.checkBoxDtr.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBoxRts
            // 
            this.checkBoxRts.AutoSize = true;
            this.checkBoxRts.Location = new Point(12, 97);
            this.checkBoxRts.Name = "checkBoxRts";
            this.checkBoxRts.Size = new Size(37, 17);
            this.checkBoxRts.TabIndex = 6;
            this.checkBoxRts.Text = "rts";
            this.checkBoxRts.UseVisualStyleBackColor = true;
            this.checkBoxRts.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new Point(12, 254);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Try 115200";
            this.toolTip1.SetToolTip(this.button1, "Will attempt to configure the SMC for 115200 baud. Only works if connected. SMC will change back to default rate after 3s.");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "FTDI Serial Number";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Baud rate";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxPort);
            this.groupBox1.Controls.Add(this.comboBoxBaud);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBoxDtr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBoxRts);
            this.groupBox1.Location = new Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(395, 147);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelSerialBaud);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(0, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(395, 92);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status";
            // 
            // labelSerialBaud
            // 
            this.labelSerialBaud.AutoSize = true;
            this.labelSerialBaud.Location = new Point(7, 54);
            this.labelSerialBaud.Name = "labelSerialBaud";
            this.labelSerialBaud.Size = new Size(64, 13);
            this.labelSerialBaud.TabIndex = 5;
            this.labelSerialBaud.Text = "Serial, Baud";
            // 
            // FTDIConfigure
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(396, 289);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FTDIConfigure";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure FTDI Device";
            this.Load += new EventHandler(this.FTDIConfigure_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
