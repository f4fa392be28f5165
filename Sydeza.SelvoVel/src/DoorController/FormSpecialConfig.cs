/*
 * A Windows Forms dialog that runs service and setup actions on an attached controller through a
 * DoorControl: resetting records, writing a six-byte unique ID, and building and sending expiry
 * codes. On load it fills the ID labels, requests a service record, and subscribes to the
 * unique-ID and settings-changed events. Both handlers hand the refresh to the UI thread with
 * BeginInvoke, and closing the form removes both subscriptions. Most service buttons send an
 * action code and then request the service record again so the labels refresh. On the expiry tab,
 * the chosen UID, mode and hour count produce a ten-byte code kept in a field, which Send
 * transmits.
 */
namespace Sydeza.SelvoVel.DoorController
{
	using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Sydeza.SelvoVel.PacketInformation;
    using Sydeza.SelvoVel.SMCCodes;
    using global::CommonUtils;
    public class FormSpecialConfig : Form
	{
        /// <summary>
        /// Only the one-argument constructor sets this field. Load dereferences it, so the form
        /// must be built with a DoorControl before it is shown.
        /// </summary>
        DoorControl doorControl;
		private GroupBox groupBox1;
		private Button buttonResetServiceRecord;
		private Button button2;
		private Button buttonResetOnTimeRecord;
		private NumericUpDown numericUpDownID6;
		private Button buttonResetFaultRecord;
		private Button buttonResetInstallation;
		private NumericUpDown numericUpDownID5;
		private Label label3;
		private NumericUpDown numericUpDownID4;
		private NumericUpDown numericUpDownID1;
		private NumericUpDown numericUpDownID3;
		private Label labelID1;
		private NumericUpDown numericUpDownID2;
		private Label labelID2;
		private Label label1;
		private Label labelID3;
		private Label labelID4;
		private Label labelID6;
		private Label labelID5;
		private Button button3;
		private Label labelOnTime;
		private Label labelFaultRecords;
		private Label labelServiceDate;
		private Button button1;
		private GroupBox groupBox2;
		private Button button4;
		private Button buttonReset;
        private TabControl tabControl1;
        private TabPage tabPageService;
        private TabPage tabPageExpiry;
        private Label label11;
        private NumericUpDown numericUpDownExpiryHours;
        private Label label10;
        private Label label2;
        private Label labelAttachedUID;
        private Label label14;
        private Label label13;
        private Label label12;
        private DateTimePicker dateTimePickerExpiry;
        private DateTimePicker dateTimePickerStart;
        private Label label16;
        private TextBox textBoxExpiryCode;
        private Label label15;
        private ComboBox comboBoxExpiry;
        private Button buttonSend;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private TextBox textBoxHours;

        /// <summary>
        /// This is the UID the expiry code is computed against. NewUIDEntered and
        /// labelAttachedUID_Click replace it, and CalculateCode passes it by ref.
        /// </summary>
        SMCUniqueID codeUid = new SMCUniqueID();
        /// <summary>
        /// CalculateCode fills this buffer, and buttonSend_Click sends whatever it holds at that
        /// moment.
        /// </summary>
        byte[] expiryCode = new byte[10];
        private GroupBox groupBox5;
        private Label labelEstimatedDate;
        private Label labelExpiryMode;
        private Label labelTimeToExpiry;
        private Button button5;
        private Label label4;
        private Label labelUIDView;
        private MaskedTextBox maskedTextBoxEnterUID;
        private Button button6;

        private IContainer components = null;
		public FormSpecialConfig()
		{           
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to this() creates all controls before doorControl is stored.
        /// </summary>
        public FormSpecialConfig(DoorControl adc)
            : this()
        {
            doorControl = adc;
        }

        private void FormSpecialConfig_Load(object sender, EventArgs e)
        {
            fillLabelsWithID();
            doorControl.RequestServiceRecord();
            // These subscriptions must stay paired with the removals in
            // FormSpecialConfig_FormClosing, or the DoorControl keeps calling into a closed form.
            doorControl.UniqueIdReceived += doorControl_EventPacketReceived;
            doorControl.SmcSettings.EventSMCSettingsChanged += 
                new EventHandler<SettingsChangedEventArgs>(doorControl_EventSMCSettingsChanged);
            // Only the combo is bound here. The expiry status labels are filled by FillControls,
            // which runs only when a settings-changed event arrives.
            FillExpiryControls();
        }

        void doorControl_EventSMCSettingsChanged(object sender, SettingsChangedEventArgs e)
        {
            try
            {
                // BeginInvoke posts FillControls to the form's UI thread, so it is correct
                // whichever thread raises the event. It throws when no window handle exists, and
                // the catch logs that.
                this.BeginInvoke(new EventHandler(
                    (object a, EventArgs b) =>
                    {
                        FillControls();
                    }));
            }
            catch (Exception ex)
            {
                ErrorLogging.Write("doorControl_EventSMCSettingsChanged {0}", ex.Message);
            }
        }

        private void FormSpecialConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            doorControl.UniqueIdReceived -= doorControl_EventPacketReceived;
            doorControl.SmcSettings.EventSMCSettingsChanged -=
                doorControl_EventSMCSettingsChanged;
        }

        void doorControl_EventPacketReceived(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new EventHandler(
                    (object a, EventArgs b) =>
                    {
                        fillLabelsWithID();
                    }));
            }
            catch (Exception ex)
            {
                ErrorLogging.Write("show special conf {0}", ex.Message);
                return;
            }

        }

        /// <summary>
        /// Exceptions from the device call are logged and not rethrown. Callers therefore go on to
        /// request the service record even when the action failed.
        /// </summary>
        public void DoActionZeroFunction(CodeActionZero x)
        {
            try
            {
                doorControl.ActionZeroFunction(x);
            }
            catch (Exception ex)
            {
                ErrorLogging.Exception("From Special there was an error", ex);
            }
        }

		private void buttonResetInstallation_Click(object sender, EventArgs e)
		{
			DoActionZeroFunction(CodeActionZero.ResetInstallation);
            doorControl.RequestServiceRecord();
		}

		private void buttonResetFaultRecord_Click(object sender, EventArgs e)
		{
            DoActionZeroFunction(CodeActionZero.ResetFaultRecords);
            doorControl.RequestServiceRecord();
		}

		private void buttonResetOnTimeRecord_Click(object sender, EventArgs e)
		{
            DoActionZeroFunction(CodeActionZero.ResetOnTimeRecord);
            doorControl.RequestServiceRecord();
		}

		private void buttonResetServiceRecord_Click(object sender, EventArgs e)
		{
            DoActionZeroFunction(CodeActionZero.ResetServiceRecord);
            doorControl.RequestServiceRecord();
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

        private void FillControls()
        {
            // Each getValue(...).Data cast assumes the stored type: UInt32 on-time seconds, a
            // DateTime for the last service, a byte for the mode and an int for the expiry hours.
            UInt32 ontime = (UInt32)doorControl.SmcSettings.getValue("PowerOnTime").Data;
            labelOnTime.Text = string.Format(CultureInfo.InvariantCulture, "On Time {0}s", ontime);
            labelFaultRecords.Text = string.Format(CultureInfo.InvariantCulture, "Fault Count {0}",
                doorControl.SmcSettings.FaultCount);
            DateTime datetime = (DateTime)doorControl.SmcSettings.getValue("LastServiceRTCDateTime").Data;
            labelServiceDate.Text = string.Format(CultureInfo.InvariantCulture, " {0}",
                datetime.ToString("dd/MM/yy HH:mm:ss"));
            labelAttachedUID.Text =doorControl.SmcSettings.uid.ToString();
            // Expiry Details
            Code9ExpiryMode expiryMode = (Code9ExpiryMode)((byte)doorControl.SmcSettings.getValue("StatusExpiryMode").Data);
            int expiryTime = (int)doorControl.SmcSettings.getValue("StatusExpiryTime").Data;
            // Remaining seconds are the expiry hours in seconds minus on-time seconds. For
            // example, 500 h and 1,000,000 s on give 1,800,000 − 1,000,000 = 800,000 s. The value
            // goes negative once on-time passes the limit.
            int timeLeft = (expiryTime * 3600) - (int)ontime;
            // The estimate adds the remaining seconds to the local clock, so a negative remainder
            // yields a date in the past.
            DateTime estimateedFinalDate = System.DateTime.Now + TimeSpan.FromSeconds((double)timeLeft);

            labelExpiryMode.Text = String.Format(CultureInfo.InvariantCulture, "Expiry Mode {0}", expiryMode);

            labelTimeToExpiry.Text = String.Format(CultureInfo.InvariantCulture, "Expiry Time: {0} hours. Time until expiry {1}s"
                , expiryTime, timeLeft);

            labelEstimatedDate.Text = String.Format(CultureInfo.InvariantCulture, "Estimated expiry date {0}"
                , estimateedFinalDate);
       }

        /// <summary>
        /// Shows the six bytes of the attached device's UID, one hex label per byte.
        /// </summary>
        private void fillLabelsWithID()
        {
            SMCUniqueID currentUniqueID = doorControl.SmcSettings.uid;
            labelID1.Text = HexString.ByteToString(currentUniqueID.ID6[0]);
            labelID2.Text = HexString.ByteToString(currentUniqueID.ID6[1]);
            labelID3.Text = HexString.ByteToString(currentUniqueID.ID6[2]);
            labelID4.Text = HexString.ByteToString(currentUniqueID.ID6[3]);
            labelID5.Text = HexString.ByteToString(currentUniqueID.ID6[4]);
            labelID6.Text = HexString.ByteToString(currentUniqueID.ID6[5]);
        }

        /// <summary>
        /// Each box has a maximum of 255, so every value fits a byte. The new ID is sent first,
        /// then a service record is requested so the labels update from the reply.
        /// </summary>
        private void setUniqueID()
        {
            byte[] IdStuff = new byte[6];
            IdStuff[0x00] = (byte)numericUpDownID1.Value;
            IdStuff[0x01] = (byte)numericUpDownID2.Value;
            IdStuff[0x02] = (byte)numericUpDownID3.Value;
            IdStuff[0x03] = (byte)numericUpDownID4.Value;
            IdStuff[0x04] = (byte)numericUpDownID5.Value;
            IdStuff[0x05] = (byte)numericUpDownID6.Value;
            SMCUniqueID newuid = new SMCUniqueID(IdStuff,0);
            doorControl.SetUniqueID(newuid);
            doorControl.RequestServiceRecord();
        }

        /// <summary>
        /// This only fills the six boxes; setUniqueID must run to send them. The seed packs hour,
        /// minute, second and millisecond by 8-bit shifts. For 14:30:05.250:
        /// ((14&lt;&lt;8)+30)=3614, &lt;&lt;8 = 925184, +5 = 925189, &lt;&lt;8 = 236848384, +250 =
        /// 236848634. Hour 23 still fits an int.
        /// </summary>
        private void randomUniqueID()
        {
            DateTime dt = System.DateTime.Now;
            int millisecond=dt.Millisecond;
            int minute = dt.Minute;
            int second=dt.Second;
            int hour=dt.Hour;
            int seedIt = (((((hour<<8)+minute)<<8)+second)<<8) + millisecond;

            Random UIDrandom = new Random(seedIt); 
             byte[] IdStuff = new byte[6];
            UIDrandom.NextBytes(IdStuff);
            numericUpDownID1.Value =IdStuff[0x00];
            numericUpDownID2.Value = IdStuff[0x01];
            numericUpDownID3.Value = IdStuff[0x02];
            numericUpDownID4.Value = IdStuff[0x03];
            numericUpDownID5.Value = IdStuff[0x04];
            numericUpDownID6.Value = IdStuff[0x05];

        }

		private void button2_Click(object sender, EventArgs e)
		{
			setUniqueID();
		}

        private void button3_Click(object sender, EventArgs e)
        {
            randomUniqueID();
        }


        /// <summary>
        /// The RTC is set before the factory reset. If the first three UID bytes read back as zero,
        /// a random ID is generated and written first, so the reset runs with an ID already in
        /// place.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            doorControl.SetRTCToNow();
            SMCUniqueID testCurrentUniqueId = doorControl.SmcSettings.uid;
            if(testCurrentUniqueId.ID6[0x00]==0 &&
                testCurrentUniqueId.ID6[0x01]==0 &&
                testCurrentUniqueId.ID6[0x02]==0)
            {
                randomUniqueID();
                setUniqueID();
            }
            DoActionZeroFunction(CodeActionZero.ResetFactory);
            doorControl.RequestServiceRecord();
        }

        private void button4_Click(object sender, EventArgs e)
        {
			DoActionZeroFunction(CodeActionZero.ResetToDefaults);
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
			DoActionZeroFunction(CodeActionZero.ResetSMC);
        }

        private void FillExpiryControls()
        {
            // DisplayMember shows each item's Label, and ValueMember makes SelectedValue return
            // its Mode.
            comboBoxExpiry.DataSource = ExpiryModeLabel.GetList();
            comboBoxExpiry.DisplayMember = "Label";
            comboBoxExpiry.ValueMember = "Mode";
        }

        private Code9ExpiryMode GetCode9FromCombo()
        {
            // The cast needs a selected item; with nothing selected SelectedValue is null and the
            // unboxing throws.
            return ((Code9ExpiryMode)comboBoxExpiry.SelectedValue);
        }

        private UInt16 GetNumberOfHours()
        {
            // The designer maximum of 65534 keeps the decimal within UInt16.
            return (UInt16)numericUpDownExpiryHours.Value;
        }

        private void comboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only hour changes and the Calculate button recompute the code; changing the mode alone
        /// does not.
        /// </summary>
        private void numericUpDownExpiryHours_ValueChanged(object sender, EventArgs e)
        {
            CalculateCode();
        }

        private void maskedTextBoxEnterUID_TextChanged(object sender, EventArgs e)
        {
            NewUIDEntered();
        }

        /// <summary>
        /// An empty box falls back to the attached device's UID. Otherwise the hex text is parsed
        /// into a six-byte buffer: shorter results leave the trailing bytes zero, and longer ones
        /// are cut to six.
        /// </summary>
        private void NewUIDEntered()
        {
            String maskedText = string.Format(CultureInfo.InvariantCulture, "{0}", maskedTextBoxEnterUID.Text);
            if (maskedTextBoxEnterUID.Text.Length < 1)
            {              
                codeUid = doorControl.SmcSettings.uid;
            }
            else
            {
                bool conversionFailed = true;
                byte[] byteArray = new byte[6];
                byte[] tempByteArray;
                try
                {
                    tempByteArray = HexString.HexStringToByteArray(maskedText);
                    conversionFailed = false;
                }
                finally
                {
                    if (conversionFailed) tempByteArray = new byte[6];
                }
                Array.Copy(tempByteArray, byteArray, Math.Min(tempByteArray.Length, 6));
                codeUid = new SMCUniqueID(byteArray, 0x00);
            }
            ShowCodeUID();
        }



        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void ShowCodeUID()
        {
            labelUIDView.Text = codeUid.ToString();
        }

        private void CalculateCode()
        {
            // The placeholder stays visible only if a later step throws before ShowExpiryCode
            // runs.
            textBoxExpiryCode.Text = "No Code Yet!";

            ExpiryCode calculate = new ExpiryCode();

            calculate.TestMe();

            ExpiryModeStruct stDataStruct = new ExpiryModeStruct();

            stDataStruct.ExpiryTime = (UInt16)GetNumberOfHours();
            stDataStruct.ExpiryMode = ((byte)GetCode9FromCombo());
            // This fills expiryCode from codeUid plus the mode and hours.
            calculate.CreateCodeWithData(ref expiryCode, ref codeUid, ref stDataStruct);

            // test other way
            byte[] codeCopy = new byte[10];
            Array.Copy(expiryCode, codeCopy, 10);
            ExpiryModeStruct stDataStructNew = new ExpiryModeStruct();
            // The 99 markers make it visible on the console whether decoding the copied code
            // overwrote the struct with the encoded mode and hours.
            stDataStructNew.ExpiryMode = 99;
            stDataStructNew.ExpiryTime = 99;
            calculate.CreateDataWithCode(ref codeCopy, ref codeUid, ref stDataStructNew);
            ShowExpiryCode();
            Console.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0} {1} {2}"
                , HexString.ByteArrayToHexString(codeCopy), stDataStructNew.ExpiryMode, stDataStructNew.ExpiryTime));
        }

        private void ShowExpiryCode()
        {
            textBoxExpiryCode.Text = HexString.ByteArrayToHexString(expiryCode); ;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            CalculateCode();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {

            // The stored code is sent without recalculating, so it reflects the last Calculate or
            // hour change.
            doorControl.SendPacket(new PacketSetupExpiryInfo(expiryCode));
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            ShowHoursBetweenDates();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            ShowHoursBetweenDates();
        }

        private void ShowHoursBetweenDates()
        {
            // The span is expiry minus start; an expiry before the start gives negative hours.
            TimeSpan span = (dateTimePickerExpiry.Value - dateTimePickerStart.Value);
            // The (int) cast truncates toward zero, so 36.5 h shows 36 and −1.5 h shows −1.
            textBoxHours.Text = string.Format(CultureInfo.InvariantCulture, "{0:d}", (int)span.TotalHours);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // This sends the selected mode and hour count directly, without building an expiry
            // code.
            doorControl.SendPacket(new PacketSetupExpiryDev(GetCode9FromCombo()
                ,GetNumberOfHours()));
        }

        private void labelAttachedUID_Click(object sender, EventArgs e)
        {
            // Setting the masked text raises TextChanged, so NewUIDEntered re-parses the displayed
            // UID into codeUid before ShowCodeUID runs again.
            codeUid = doorControl.SmcSettings.uid;
            maskedTextBoxEnterUID.Text = codeUid.ToString();
            ShowCodeUID();
        }

        /// <summary>
        /// This disposes the designer container when present, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer builds the layout and wires every handler. The six hex ID boxes range 0–255
        /// and start at 255, and the expiry-hours box allows up to 65534.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.button3 = new Button();
            this.button2 = new Button();
            this.numericUpDownID6 = new NumericUpDown();
            this.numericUpDownID5 = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownID4 = new NumericUpDown();
            this.numericUpDownID1 = new NumericUpDown();
            this.numericUpDownID3 = new NumericUpDown();
            this.labelID1 = new Label();
            this.numericUpDownID2 = new NumericUpDown();
            this.labelID2 = new Label();
            this.label1 = new Label();
            this.labelID3 = new Label();
            this.labelID4 = new Label();
            this.labelID6 = new Label();
            this.labelID5 = new Label();
            this.labelOnTime = new Label();
            this.labelFaultRecords = new Label();
            this.labelServiceDate = new Label();
            this.buttonResetServiceRecord = new Button();
            this.buttonResetOnTimeRecord = new Button();
            this.buttonResetFaultRecord = new Button();
            this.buttonResetInstallation = new Button();
            this.button1 = new Button();
            this.groupBox2 = new GroupBox();
            this.buttonReset = new Button();
            this.button4 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPageService = new TabPage();
            this.tabPageExpiry = new TabPage();
            this.groupBox5 = new GroupBox();
            this.labelTimeToExpiry = new Label();
            this.labelEstimatedDate = new Label();
            this.labelExpiryMode = new Label();
            this.label2 = new Label();
            this.labelAttachedUID = new Label();
            this.groupBox4 = new GroupBox();
            this.textBoxHours = new TextBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.dateTimePickerExpiry = new DateTimePicker();
            this.dateTimePickerStart = new DateTimePicker();
            this.groupBox3 = new GroupBox();
            this.button6 = new Button();
            this.maskedTextBoxEnterUID = new MaskedTextBox();
            this.label4 = new Label();
            this.labelUIDView = new Label();
            this.button5 = new Button();
            this.buttonSend = new Button();
            this.label16 = new Label();
            this.textBoxExpiryCode = new TextBox();
            this.label15 = new Label();
            this.comboBoxExpiry = new ComboBox();
            this.label11 = new Label();
            this.numericUpDownExpiryHours = new NumericUpDown();
            this.label10 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownID6)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownID5)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownID4)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownID1)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownID3)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownID2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageService.SuspendLayout();
            this.tabPageExpiry.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownExpiryHours)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.numericUpDownID6);
            this.groupBox1.Controls.Add(this.numericUpDownID5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDownID4);
            this.groupBox1.Controls.Add(this.numericUpDownID1);
            this.groupBox1.Controls.Add(this.numericUpDownID3);
            this.groupBox1.Controls.Add(this.labelID1);
            this.groupBox1.Controls.Add(this.numericUpDownID2);
            this.groupBox1.Controls.Add(this.labelID2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelID3);
            this.groupBox1.Controls.Add(this.labelID4);
            this.groupBox1.Controls.Add(this.labelID6);
            this.groupBox1.Controls.Add(this.labelID5);
            this.groupBox1.Location = new Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(393, 157);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reset";
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            // 
            // button3
            // 
            this.button3.Location = new Point(25, 112);
            this.button3.Name = "button3";
            this.button3.Size = new Size(130, 30);
            this.button3.TabIndex = 15;
            this.button3.Text = "Random ID";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(237, 112);
            this.button2.Name = "button2";
            this.button2.Size = new Size(130, 30);
            this.button2.TabIndex = 7;
            this.button2.Text = "Set Unique ID";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // numericUpDownID6
            // 
            this.numericUpDownID6.Hexadecimal = true;
            this.numericUpDownID6.Location = new Point(321, 59);
            this.numericUpDownID6.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID6.Name = "numericUpDownID6";
            this.numericUpDownID6.Size = new Size(36, 20);
            this.numericUpDownID6.TabIndex = 6;
            this.numericUpDownID6.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // numericUpDownID5
            // 
            this.numericUpDownID5.Hexadecimal = true;
            this.numericUpDownID5.Location = new Point(279, 59);
            this.numericUpDownID5.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID5.Name = "numericUpDownID5";
            this.numericUpDownID5.Size = new Size(36, 20);
            this.numericUpDownID5.TabIndex = 5;
            this.numericUpDownID5.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 35);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Current Unique ID";
            // 
            // numericUpDownID4
            // 
            this.numericUpDownID4.Hexadecimal = true;
            this.numericUpDownID4.Location = new Point(237, 59);
            this.numericUpDownID4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID4.Name = "numericUpDownID4";
            this.numericUpDownID4.Size = new Size(36, 20);
            this.numericUpDownID4.TabIndex = 4;
            this.numericUpDownID4.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // numericUpDownID1
            // 
            this.numericUpDownID1.Hexadecimal = true;
            this.numericUpDownID1.Location = new Point(110, 59);
            this.numericUpDownID1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID1.Name = "numericUpDownID1";
            this.numericUpDownID1.Size = new Size(36, 20);
            this.numericUpDownID1.TabIndex = 1;
            this.numericUpDownID1.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // numericUpDownID3
            // 
            this.numericUpDownID3.Hexadecimal = true;
            this.numericUpDownID3.Location = new Point(195, 59);
            this.numericUpDownID3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID3.Name = "numericUpDownID3";
            this.numericUpDownID3.Size = new Size(36, 20);
            this.numericUpDownID3.TabIndex = 3;
            this.numericUpDownID3.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelID1
            // 
            this.labelID1.AutoSize = true;
            this.labelID1.Location = new Point(110, 35);
            this.labelID1.Name = "labelID1";
            this.labelID1.Size = new Size(19, 13);
            this.labelID1.TabIndex = 6;
            this.labelID1.Text = "FF";
            // 
            // numericUpDownID2
            // 
            this.numericUpDownID2.Hexadecimal = true;
            this.numericUpDownID2.Location = new Point(152, 59);
            this.numericUpDownID2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownID2.Name = "numericUpDownID2";
            this.numericUpDownID2.Size = new Size(36, 20);
            this.numericUpDownID2.TabIndex = 2;
            this.numericUpDownID2.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labelID2
            // 
            this.labelID2.AutoSize = true;
            this.labelID2.Location = new Point(149, 35);
            this.labelID2.Name = "labelID2";
            this.labelID2.Size = new Size(19, 13);
            this.labelID2.TabIndex = 7;
            this.labelID2.Text = "FF";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "New Unique ID";
            // 
            // labelID3
            // 
            this.labelID3.AutoSize = true;
            this.labelID3.Location = new Point(192, 35);
            this.labelID3.Name = "labelID3";
            this.labelID3.Size = new Size(19, 13);
            this.labelID3.TabIndex = 8;
            this.labelID3.Text = "FF";
            // 
            // labelID4
            // 
            this.labelID4.AutoSize = true;
            this.labelID4.Location = new Point(234, 35);
            this.labelID4.Name = "labelID4";
            this.labelID4.Size = new Size(19, 13);
            this.labelID4.TabIndex = 9;
            this.labelID4.Text = "FF";
            // 
            // labelID6
            // 
            this.labelID6.AutoSize = true;
            this.labelID6.Location = new Point(318, 35);
            this.labelID6.Name = "labelID6";
            this.labelID6.Size = new Size(19, 13);
            this.labelID6.TabIndex = 11;
            this.labelID6.Text = "FF";
            // 
            // labelID5
            // 
            this.labelID5.AutoSize = true;
            this.labelID5.Location = new Point(276, 35);
            this.labelID5.Name = "labelID5";
            this.labelID5.Size = new Size(19, 13);
            this.labelID5.TabIndex = 10;
            this.labelID5.Text = "FF";
            // 
            // labelOnTime
            // 
            this.labelOnTime.AutoSize = true;
            this.labelOnTime.Location = new Point(164, 103);
            this.labelOnTime.Name = "labelOnTime";
            this.labelOnTime.Size = new Size(47, 13);
            this.labelOnTime.TabIndex = 19;
            this.labelOnTime.Text = "On Time";
            // 
            // labelFaultRecords
            // 
            this.labelFaultRecords.AutoSize = true;
            this.labelFaultRecords.Location = new Point(164, 32);
            this.labelFaultRecords.Name = "labelFaultRecords";
            this.labelFaultRecords.Size = new Size(61, 13);
            this.labelFaultRecords.TabIndex = 17;
            this.labelFaultRecords.Text = "Fault Count";
            // 
            // labelServiceDate
            // 
            this.labelServiceDate.AutoSize = true;
            this.labelServiceDate.Location = new Point(164, 67);
            this.labelServiceDate.Name = "labelServiceDate";
            this.labelServiceDate.Size = new Size(69, 13);
            this.labelServiceDate.TabIndex = 16;
            this.labelServiceDate.Text = "Service Date";
            // 
            // buttonResetServiceRecord
            // 
            this.buttonResetServiceRecord.Location = new Point(25, 58);
            this.buttonResetServiceRecord.Name = "buttonResetServiceRecord";
            this.buttonResetServiceRecord.Size = new Size(130, 30);
            this.buttonResetServiceRecord.TabIndex = 12;
            this.buttonResetServiceRecord.Text = "Reset Service Record";
            this.buttonResetServiceRecord.UseVisualStyleBackColor = true;
            this.buttonResetServiceRecord.Click += new EventHandler(this.buttonResetServiceRecord_Click);
            // 
            // buttonResetOnTimeRecord
            // 
            this.buttonResetOnTimeRecord.Location = new Point(25, 94);
            this.buttonResetOnTimeRecord.Name = "buttonResetOnTimeRecord";
            this.buttonResetOnTimeRecord.Size = new Size(130, 30);
            this.buttonResetOnTimeRecord.TabIndex = 13;
            this.buttonResetOnTimeRecord.Text = "Reset On Time Record";
            this.buttonResetOnTimeRecord.UseVisualStyleBackColor = true;
            this.buttonResetOnTimeRecord.Click += new EventHandler(this.buttonResetOnTimeRecord_Click);
            // 
            // buttonResetFaultRecord
            // 
            this.buttonResetFaultRecord.Location = new Point(25, 23);
            this.buttonResetFaultRecord.Name = "buttonResetFaultRecord";
            this.buttonResetFaultRecord.Size = new Size(130, 30);
            this.buttonResetFaultRecord.TabIndex = 10;
            this.buttonResetFaultRecord.Text = "Reset Fault Record";
            this.buttonResetFaultRecord.UseVisualStyleBackColor = true;
            this.buttonResetFaultRecord.Click += new EventHandler(this.buttonResetFaultRecord_Click);
            // 
            // buttonResetInstallation
            // 
            this.buttonResetInstallation.Location = new Point(25, 130);
            this.buttonResetInstallation.Name = "buttonResetInstallation";
            this.buttonResetInstallation.Size = new Size(130, 30);
            this.buttonResetInstallation.TabIndex = 11;
            this.buttonResetInstallation.Text = "Reset Installation";
            this.buttonResetInstallation.UseVisualStyleBackColor = true;
            this.buttonResetInstallation.Click += new EventHandler(this.buttonResetInstallation_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(237, 166);
            this.button1.Name = "button1";
            this.button1.Size = new Size(130, 30);
            this.button1.TabIndex = 20;
            this.button1.Text = "Initalise SMC";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonReset);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.buttonResetServiceRecord);
            this.groupBox2.Controls.Add(this.labelOnTime);
            this.groupBox2.Controls.Add(this.buttonResetInstallation);
            this.groupBox2.Controls.Add(this.labelFaultRecords);
            this.groupBox2.Controls.Add(this.buttonResetFaultRecord);
            this.groupBox2.Controls.Add(this.labelServiceDate);
            this.groupBox2.Controls.Add(this.buttonResetOnTimeRecord);
            this.groupBox2.Location = new Point(6, 166);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(393, 216);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Service";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new Point(322, 23);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(45, 30);
            this.buttonReset.TabIndex = 22;
            this.buttonReset.Text = "reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(25, 166);
            this.button4.Name = "button4";
            this.button4.Size = new Size(130, 30);
            this.button4.TabIndex = 21;
            this.button4.Text = "Reset To Defaults";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageService);
            this.tabControl1.Controls.Add(this.tabPageExpiry);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(432, 430);
            this.tabControl1.TabIndex = 66;
            // 
            // tabPageService
            // 
            this.tabPageService.Controls.Add(this.groupBox1);
            this.tabPageService.Controls.Add(this.groupBox2);
            this.tabPageService.Location = new Point(4, 22);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Padding = new Padding(3);
            this.tabPageService.Size = new Size(424, 404);
            this.tabPageService.TabIndex = 0;
            this.tabPageService.Text = "Service";
            this.tabPageService.UseVisualStyleBackColor = true;
            // 
            // tabPageExpiry
            // 
            this.tabPageExpiry.Controls.Add(this.groupBox5);
            this.tabPageExpiry.Controls.Add(this.groupBox4);
            this.tabPageExpiry.Controls.Add(this.groupBox3);
            this.tabPageExpiry.Location = new Point(4, 22);
            this.tabPageExpiry.Name = "tabPageExpiry";
            this.tabPageExpiry.Padding = new Padding(3);
            this.tabPageExpiry.Size = new Size(424, 404);
            this.tabPageExpiry.TabIndex = 1;
            this.tabPageExpiry.Text = "Expiry Setup";
            this.tabPageExpiry.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelTimeToExpiry);
            this.groupBox5.Controls.Add(this.labelEstimatedDate);
            this.groupBox5.Controls.Add(this.labelExpiryMode);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.labelAttachedUID);
            this.groupBox5.Location = new Point(7, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(409, 111);
            this.groupBox5.TabIndex = 36;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Expiry Status";
            // 
            // labelTimeToExpiry
            // 
            this.labelTimeToExpiry.AutoSize = true;
            this.labelTimeToExpiry.Location = new Point(12, 63);
            this.labelTimeToExpiry.Name = "labelTimeToExpiry";
            this.labelTimeToExpiry.Size = new Size(174, 13);
            this.labelTimeToExpiry.TabIndex = 36;
            this.labelTimeToExpiry.Text = "Expiry Time 500 hours 33 remaining";
            // 
            // labelEstimatedDate
            // 
            this.labelEstimatedDate.AutoSize = true;
            this.labelEstimatedDate.Location = new Point(12, 85);
            this.labelEstimatedDate.Name = "labelEstimatedDate";
            this.labelEstimatedDate.Size = new Size(200, 13);
            this.labelEstimatedDate.TabIndex = 35;
            this.labelEstimatedDate.Text = "Estimated Expiry Date  5:14pm 13/08/09";
            // 
            // labelExpiryMode
            // 
            this.labelExpiryMode.AutoSize = true;
            this.labelExpiryMode.Location = new Point(12, 41);
            this.labelExpiryMode.Name = "labelExpiryMode";
            this.labelExpiryMode.Size = new Size(65, 13);
            this.labelExpiryMode.TabIndex = 34;
            this.labelExpiryMode.Text = "Expiry Mode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Current Unique ID";
            // 
            // labelAttachedUID
            // 
            this.labelAttachedUID.AutoSize = true;
            this.labelAttachedUID.Location = new Point(116, 19);
            this.labelAttachedUID.Name = "labelAttachedUID";
            this.labelAttachedUID.Size = new Size(94, 13);
            this.labelAttachedUID.TabIndex = 13;
            this.labelAttachedUID.Text = "FF FF FF FF FF FF";
            this.labelAttachedUID.Click += new EventHandler(this.labelAttachedUID_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxHours);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.dateTimePickerExpiry);
            this.groupBox4.Controls.Add(this.dateTimePickerStart);
            this.groupBox4.Location = new Point(3, 281);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(413, 115);
            this.groupBox4.TabIndex = 35;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Hours Calculator";
            // 
            // textBoxHours
            // 
            this.textBoxHours.Location = new Point(91, 83);
            this.textBoxHours.Name = "textBoxHours";
            this.textBoxHours.Size = new Size(76, 20);
            this.textBoxHours.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(24, 87);
            this.label14.Name = "label14";
            this.label14.Size = new Size(60, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Total hours";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(24, 56);
            this.label13.Name = "label13";
            this.label13.Size = new Size(61, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Expiry Date";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(24, 27);
            this.label12.Name = "label12";
            this.label12.Size = new Size(55, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "Start Date";
            // 
            // dateTimePickerExpiry
            // 
            this.dateTimePickerExpiry.Location = new Point(91, 52);
            this.dateTimePickerExpiry.Name = "dateTimePickerExpiry";
            this.dateTimePickerExpiry.Size = new Size(200, 20);
            this.dateTimePickerExpiry.TabIndex = 25;
            this.dateTimePickerExpiry.ValueChanged += new EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Location = new Point(91, 23);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new Size(200, 20);
            this.dateTimePickerStart.TabIndex = 24;
            this.dateTimePickerStart.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.maskedTextBoxEnterUID);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.labelUIDView);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.buttonSend);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.textBoxExpiryCode);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.comboBoxExpiry);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.numericUpDownExpiryHours);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new Point(3, 124);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(413, 151);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Expiry Code";
            // 
            // button6
            // 
            this.button6.Location = new Point(321, 15);
            this.button6.Name = "button6";
            this.button6.Size = new Size(75, 23);
            this.button6.TabIndex = 40;
            this.button6.Text = "Normal";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // maskedTextBoxEnterUID
            // 
            this.maskedTextBoxEnterUID.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBoxEnterUID.Location = new Point(122, 19);
            this.maskedTextBoxEnterUID.Mask = "AAAAAAAAAAAA";
            this.maskedTextBoxEnterUID.Name = "maskedTextBoxEnterUID";
            this.maskedTextBoxEnterUID.Size = new Size(127, 18);
            this.maskedTextBoxEnterUID.TabIndex = 39;
            this.maskedTextBoxEnterUID.TextChanged += new EventHandler(this.maskedTextBoxEnterUID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(13, 48);
            this.label4.Name = "label4";
            this.label4.Size = new Size(55, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Unique ID";
            // 
            // labelUIDView
            // 
            this.labelUIDView.AutoSize = true;
            this.labelUIDView.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelUIDView.Location = new Point(120, 48);
            this.labelUIDView.Name = "labelUIDView";
            this.labelUIDView.Size = new Size(124, 11);
            this.labelUIDView.TabIndex = 37;
            this.labelUIDView.Text = "FF FF FF FF FF FF";
            // 
            // button5
            // 
            this.button5.Location = new Point(321, 95);
            this.button5.Name = "button5";
            this.button5.Size = new Size(75, 23);
            this.button5.TabIndex = 34;
            this.button5.Text = "Calculate";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new Point(321, 121);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(75, 23);
            this.buttonSend.TabIndex = 33;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(13, 126);
            this.label16.Name = "label16";
            this.label16.Size = new Size(63, 13);
            this.label16.TabIndex = 32;
            this.label16.Text = "Expiry Code";
            // 
            // textBoxExpiryCode
            // 
            this.textBoxExpiryCode.Location = new Point(123, 125);
            this.textBoxExpiryCode.Name = "textBoxExpiryCode";
            this.textBoxExpiryCode.ReadOnly = true;
            this.textBoxExpiryCode.Size = new Size(186, 20);
            this.textBoxExpiryCode.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(13, 74);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 13);
            this.label15.TabIndex = 30;
            this.label15.Text = "Expiry Mode";
            // 
            // comboBoxExpiry
            // 
            this.comboBoxExpiry.FormattingEnabled = true;
            this.comboBoxExpiry.Location = new Point(123, 68);
            this.comboBoxExpiry.Name = "comboBoxExpiry";
            this.comboBoxExpiry.Size = new Size(126, 21);
            this.comboBoxExpiry.TabIndex = 29;
            this.comboBoxExpiry.SelectedIndexChanged += new EventHandler(this.comboBoxExpiry_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(13, 100);
            this.label11.Name = "label11";
            this.label11.Size = new Size(87, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Hours until expiry";
            // 
            // numericUpDownExpiryHours
            // 
            this.numericUpDownExpiryHours.Location = new Point(123, 98);
            this.numericUpDownExpiryHours.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            this.numericUpDownExpiryHours.Name = "numericUpDownExpiryHours";
            this.numericUpDownExpiryHours.Size = new Size(61, 20);
            this.numericUpDownExpiryHours.TabIndex = 22;
            this.numericUpDownExpiryHours.ValueChanged += new EventHandler(this.numericUpDownExpiryHours_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(13, 22);
            this.label10.Name = "label10";
            this.label10.Size = new Size(83, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Enter Unique ID";
            // 
            // FormSpecialConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(432, 430);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSpecialConfig";
            this.Text = "SMC Special Configuration";
            this.FormClosing += new FormClosingEventHandler(this.FormSpecialConfig_FormClosing);
            this.Load += new EventHandler(this.FormSpecialConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownID6)).EndInit();
            ((ISupportInitialize)(this.numericUpDownID5)).EndInit();
            ((ISupportInitialize)(this.numericUpDownID4)).EndInit();
            ((ISupportInitialize)(this.numericUpDownID1)).EndInit();
            ((ISupportInitialize)(this.numericUpDownID3)).EndInit();
            ((ISupportInitialize)(this.numericUpDownID2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageService.ResumeLayout(false);
            this.tabPageExpiry.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownExpiryHours)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
