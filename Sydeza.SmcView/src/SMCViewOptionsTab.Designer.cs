namespace Sydeza.SmcView
{
    partial class SMCViewOptionsTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxConfig = new System.Windows.Forms.TextBox();
            this.labelConfigFolder = new System.Windows.Forms.Label();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.buttonService = new System.Windows.Forms.Button();
            this.labelServiceFaults = new System.Windows.Forms.Label();
            this.textBoxService = new System.Windows.Forms.TextBox();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.labelBackupConfig = new System.Windows.Forms.Label();
            this.textBoxBackup = new System.Windows.Forms.TextBox();
            this.numericUpDownstatus = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAutoStatus = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxTemplatesFolder = new System.Windows.Forms.PictureBox();
            this.buttonTemplates = new System.Windows.Forms.Button();
            this.textBoxTemplatesFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxSearchFolder = new System.Windows.Forms.PictureBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.pictureBoxExportedFiles = new System.Windows.Forms.PictureBox();
            this.buttonExport = new System.Windows.Forms.Button();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxExport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxConfigFolder = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackupFolder = new System.Windows.Forms.PictureBox();
            this.pictureBoxFaultsFolder = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxServiceName = new System.Windows.Forms.TextBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelDeviceInfo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxDeviceType = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageConnect = new System.Windows.Forms.TabPage();
            this.groupBoxFind = new System.Windows.Forms.GroupBox();
            this.checkBoxNFCD = new System.Windows.Forms.CheckBox();
            this.progressBarRefresh = new System.Windows.Forms.ProgressBar();
            this.checkBoxUseFindSettings = new System.Windows.Forms.CheckBox();
            this.tabPageFolders = new System.Windows.Forms.TabPage();
            this.tabPageRegistration = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxRegKey = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownstatus)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplatesFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportedFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfigFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackupFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFaultsFolder)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageConnect.SuspendLayout();
            this.groupBoxFind.SuspendLayout();
            this.tabPageFolders.SuspendLayout();
            this.tabPageRegistration.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(350, 405);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(431, 405);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxConfig
            // 
            this.textBoxConfig.Location = new System.Drawing.Point(36, 46);
            this.textBoxConfig.Name = "textBoxConfig";
            this.textBoxConfig.Size = new System.Drawing.Size(359, 20);
            this.textBoxConfig.TabIndex = 2;
            // 
            // labelConfigFolder
            // 
            this.labelConfigFolder.AutoSize = true;
            this.labelConfigFolder.Location = new System.Drawing.Point(35, 30);
            this.labelConfigFolder.Name = "labelConfigFolder";
            this.labelConfigFolder.Size = new System.Drawing.Size(125, 13);
            this.labelConfigFolder.TabIndex = 3;
            this.labelConfigFolder.Text = "Configuration Files Folder";
            this.labelConfigFolder.Click += new System.EventHandler(this.labelConfigFolder_Click);
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(426, 45);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(26, 20);
            this.buttonConfig.TabIndex = 4;
            this.buttonConfig.Text = "...";
            this.toolTip1.SetToolTip(this.buttonConfig, "Choose folder");
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // buttonService
            // 
            this.buttonService.Location = new System.Drawing.Point(426, 91);
            this.buttonService.Name = "buttonService";
            this.buttonService.Size = new System.Drawing.Size(26, 20);
            this.buttonService.TabIndex = 7;
            this.buttonService.Text = "...";
            this.toolTip1.SetToolTip(this.buttonService, "Choose folder");
            this.buttonService.UseVisualStyleBackColor = true;
            this.buttonService.Click += new System.EventHandler(this.buttonService_Click);
            // 
            // labelServiceFaults
            // 
            this.labelServiceFaults.AutoSize = true;
            this.labelServiceFaults.Location = new System.Drawing.Point(33, 76);
            this.labelServiceFaults.Name = "labelServiceFaults";
            this.labelServiceFaults.Size = new System.Drawing.Size(151, 13);
            this.labelServiceFaults.TabIndex = 6;
            this.labelServiceFaults.Text = "Service and Faults Files Folder";
            this.labelServiceFaults.Click += new System.EventHandler(this.labelServiceFaults_Click);
            // 
            // textBoxService
            // 
            this.textBoxService.Location = new System.Drawing.Point(36, 92);
            this.textBoxService.Name = "textBoxService";
            this.textBoxService.Size = new System.Drawing.Size(359, 20);
            this.textBoxService.TabIndex = 5;
            // 
            // buttonBackup
            // 
            this.buttonBackup.Location = new System.Drawing.Point(426, 137);
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(26, 20);
            this.buttonBackup.TabIndex = 10;
            this.buttonBackup.Text = "...";
            this.toolTip1.SetToolTip(this.buttonBackup, "Choose folder");
            this.buttonBackup.UseVisualStyleBackColor = true;
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // labelBackupConfig
            // 
            this.labelBackupConfig.AutoSize = true;
            this.labelBackupConfig.Location = new System.Drawing.Point(33, 122);
            this.labelBackupConfig.Name = "labelBackupConfig";
            this.labelBackupConfig.Size = new System.Drawing.Size(165, 13);
            this.labelBackupConfig.TabIndex = 9;
            this.labelBackupConfig.Text = "Backup Configuration Files Folder";
            this.labelBackupConfig.Click += new System.EventHandler(this.labelBackupConfig_Click);
            // 
            // textBoxBackup
            // 
            this.textBoxBackup.Location = new System.Drawing.Point(36, 138);
            this.textBoxBackup.Name = "textBoxBackup";
            this.textBoxBackup.Size = new System.Drawing.Size(359, 20);
            this.textBoxBackup.TabIndex = 8;
            // 
            // numericUpDownstatus
            // 
            this.numericUpDownstatus.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownstatus.Location = new System.Drawing.Point(207, 32);
            this.numericUpDownstatus.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownstatus.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownstatus.Name = "numericUpDownstatus";
            this.numericUpDownstatus.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownstatus.TabIndex = 61;
            this.numericUpDownstatus.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownstatus.ValueChanged += new System.EventHandler(this.numericUpDownstatus_ValueChanged);
            // 
            // checkBoxAutoStatus
            // 
            this.checkBoxAutoStatus.AutoSize = true;
            this.checkBoxAutoStatus.Location = new System.Drawing.Point(12, 33);
            this.checkBoxAutoStatus.Name = "checkBoxAutoStatus";
            this.checkBoxAutoStatus.Size = new System.Drawing.Size(193, 17);
            this.checkBoxAutoStatus.TabIndex = 64;
            this.checkBoxAutoStatus.Text = "Automatically Request Status every";
            this.toolTip1.SetToolTip(this.checkBoxAutoStatus, "If the status is not automatically requested the current state of the SMC will be unavailable.");
            this.checkBoxAutoStatus.UseVisualStyleBackColor = true;
            this.checkBoxAutoStatus.CheckedChanged += new System.EventHandler(this.checkBoxAutoStatus_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBoxTemplatesFolder);
            this.groupBox1.Controls.Add(this.buttonTemplates);
            this.groupBox1.Controls.Add(this.textBoxTemplatesFolder);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBoxSearchFolder);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.pictureBoxExportedFiles);
            this.groupBox1.Controls.Add(this.buttonExport);
            this.groupBox1.Controls.Add(this.textBoxNotes);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxExport);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pictureBoxConfigFolder);
            this.groupBox1.Controls.Add(this.pictureBoxBackupFolder);
            this.groupBox1.Controls.Add(this.pictureBoxFaultsFolder);
            this.groupBox1.Controls.Add(this.buttonBackup);
            this.groupBox1.Controls.Add(this.buttonService);
            this.groupBox1.Controls.Add(this.buttonConfig);
            this.groupBox1.Controls.Add(this.labelConfigFolder);
            this.groupBox1.Controls.Add(this.textBoxConfig);
            this.groupBox1.Controls.Add(this.labelBackupConfig);
            this.groupBox1.Controls.Add(this.textBoxService);
            this.groupBox1.Controls.Add(this.textBoxBackup);
            this.groupBox1.Controls.Add(this.labelServiceFaults);
            this.groupBox1.Location = new System.Drawing.Point(6, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 326);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default File Folders";
            // 
            // pictureBoxTemplatesFolder
            // 
            this.pictureBoxTemplatesFolder.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxTemplatesFolder.Location = new System.Drawing.Point(6, 272);
            this.pictureBoxTemplatesFolder.Name = "pictureBoxTemplatesFolder";
            this.pictureBoxTemplatesFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxTemplatesFolder.TabIndex = 21;
            this.pictureBoxTemplatesFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxTemplatesFolder, "Open folder in explorer");
            this.pictureBoxTemplatesFolder.Click += new System.EventHandler(this.pictureBoxTemplatesFolder_Click);
            // 
            // buttonTemplates
            // 
            this.buttonTemplates.Location = new System.Drawing.Point(426, 275);
            this.buttonTemplates.Name = "buttonTemplates";
            this.buttonTemplates.Size = new System.Drawing.Size(26, 20);
            this.buttonTemplates.TabIndex = 20;
            this.buttonTemplates.Text = "...";
            this.toolTip1.SetToolTip(this.buttonTemplates, "Choose folder");
            this.buttonTemplates.UseVisualStyleBackColor = true;
            this.buttonTemplates.Click += new System.EventHandler(this.buttonTemplates_Click);
            // 
            // textBoxTemplatesFolder
            // 
            this.textBoxTemplatesFolder.Location = new System.Drawing.Point(36, 276);
            this.textBoxTemplatesFolder.Name = "textBoxTemplatesFolder";
            this.textBoxTemplatesFolder.Size = new System.Drawing.Size(359, 20);
            this.textBoxTemplatesFolder.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 260);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Templates Folder";
            // 
            // pictureBoxSearchFolder
            // 
            this.pictureBoxSearchFolder.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxSearchFolder.Location = new System.Drawing.Point(6, 226);
            this.pictureBoxSearchFolder.Name = "pictureBoxSearchFolder";
            this.pictureBoxSearchFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSearchFolder.TabIndex = 14;
            this.pictureBoxSearchFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxSearchFolder, "Open folder in explorer");
            this.pictureBoxSearchFolder.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(426, 229);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(26, 20);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "...";
            this.toolTip1.SetToolTip(this.buttonSearch, "Choose folder");
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.button2_Click);
            // 
            // pictureBoxExportedFiles
            // 
            this.pictureBoxExportedFiles.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxExportedFiles.Location = new System.Drawing.Point(6, 180);
            this.pictureBoxExportedFiles.Name = "pictureBoxExportedFiles";
            this.pictureBoxExportedFiles.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxExportedFiles.TabIndex = 17;
            this.pictureBoxExportedFiles.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxExportedFiles, "Open folder in explorer");
            this.pictureBoxExportedFiles.Click += new System.EventHandler(this.pictureBoxExportedFiles_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(426, 183);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(26, 20);
            this.buttonExport.TabIndex = 16;
            this.buttonExport.Text = "...";
            this.toolTip1.SetToolTip(this.buttonExport, "Choose folder");
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(36, 230);
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.Size = new System.Drawing.Size(359, 20);
            this.textBoxNotes.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Exported Files Folder";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // textBoxExport
            // 
            this.textBoxExport.Location = new System.Drawing.Point(36, 184);
            this.textBoxExport.Name = "textBoxExport";
            this.textBoxExport.Size = new System.Drawing.Size(359, 20);
            this.textBoxExport.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Search Folder";
            // 
            // pictureBoxConfigFolder
            // 
            this.pictureBoxConfigFolder.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxConfigFolder.Location = new System.Drawing.Point(6, 42);
            this.pictureBoxConfigFolder.Name = "pictureBoxConfigFolder";
            this.pictureBoxConfigFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxConfigFolder.TabIndex = 13;
            this.pictureBoxConfigFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxConfigFolder, "Open folder in explorer");
            this.pictureBoxConfigFolder.Click += new System.EventHandler(this.pictureBoxConfigFolder_Click);
            // 
            // pictureBoxBackupFolder
            // 
            this.pictureBoxBackupFolder.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxBackupFolder.Location = new System.Drawing.Point(6, 134);
            this.pictureBoxBackupFolder.Name = "pictureBoxBackupFolder";
            this.pictureBoxBackupFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxBackupFolder.TabIndex = 12;
            this.pictureBoxBackupFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxBackupFolder, "Open folder in explorer");
            this.pictureBoxBackupFolder.Click += new System.EventHandler(this.pictureBoxBackupFolder_Click);
            // 
            // pictureBoxFaultsFolder
            // 
            this.pictureBoxFaultsFolder.Image = global::Sydeza.SmcView.Properties.Resources.Folder_24x24;
            this.pictureBoxFaultsFolder.Location = new System.Drawing.Point(6, 88);
            this.pictureBoxFaultsFolder.Name = "pictureBoxFaultsFolder";
            this.pictureBoxFaultsFolder.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxFaultsFolder.TabIndex = 11;
            this.pictureBoxFaultsFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxFaultsFolder, "Open folder in explorer");
            this.pictureBoxFaultsFolder.Click += new System.EventHandler(this.pictureBoxFaultsFolder_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxServiceName);
            this.groupBox2.Controls.Add(this.checkBoxDebug);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.labelDeviceInfo);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBoxDeviceType);
            this.groupBox2.Controls.Add(this.numericUpDownstatus);
            this.groupBox2.Controls.Add(this.checkBoxAutoStatus);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(471, 197);
            this.groupBox2.TabIndex = 68;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Connecting to SMC";
            // 
            // textBoxServiceName
            // 
            this.textBoxServiceName.Location = new System.Drawing.Point(136, 159);
            this.textBoxServiceName.MaxLength = 32;
            this.textBoxServiceName.Name = "textBoxServiceName";
            this.textBoxServiceName.Size = new System.Drawing.Size(178, 20);
            this.textBoxServiceName.TabIndex = 77;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Location = new System.Drawing.Point(393, 30);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(58, 17);
            this.checkBoxDebug.TabIndex = 75;
            this.checkBoxDebug.Text = "Debug";
            this.toolTip1.SetToolTip(this.checkBoxDebug, "Used to request debug packet");
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 76;
            this.label11.Text = "Service Person Name";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 13);
            this.label10.TabIndex = 75;
            // 
            // labelDeviceInfo
            // 
            this.labelDeviceInfo.AutoSize = true;
            this.labelDeviceInfo.Location = new System.Drawing.Point(270, 132);
            this.labelDeviceInfo.Name = "labelDeviceInfo";
            this.labelDeviceInfo.Size = new System.Drawing.Size(55, 13);
            this.labelDeviceInfo.TabIndex = 74;
            this.labelDeviceInfo.Text = "Last Used";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(258, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 67;
            this.label5.Text = "ms";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 13);
            this.label9.TabIndex = 73;
            this.label9.Text = "Connect to SMC with";
            // 
            // comboBoxDeviceType
            // 
            this.comboBoxDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceType.FormattingEnabled = true;
            this.comboBoxDeviceType.Items.AddRange(new object[] {
            ".Net Serialport",
            "FTDI Device",
            "Socket"});
            this.comboBoxDeviceType.Location = new System.Drawing.Point(135, 129);
            this.comboBoxDeviceType.Name = "comboBoxDeviceType";
            this.comboBoxDeviceType.Size = new System.Drawing.Size(118, 21);
            this.comboBoxDeviceType.TabIndex = 72;
            this.toolTip1.SetToolTip(this.comboBoxDeviceType, "Device Type change may require smcview restart");
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(260, 49);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 1;
            this.buttonRefresh.Text = "Refresh";
            this.toolTip1.SetToolTip(this.buttonRefresh, "Refresh the find settings");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageConnect);
            this.tabControl1.Controls.Add(this.tabPageFolders);
            this.tabControl1.Controls.Add(this.tabPageRegistration);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(494, 377);
            this.tabControl1.TabIndex = 69;
            // 
            // tabPageConnect
            // 
            this.tabPageConnect.Controls.Add(this.groupBoxFind);
            this.tabPageConnect.Controls.Add(this.groupBox2);
            this.tabPageConnect.Location = new System.Drawing.Point(4, 22);
            this.tabPageConnect.Name = "tabPageConnect";
            this.tabPageConnect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnect.Size = new System.Drawing.Size(486, 351);
            this.tabPageConnect.TabIndex = 1;
            this.tabPageConnect.Text = "Connect Settings";
            this.tabPageConnect.UseVisualStyleBackColor = true;
            // 
            // groupBoxFind
            // 
            this.groupBoxFind.Controls.Add(this.checkBoxNFCD);
            this.groupBoxFind.Controls.Add(this.progressBarRefresh);
            this.groupBoxFind.Controls.Add(this.buttonRefresh);
            this.groupBoxFind.Controls.Add(this.checkBoxUseFindSettings);
            this.groupBoxFind.Location = new System.Drawing.Point(7, 209);
            this.groupBoxFind.Name = "groupBoxFind";
            this.groupBoxFind.Size = new System.Drawing.Size(470, 136);
            this.groupBoxFind.TabIndex = 2;
            this.groupBoxFind.TabStop = false;
            this.groupBoxFind.Text = "Find Settings";
            // 
            // checkBoxNFCD
            // 
            this.checkBoxNFCD.AutoSize = true;
            this.checkBoxNFCD.Location = new System.Drawing.Point(11, 53);
            this.checkBoxNFCD.Name = "checkBoxNFCD";
            this.checkBoxNFCD.Size = new System.Drawing.Size(167, 17);
            this.checkBoxNFCD.TabIndex = 3;
            this.checkBoxNFCD.Text = "Disable download on connect";
            this.checkBoxNFCD.UseVisualStyleBackColor = true;
            // 
            // progressBarRefresh
            // 
            this.progressBarRefresh.Location = new System.Drawing.Point(361, 49);
            this.progressBarRefresh.Name = "progressBarRefresh";
            this.progressBarRefresh.Size = new System.Drawing.Size(89, 23);
            this.progressBarRefresh.TabIndex = 2;
            // 
            // checkBoxUseFindSettings
            // 
            this.checkBoxUseFindSettings.AutoSize = true;
            this.checkBoxUseFindSettings.Location = new System.Drawing.Point(11, 30);
            this.checkBoxUseFindSettings.Name = "checkBoxUseFindSettings";
            this.checkBoxUseFindSettings.Size = new System.Drawing.Size(223, 17);
            this.checkBoxUseFindSettings.TabIndex = 0;
            this.checkBoxUseFindSettings.Text = "Try to find existing settings file on connect";
            this.checkBoxUseFindSettings.UseVisualStyleBackColor = true;
            this.checkBoxUseFindSettings.CheckedChanged += new System.EventHandler(this.checkBoxUseFindSettings_CheckedChanged);
            // 
            // tabPageFolders
            // 
            this.tabPageFolders.Controls.Add(this.groupBox1);
            this.tabPageFolders.Location = new System.Drawing.Point(4, 22);
            this.tabPageFolders.Name = "tabPageFolders";
            this.tabPageFolders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFolders.Size = new System.Drawing.Size(486, 351);
            this.tabPageFolders.TabIndex = 0;
            this.tabPageFolders.Text = "Folder Locations";
            this.tabPageFolders.UseVisualStyleBackColor = true;
            // 
            // tabPageRegistration
            // 
            this.tabPageRegistration.Controls.Add(this.groupBox5);
            this.tabPageRegistration.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegistration.Name = "tabPageRegistration";
            this.tabPageRegistration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRegistration.Size = new System.Drawing.Size(486, 351);
            this.tabPageRegistration.TabIndex = 2;
            this.tabPageRegistration.Text = "Registration";
            this.tabPageRegistration.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.textBoxRegKey);
            this.groupBox5.Location = new System.Drawing.Point(7, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(473, 122);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Registration Info";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Registration Key";
            // 
            // textBoxRegKey
            // 
            this.textBoxRegKey.Location = new System.Drawing.Point(102, 45);
            this.textBoxRegKey.Name = "textBoxRegKey";
            this.textBoxRegKey.Size = new System.Drawing.Size(237, 20);
            this.textBoxRegKey.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // SMCViewOptionsTab
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(518, 440);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMCViewOptionsTab";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOptions_FormClosing);
            this.Load += new System.EventHandler(this.FormOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownstatus)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplatesFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExportedFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfigFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFaultsFolder)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageConnect.ResumeLayout(false);
            this.groupBoxFind.ResumeLayout(false);
            this.groupBoxFind.PerformLayout();
            this.tabPageFolders.ResumeLayout(false);
            this.tabPageRegistration.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxConfig;
        private System.Windows.Forms.Label labelConfigFolder;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.Button buttonService;
        private System.Windows.Forms.Label labelServiceFaults;
        private System.Windows.Forms.TextBox textBoxService;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Label labelBackupConfig;
        private System.Windows.Forms.TextBox textBoxBackup;
        private System.Windows.Forms.NumericUpDown numericUpDownstatus;
        private System.Windows.Forms.CheckBox checkBoxAutoStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBoxFaultsFolder;
        private System.Windows.Forms.PictureBox pictureBoxConfigFolder;
        private System.Windows.Forms.PictureBox pictureBoxBackupFolder;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFolders;
        private System.Windows.Forms.TabPage tabPageConnect;
        private System.Windows.Forms.PictureBox pictureBoxExportedFiles;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxExport;
        private System.Windows.Forms.CheckBox checkBoxDebug;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxDeviceType;
        private System.Windows.Forms.Label labelDeviceInfo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxServiceName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TabPage tabPageRegistration;
        private System.Windows.Forms.PictureBox pictureBoxSearchFolder;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxFind;
        private System.Windows.Forms.CheckBox checkBoxUseFindSettings;
        private System.Windows.Forms.ProgressBar progressBarRefresh;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.CheckBox checkBoxNFCD;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxRegKey;
        private System.Windows.Forms.PictureBox pictureBoxTemplatesFolder;
        private System.Windows.Forms.Button buttonTemplates;
        private System.Windows.Forms.TextBox textBoxTemplatesFolder;
        private System.Windows.Forms.Label label1;
    }
}
