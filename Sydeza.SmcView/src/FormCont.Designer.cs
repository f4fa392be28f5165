namespace Sydeza.SmcView
{
    partial class FormCont
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCont));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxTryRate = new System.Windows.Forms.ComboBox();
            this.pictureBoxCloseObs = new System.Windows.Forms.PictureBox();
            this.pictureBoxOpenObs = new System.Windows.Forms.PictureBox();
            this.labelStatusOpenObs = new System.Windows.Forms.Label();
            this.labelStatusCloseOb = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonTryFast = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxTransmitData = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.numUtil5 = new System.Windows.Forms.NumericUpDown();
            this.numUtil4 = new System.Windows.Forms.NumericUpDown();
            this.numUtil3 = new System.Windows.Forms.NumericUpDown();
            this.numUtil2 = new System.Windows.Forms.NumericUpDown();
            this.numUtil1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxb7 = new System.Windows.Forms.CheckBox();
            this.checkBoxb6 = new System.Windows.Forms.CheckBox();
            this.checkBoxb5 = new System.Windows.Forms.CheckBox();
            this.checkBoxb4 = new System.Windows.Forms.CheckBox();
            this.checkBoxb3 = new System.Windows.Forms.CheckBox();
            this.checkBoxb2 = new System.Windows.Forms.CheckBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button = new System.Windows.Forms.Button();
            this.numericUpDownIref = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSpeedControl = new System.Windows.Forms.CheckBox();
            this.checkBoxContData = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxTime = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.checkBoxRecord = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoStop = new System.Windows.Forms.CheckBox();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonLearnClose = new System.Windows.Forms.Button();
            this.buttonLearnOpen = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseObs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenObs)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIref)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zedGraphControl1.Location = new System.Drawing.Point(197, 103);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(725, 529);
            this.zedGraphControl1.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxTryRate);
            this.groupBox3.Controls.Add(this.pictureBoxCloseObs);
            this.groupBox3.Controls.Add(this.pictureBoxOpenObs);
            this.groupBox3.Controls.Add(this.labelStatusOpenObs);
            this.groupBox3.Controls.Add(this.labelStatusCloseOb);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.buttonTryFast);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.checkBoxTransmitData);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(179, 248);
            this.groupBox3.TabIndex = 146;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data";
            // 
            // comboBoxTryRate
            // 
            this.comboBoxTryRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTryRate.FormattingEnabled = true;
            this.comboBoxTryRate.Items.AddRange(new object[] {
            "100000",
            "56000",
            "57600",
            "115200"});
            this.comboBoxTryRate.Location = new System.Drawing.Point(110, 194);
            this.comboBoxTryRate.Name = "comboBoxTryRate";
            this.comboBoxTryRate.Size = new System.Drawing.Size(63, 21);
            this.comboBoxTryRate.TabIndex = 154;
            this.comboBoxTryRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxTryRate_SelectedIndexChanged);
            // 
            // pictureBoxCloseObs
            // 
            this.pictureBoxCloseObs.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCloseObs.Image")));
            this.pictureBoxCloseObs.Location = new System.Drawing.Point(6, 218);
            this.pictureBoxCloseObs.Name = "pictureBoxCloseObs";
            this.pictureBoxCloseObs.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCloseObs.TabIndex = 153;
            this.pictureBoxCloseObs.TabStop = false;
            // 
            // pictureBoxOpenObs
            // 
            this.pictureBoxOpenObs.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOpenObs.Image")));
            this.pictureBoxOpenObs.Location = new System.Drawing.Point(6, 202);
            this.pictureBoxOpenObs.Name = "pictureBoxOpenObs";
            this.pictureBoxOpenObs.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxOpenObs.TabIndex = 152;
            this.pictureBoxOpenObs.TabStop = false;
            // 
            // labelStatusOpenObs
            // 
            this.labelStatusOpenObs.AutoSize = true;
            this.labelStatusOpenObs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelStatusOpenObs.Location = new System.Drawing.Point(26, 203);
            this.labelStatusOpenObs.Name = "labelStatusOpenObs";
            this.labelStatusOpenObs.Size = new System.Drawing.Size(78, 13);
            this.labelStatusOpenObs.TabIndex = 150;
            this.labelStatusOpenObs.Text = "Open Obstacle";
            // 
            // labelStatusCloseOb
            // 
            this.labelStatusCloseOb.AutoSize = true;
            this.labelStatusCloseOb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelStatusCloseOb.Location = new System.Drawing.Point(26, 218);
            this.labelStatusCloseOb.Name = "labelStatusCloseOb";
            this.labelStatusCloseOb.Size = new System.Drawing.Size(78, 13);
            this.labelStatusCloseOb.TabIndex = 151;
            this.labelStatusCloseOb.Text = "Close Obstacle";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 149;
            this.label7.Text = "label7";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 148;
            this.label5.Text = "label5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 147;
            this.label6.Text = "label6";
            // 
            // buttonTryFast
            // 
            this.buttonTryFast.Location = new System.Drawing.Point(110, 165);
            this.buttonTryFast.Name = "buttonTryFast";
            this.buttonTryFast.Size = new System.Drawing.Size(63, 23);
            this.buttonTryFast.TabIndex = 146;
            this.buttonTryFast.Text = "Try";
            this.buttonTryFast.UseVisualStyleBackColor = true;
            this.buttonTryFast.Click += new System.EventHandler(this.buttonTryFast_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "label1";
            // 
            // checkBoxTransmitData
            // 
            this.checkBoxTransmitData.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxTransmitData.AutoSize = true;
            this.checkBoxTransmitData.Location = new System.Drawing.Point(6, 165);
            this.checkBoxTransmitData.Name = "checkBoxTransmitData";
            this.checkBoxTransmitData.Size = new System.Drawing.Size(98, 23);
            this.checkBoxTransmitData.TabIndex = 145;
            this.checkBoxTransmitData.Text = "Enable ContData";
            this.toolTip1.SetToolTip(this.checkBoxTransmitData, "Click to tell SMC to transmit continuous data");
            this.checkBoxTransmitData.UseVisualStyleBackColor = true;
            this.checkBoxTransmitData.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "label2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.numUtil5);
            this.groupBox1.Controls.Add(this.numUtil4);
            this.groupBox1.Controls.Add(this.numUtil3);
            this.groupBox1.Controls.Add(this.numUtil2);
            this.groupBox1.Controls.Add(this.numUtil1);
            this.groupBox1.Controls.Add(this.checkBoxb7);
            this.groupBox1.Controls.Add(this.checkBoxb6);
            this.groupBox1.Controls.Add(this.checkBoxb5);
            this.groupBox1.Controls.Add(this.checkBoxb4);
            this.groupBox1.Controls.Add(this.checkBoxb3);
            this.groupBox1.Controls.Add(this.checkBoxb2);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button);
            this.groupBox1.Controls.Add(this.numericUpDownIref);
            this.groupBox1.Controls.Add(this.checkBoxSpeedControl);
            this.groupBox1.Controls.Add(this.checkBoxContData);
            this.groupBox1.Location = new System.Drawing.Point(12, 266);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(179, 366);
            this.groupBox1.TabIndex = 145;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control SMC";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(77, 262);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(36, 13);
            this.label27.TabIndex = 144;
            this.label27.Text = "<- pos";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(77, 219);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(36, 13);
            this.label26.TabIndex = 143;
            this.label26.Text = "-> pos";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(94, 300);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 141;
            this.button1.Text = "Send Util";
            this.toolTip1.SetToolTip(this.button1, "send utility values ");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // numUtil5
            // 
            this.numUtil5.Location = new System.Drawing.Point(6, 303);
            this.numUtil5.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numUtil5.Minimum = new decimal(new int[] {
            32000,
            0,
            0,
            -2147483648});
            this.numUtil5.Name = "numUtil5";
            this.numUtil5.Size = new System.Drawing.Size(68, 20);
            this.numUtil5.TabIndex = 140;
            // 
            // numUtil4
            // 
            this.numUtil4.Location = new System.Drawing.Point(6, 281);
            this.numUtil4.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numUtil4.Minimum = new decimal(new int[] {
            32000,
            0,
            0,
            -2147483648});
            this.numUtil4.Name = "numUtil4";
            this.numUtil4.Size = new System.Drawing.Size(68, 20);
            this.numUtil4.TabIndex = 139;
            // 
            // numUtil3
            // 
            this.numUtil3.Location = new System.Drawing.Point(6, 259);
            this.numUtil3.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numUtil3.Minimum = new decimal(new int[] {
            32000,
            0,
            0,
            -2147483648});
            this.numUtil3.Name = "numUtil3";
            this.numUtil3.Size = new System.Drawing.Size(68, 20);
            this.numUtil3.TabIndex = 138;
            // 
            // numUtil2
            // 
            this.numUtil2.Location = new System.Drawing.Point(6, 237);
            this.numUtil2.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numUtil2.Minimum = new decimal(new int[] {
            32000,
            0,
            0,
            -2147483648});
            this.numUtil2.Name = "numUtil2";
            this.numUtil2.Size = new System.Drawing.Size(68, 20);
            this.numUtil2.TabIndex = 137;
            // 
            // numUtil1
            // 
            this.numUtil1.Location = new System.Drawing.Point(6, 215);
            this.numUtil1.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.numUtil1.Minimum = new decimal(new int[] {
            32000,
            0,
            0,
            -2147483648});
            this.numUtil1.Name = "numUtil1";
            this.numUtil1.Size = new System.Drawing.Size(68, 20);
            this.numUtil1.TabIndex = 136;
            // 
            // checkBoxb7
            // 
            this.checkBoxb7.AutoSize = true;
            this.checkBoxb7.Location = new System.Drawing.Point(6, 166);
            this.checkBoxb7.Name = "checkBoxb7";
            this.checkBoxb7.Size = new System.Drawing.Size(38, 17);
            this.checkBoxb7.TabIndex = 132;
            this.checkBoxb7.Text = "b7";
            this.checkBoxb7.UseVisualStyleBackColor = true;
            // 
            // checkBoxb6
            // 
            this.checkBoxb6.AutoSize = true;
            this.checkBoxb6.Location = new System.Drawing.Point(6, 145);
            this.checkBoxb6.Name = "checkBoxb6";
            this.checkBoxb6.Size = new System.Drawing.Size(38, 17);
            this.checkBoxb6.TabIndex = 131;
            this.checkBoxb6.Text = "b6";
            this.checkBoxb6.UseVisualStyleBackColor = true;
            // 
            // checkBoxb5
            // 
            this.checkBoxb5.AutoSize = true;
            this.checkBoxb5.Location = new System.Drawing.Point(6, 124);
            this.checkBoxb5.Name = "checkBoxb5";
            this.checkBoxb5.Size = new System.Drawing.Size(38, 17);
            this.checkBoxb5.TabIndex = 130;
            this.checkBoxb5.Text = "b5";
            this.checkBoxb5.UseVisualStyleBackColor = true;
            // 
            // checkBoxb4
            // 
            this.checkBoxb4.AutoSize = true;
            this.checkBoxb4.Checked = true;
            this.checkBoxb4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxb4.Location = new System.Drawing.Point(6, 103);
            this.checkBoxb4.Name = "checkBoxb4";
            this.checkBoxb4.Size = new System.Drawing.Size(103, 17);
            this.checkBoxb4.TabIndex = 129;
            this.checkBoxb4.Text = "Obstacle Detect";
            this.checkBoxb4.UseVisualStyleBackColor = true;
            // 
            // checkBoxb3
            // 
            this.checkBoxb3.AutoSize = true;
            this.checkBoxb3.Location = new System.Drawing.Point(6, 82);
            this.checkBoxb3.Name = "checkBoxb3";
            this.checkBoxb3.Size = new System.Drawing.Size(89, 17);
            this.checkBoxb3.TabIndex = 128;
            this.checkBoxb3.Text = "PWM Control";
            this.checkBoxb3.UseVisualStyleBackColor = true;
            // 
            // checkBoxb2
            // 
            this.checkBoxb2.AutoSize = true;
            this.checkBoxb2.Checked = true;
            this.checkBoxb2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxb2.Location = new System.Drawing.Point(6, 61);
            this.checkBoxb2.Name = "checkBoxb2";
            this.checkBoxb2.Size = new System.Drawing.Size(119, 17);
            this.checkBoxb2.TabIndex = 127;
            this.checkBoxb2.Text = "Current Limit control";
            this.checkBoxb2.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(94, 181);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 25);
            this.button5.TabIndex = 126;
            this.button5.Text = "Send Flags";
            this.toolTip1.SetToolTip(this.button5, "Send control flags as indicated by checkboxs");
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // button
            // 
            this.button.Location = new System.Drawing.Point(94, 331);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(75, 25);
            this.button.TabIndex = 125;
            this.button.Text = "Send State";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // numericUpDownIref
            // 
            this.numericUpDownIref.Location = new System.Drawing.Point(6, 335);
            this.numericUpDownIref.Name = "numericUpDownIref";
            this.numericUpDownIref.Size = new System.Drawing.Size(52, 20);
            this.numericUpDownIref.TabIndex = 124;
            // 
            // checkBoxSpeedControl
            // 
            this.checkBoxSpeedControl.AutoSize = true;
            this.checkBoxSpeedControl.Checked = true;
            this.checkBoxSpeedControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSpeedControl.Location = new System.Drawing.Point(6, 40);
            this.checkBoxSpeedControl.Name = "checkBoxSpeedControl";
            this.checkBoxSpeedControl.Size = new System.Drawing.Size(124, 17);
            this.checkBoxSpeedControl.TabIndex = 123;
            this.checkBoxSpeedControl.Text = "Brake Speed Control";
            this.checkBoxSpeedControl.UseVisualStyleBackColor = true;
            // 
            // checkBoxContData
            // 
            this.checkBoxContData.AutoSize = true;
            this.checkBoxContData.Checked = true;
            this.checkBoxContData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxContData.Location = new System.Drawing.Point(6, 19);
            this.checkBoxContData.Name = "checkBoxContData";
            this.checkBoxContData.Size = new System.Drawing.Size(38, 17);
            this.checkBoxContData.TabIndex = 122;
            this.checkBoxContData.Text = "b1";
            this.checkBoxContData.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxTime);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.checkBoxAutoStart);
            this.groupBox2.Controls.Add(this.buttonClear);
            this.groupBox2.Controls.Add(this.checkBoxRecord);
            this.groupBox2.Controls.Add(this.checkBoxAutoStop);
            this.groupBox2.Controls.Add(this.buttonExport);
            this.groupBox2.Controls.Add(this.buttonView);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Location = new System.Drawing.Point(401, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(521, 85);
            this.groupBox2.TabIndex = 146;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Recorded Data";
            // 
            // checkBoxTime
            // 
            this.checkBoxTime.AutoSize = true;
            this.checkBoxTime.Location = new System.Drawing.Point(334, 65);
            this.checkBoxTime.Name = "checkBoxTime";
            this.checkBoxTime.Size = new System.Drawing.Size(45, 17);
            this.checkBoxTime.TabIndex = 36;
            this.checkBoxTime.Text = "time";
            this.checkBoxTime.UseVisualStyleBackColor = true;
            this.checkBoxTime.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(250, 54);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(64, 20);
            this.numericUpDown1.TabIndex = 35;
            this.toolTip1.SetToolTip(this.numericUpDown1, "Plot update rate in milli seconds");
            this.numericUpDown1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(334, 19);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(152, 17);
            this.checkBoxAutoStart.TabIndex = 4;
            this.checkBoxAutoStart.Text = "start record on open, close";
            this.checkBoxAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxAutoStart_CheckedChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(6, 22);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 0;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // checkBoxRecord
            // 
            this.checkBoxRecord.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRecord.Checked = true;
            this.checkBoxRecord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRecord.Location = new System.Drawing.Point(6, 51);
            this.checkBoxRecord.Name = "checkBoxRecord";
            this.checkBoxRecord.Size = new System.Drawing.Size(75, 23);
            this.checkBoxRecord.TabIndex = 3;
            this.checkBoxRecord.Text = "Record";
            this.checkBoxRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRecord.UseVisualStyleBackColor = true;
            this.checkBoxRecord.CheckedChanged += new System.EventHandler(this.checkBoxRecord_CheckedChanged);
            // 
            // checkBoxAutoStop
            // 
            this.checkBoxAutoStop.AutoSize = true;
            this.checkBoxAutoStop.Location = new System.Drawing.Point(334, 42);
            this.checkBoxAutoStop.Name = "checkBoxAutoStop";
            this.checkBoxAutoStop.Size = new System.Drawing.Size(79, 17);
            this.checkBoxAutoStop.TabIndex = 5;
            this.checkBoxAutoStop.Text = "record zero";
            this.checkBoxAutoStop.UseVisualStyleBackColor = true;
            this.checkBoxAutoStop.CheckedChanged += new System.EventHandler(this.checkBoxAutoStop_CheckedChanged);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(87, 22);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(87, 51);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(75, 23);
            this.buttonView.TabIndex = 7;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(214, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 28;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(101, 51);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 32;
            this.button7.Text = "Close";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(101, 22);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 31;
            this.button6.Text = "Open";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 635);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(934, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel1.Text = "Status";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonLearnClose);
            this.groupBox4.Controls.Add(this.buttonLearnOpen);
            this.groupBox4.Controls.Add(this.button7);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Location = new System.Drawing.Point(197, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(198, 85);
            this.groupBox4.TabIndex = 147;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Actions";
            // 
            // buttonLearnClose
            // 
            this.buttonLearnClose.Location = new System.Drawing.Point(20, 51);
            this.buttonLearnClose.Name = "buttonLearnClose";
            this.buttonLearnClose.Size = new System.Drawing.Size(75, 23);
            this.buttonLearnClose.TabIndex = 34;
            this.buttonLearnClose.Text = "Learn Close";
            this.buttonLearnClose.UseVisualStyleBackColor = true;
            this.buttonLearnClose.Click += new System.EventHandler(this.buttonLearnClose_Click);
            // 
            // buttonLearnOpen
            // 
            this.buttonLearnOpen.Location = new System.Drawing.Point(20, 22);
            this.buttonLearnOpen.Name = "buttonLearnOpen";
            this.buttonLearnOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonLearnOpen.TabIndex = 33;
            this.buttonLearnOpen.Text = "Learn Open";
            this.buttonLearnOpen.UseVisualStyleBackColor = true;
            this.buttonLearnOpen.Click += new System.EventHandler(this.buttonLearnOpen_Click);
            // 
            // FormCont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 657);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.zedGraphControl1);
            this.KeyPreview = true;
            this.Name = "FormCont";
            this.Text = "Continuous Data";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCont_FormClosed);
            this.Load += new System.EventHandler(this.FormCont_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCont_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormCont_KeyUp);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseObs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenObs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUtil1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIref)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timer1;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.CheckBox checkBoxAutoStop;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.NumericUpDown numUtil5;
        private System.Windows.Forms.NumericUpDown numUtil4;
        private System.Windows.Forms.NumericUpDown numUtil3;
        private System.Windows.Forms.NumericUpDown numUtil2;
        private System.Windows.Forms.NumericUpDown numUtil1;
        private System.Windows.Forms.CheckBox checkBoxb7;
        private System.Windows.Forms.CheckBox checkBoxb6;
        private System.Windows.Forms.CheckBox checkBoxb5;
        private System.Windows.Forms.CheckBox checkBoxb4;
        private System.Windows.Forms.CheckBox checkBoxb3;
        private System.Windows.Forms.CheckBox checkBoxb2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button;
        private System.Windows.Forms.NumericUpDown numericUpDownIref;
        private System.Windows.Forms.CheckBox checkBoxSpeedControl;
        private System.Windows.Forms.CheckBox checkBoxContData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxTransmitData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonLearnClose;
        private System.Windows.Forms.Button buttonLearnOpen;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxTime;
        private System.Windows.Forms.Button buttonTryFast;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBoxCloseObs;
        private System.Windows.Forms.PictureBox pictureBoxOpenObs;
        private System.Windows.Forms.Label labelStatusOpenObs;
        private System.Windows.Forms.Label labelStatusCloseOb;
        private System.Windows.Forms.ComboBox comboBoxTryRate;
    }
}
