namespace Sydeza.SelvoVel.Communication
{
	partial class FormSerialConf
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSerialConf));
			this.labelPort = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.groupBoxConfig = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxBaud = new System.Windows.Forms.ComboBox();
			this.labelCommsStatus = new System.Windows.Forms.Label();
			this.labelInstructions = new System.Windows.Forms.Label();
			this.comboBoxPort = new System.Windows.Forms.ComboBox();
			this.comboBoxTryRate = new System.Windows.Forms.ComboBox();
			this.buttonTryFast = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBoxConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPort
			// 
			this.labelPort.AutoSize = true;
			this.labelPort.Location = new System.Drawing.Point(7, 35);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(59, 13);
			this.labelPort.TabIndex = 0;
			this.labelPort.Text = "Select Port";
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(262, 231);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "Close";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// groupBoxConfig
			// 
			this.groupBoxConfig.Controls.Add(this.pictureBox2);
			this.groupBoxConfig.Controls.Add(this.label1);
			this.groupBoxConfig.Controls.Add(this.comboBoxBaud);
			this.groupBoxConfig.Controls.Add(this.labelCommsStatus);
			this.groupBoxConfig.Controls.Add(this.labelInstructions);
			this.groupBoxConfig.Controls.Add(this.comboBoxPort);
			this.groupBoxConfig.Controls.Add(this.labelPort);
			this.groupBoxConfig.Location = new System.Drawing.Point(12, 12);
			this.groupBoxConfig.Name = "groupBoxConfig";
			this.groupBoxConfig.Size = new System.Drawing.Size(325, 213);
			this.groupBoxConfig.TabIndex = 5;
			this.groupBoxConfig.TabStop = false;
			this.groupBoxConfig.Text = "Serial Port Config";
			this.groupBoxConfig.Enter += new System.EventHandler(this.groupBoxConfig_Enter);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(199, 34);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.TabIndex = 129;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Baud";
			// 
			// comboBoxBaud
			// 
			this.comboBoxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBaud.FormattingEnabled = true;
			this.comboBoxBaud.Items.AddRange(new object[] {
			"9600",
			"19200",
			"38400",
			"56000",
			"57600",
			"62500",
			"100000",
			"115200"});
			this.comboBoxBaud.Location = new System.Drawing.Point(72, 59);
			this.comboBoxBaud.Name = "comboBoxBaud";
			this.comboBoxBaud.Size = new System.Drawing.Size(121, 21);
			this.comboBoxBaud.TabIndex = 5;
			this.comboBoxBaud.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaud_SelectedIndexChanged);
			// 
			// labelCommsStatus
			// 
			this.labelCommsStatus.AutoSize = true;
			this.labelCommsStatus.Location = new System.Drawing.Point(7, 146);
			this.labelCommsStatus.Name = "labelCommsStatus";
			this.labelCommsStatus.Size = new System.Drawing.Size(0, 13);
			this.labelCommsStatus.TabIndex = 4;
			// 
			// labelInstructions
			// 
			this.labelInstructions.AutoSize = true;
			this.labelInstructions.Location = new System.Drawing.Point(6, 100);
			this.labelInstructions.Name = "labelInstructions";
			this.labelInstructions.Size = new System.Drawing.Size(126, 13);
			this.labelInstructions.TabIndex = 3;
			this.labelInstructions.Text = "Select a serial port to use";
			// 
			// comboBoxPort
			// 
			this.comboBoxPort.FormattingEnabled = true;
			this.comboBoxPort.Location = new System.Drawing.Point(72, 32);
			this.comboBoxPort.Name = "comboBoxPort";
			this.comboBoxPort.Size = new System.Drawing.Size(121, 21);
			this.comboBoxPort.TabIndex = 2;
			this.comboBoxPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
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
			this.comboBoxTryRate.Location = new System.Drawing.Point(81, 234);
			this.comboBoxTryRate.Name = "comboBoxTryRate";
			this.comboBoxTryRate.Size = new System.Drawing.Size(63, 21);
			this.comboBoxTryRate.TabIndex = 156;
			// 
			// buttonTryFast
			// 
			this.buttonTryFast.Location = new System.Drawing.Point(12, 234);
			this.buttonTryFast.Name = "buttonTryFast";
			this.buttonTryFast.Size = new System.Drawing.Size(63, 23);
			this.buttonTryFast.TabIndex = 155;
			this.buttonTryFast.Text = "Try";
			this.buttonTryFast.UseVisualStyleBackColor = true;
			this.buttonTryFast.Click += new System.EventHandler(this.buttonTryFast_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(151, 232);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(63, 23);
			this.button1.TabIndex = 157;
			this.button1.Text = "38400";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// FormSerialConf
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(349, 269);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBoxConfig);
			this.Controls.Add(this.comboBoxTryRate);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonTryFast);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSerialConf";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Serial Port Setup";
			this.Load += new System.EventHandler(this.FormSerialConf_Load);
			this.groupBoxConfig.ResumeLayout(false);
			this.groupBoxConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.GroupBox groupBoxConfig;
		private System.Windows.Forms.ComboBox comboBoxPort;
		private System.Windows.Forms.Label labelInstructions;
		private System.Windows.Forms.Label labelCommsStatus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxBaud;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ComboBox comboBoxTryRate;
		private System.Windows.Forms.Button buttonTryFast;
		private System.Windows.Forms.Button button1;
	}
}
