namespace Sydeza.SmcView.SettingViews
{
    partial class FormSetupLockModes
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxLockModeEdit = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxDesc = new System.Windows.Forms.TextBox();
            this.checkBoxAllowActionUnlock = new System.Windows.Forms.CheckBox();
            this.checkBoxLockExpireTimer = new System.Windows.Forms.CheckBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cblmDemagTimer = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMomentary = new System.Windows.Forms.ComboBox();
            this.cblmLockOnClose = new System.Windows.Forms.CheckBox();
            this.cblmRestoreLockMode = new System.Windows.Forms.CheckBox();
            this.cblmAllowOpenOnly = new System.Windows.Forms.CheckBox();
            this.cblmAllowCloseOnly = new System.Windows.Forms.CheckBox();
            this.cblmIgnoreObstacle = new System.Windows.Forms.CheckBox();
            this.cblmAllowHoldOpenAux = new System.Windows.Forms.CheckBox();
            this.cblmIgnoreActionFunctions = new System.Windows.Forms.CheckBox();
            this.cblmAllowHoldOpenExit = new System.Windows.Forms.CheckBox();
            this.cblmIgnoreSafetyOpen = new System.Windows.Forms.CheckBox();
            this.cblmAllowHoldOpenEntry = new System.Windows.Forms.CheckBox();
            this.cblmIgnoreEOpen = new System.Windows.Forms.CheckBox();
            this.cblmAllowOpenCycleAux = new System.Windows.Forms.CheckBox();
            this.cblmIgnoreFire = new System.Windows.Forms.CheckBox();
            this.cblmAllowOpenCycleExit = new System.Windows.Forms.CheckBox();
            this.cblmAllowOpenCycleEntry = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cblmAllowBackwards = new System.Windows.Forms.CheckBox();
            this.cblmAllowStop = new System.Windows.Forms.CheckBox();
            this.cblmAllowForwards = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cblmIgnoreSafetyStop = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBoxLockModeEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLockModeEdit
            // 
            this.groupBoxLockModeEdit.Controls.Add(this.label9);
            this.groupBoxLockModeEdit.Controls.Add(this.textBoxDesc);
            this.groupBoxLockModeEdit.Controls.Add(this.checkBoxAllowActionUnlock);
            this.groupBoxLockModeEdit.Controls.Add(this.checkBoxLockExpireTimer);
            this.groupBoxLockModeEdit.Controls.Add(this.pictureBox4);
            this.groupBoxLockModeEdit.Controls.Add(this.label7);
            this.groupBoxLockModeEdit.Controls.Add(this.pictureBox1);
            this.groupBoxLockModeEdit.Controls.Add(this.cblmDemagTimer);
            this.groupBoxLockModeEdit.Location = new System.Drawing.Point(5, 0);
            this.groupBoxLockModeEdit.Name = "groupBoxLockModeEdit";
            this.groupBoxLockModeEdit.Size = new System.Drawing.Size(310, 234);
            this.groupBoxLockModeEdit.TabIndex = 11;
            this.groupBoxLockModeEdit.TabStop = false;
            this.groupBoxLockModeEdit.Text = "Modifying: Lock Mode 1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(60, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 126;
            this.label9.Text = "Description";
            // 
            // textBoxDesc
            // 
            this.textBoxDesc.Location = new System.Drawing.Point(126, 40);
            this.textBoxDesc.MaxLength = 32;
            this.textBoxDesc.Name = "textBoxDesc";
            this.textBoxDesc.Size = new System.Drawing.Size(153, 20);
            this.textBoxDesc.TabIndex = 128;
            this.textBoxDesc.WordWrap = false;
            this.textBoxDesc.Leave += new System.EventHandler(this.textBoxDesc_Leave);
            // 
            // checkBoxAllowActionUnlock
            // 
            this.checkBoxAllowActionUnlock.AutoSize = true;
            this.checkBoxAllowActionUnlock.Location = new System.Drawing.Point(61, 196);
            this.checkBoxAllowActionUnlock.Name = "checkBoxAllowActionUnlock";
            this.checkBoxAllowActionUnlock.Size = new System.Drawing.Size(133, 17);
            this.checkBoxAllowActionUnlock.TabIndex = 127;
            this.checkBoxAllowActionUnlock.Text = "Allowed Action Unlock";
            this.toolTip1.SetToolTip(this.checkBoxAllowActionUnlock, "An allowed action will disable the lock mode.");
            this.checkBoxAllowActionUnlock.UseVisualStyleBackColor = true;
            this.checkBoxAllowActionUnlock.CheckedChanged += new System.EventHandler(this.checkBoxAllowActionUnlock_CheckedChanged);
            // 
            // checkBoxLockExpireTimer
            // 
            this.checkBoxLockExpireTimer.AutoSize = true;
            this.checkBoxLockExpireTimer.Location = new System.Drawing.Point(61, 146);
            this.checkBoxLockExpireTimer.Name = "checkBoxLockExpireTimer";
            this.checkBoxLockExpireTimer.Size = new System.Drawing.Size(133, 17);
            this.checkBoxLockExpireTimer.TabIndex = 126;
            this.checkBoxLockExpireTimer.Text = "Use Lock Expire Timer";
            this.toolTip1.SetToolTip(this.checkBoxLockExpireTimer, "Enable lock use timer. Door will unlock when use timer expires.");
            this.checkBoxLockExpireTimer.UseVisualStyleBackColor = true;
            this.checkBoxLockExpireTimer.CheckedChanged += new System.EventHandler(this.checkBoxLockExpireTimer_CheckedChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Sydeza.SmcView.Properties.Resources.magnet;
            this.pictureBox4.Location = new System.Drawing.Point(18, 93);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(32, 32);
            this.pictureBox4.TabIndex = 124;
            this.pictureBox4.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(55, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(215, 31);
            this.label7.TabIndex = 123;
            this.label7.Text = "Enabled the demag function for this lock mode.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Sydeza.SmcView.Properties.Resources.locked2;
            this.pictureBox1.Location = new System.Drawing.Point(18, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 120;
            this.pictureBox1.TabStop = false;
            // 
            // cblmDemagTimer
            // 
            this.cblmDemagTimer.AutoSize = true;
            this.cblmDemagTimer.Location = new System.Drawing.Point(58, 92);
            this.cblmDemagTimer.Name = "cblmDemagTimer";
            this.cblmDemagTimer.Size = new System.Drawing.Size(89, 17);
            this.cblmDemagTimer.TabIndex = 14;
            this.cblmDemagTimer.Text = "Demag Timer";
            this.cblmDemagTimer.UseVisualStyleBackColor = true;
            this.cblmDemagTimer.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(21, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(217, 17);
            this.label8.TabIndex = 125;
            this.label8.Text = "Momentary Lock Mode options";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(21, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(264, 40);
            this.label6.TabIndex = 122;
            this.label6.Text = "Select to enable lock mode even if door is not closed. By default the door must be closed for the lock mode action to occur.";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(21, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(217, 17);
            this.label5.TabIndex = 121;
            this.label5.Text = "Restore the lock mode after power loss.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(21, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(241, 25);
            this.label2.TabIndex = 119;
            this.label2.Text = "Choose latched or momentary.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Action";
            // 
            // comboBoxMomentary
            // 
            this.comboBoxMomentary.FormattingEnabled = true;
            this.comboBoxMomentary.Items.AddRange(new object[] {
            "Momentary",
            "Latched"});
            this.comboBoxMomentary.Location = new System.Drawing.Point(66, 16);
            this.comboBoxMomentary.Name = "comboBoxMomentary";
            this.comboBoxMomentary.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMomentary.TabIndex = 28;
            this.comboBoxMomentary.SelectedIndexChanged += new System.EventHandler(this.comboBoxMomentary_SelectedIndexChanged);
            // 
            // cblmLockOnClose
            // 
            this.cblmLockOnClose.AutoSize = true;
            this.cblmLockOnClose.Location = new System.Drawing.Point(24, 101);
            this.cblmLockOnClose.Name = "cblmLockOnClose";
            this.cblmLockOnClose.Size = new System.Drawing.Size(96, 17);
            this.cblmLockOnClose.TabIndex = 12;
            this.cblmLockOnClose.Text = "Close and lock";
            this.toolTip1.SetToolTip(this.cblmLockOnClose, "Enable to allow momentry lock mode to be enabled even if door is open");
            this.cblmLockOnClose.UseVisualStyleBackColor = true;
            this.cblmLockOnClose.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmRestoreLockMode
            // 
            this.cblmRestoreLockMode.AutoSize = true;
            this.cblmRestoreLockMode.Location = new System.Drawing.Point(24, 175);
            this.cblmRestoreLockMode.Name = "cblmRestoreLockMode";
            this.cblmRestoreLockMode.Size = new System.Drawing.Size(120, 17);
            this.cblmRestoreLockMode.TabIndex = 13;
            this.cblmRestoreLockMode.Text = "Restore Lock Mode";
            this.toolTip1.SetToolTip(this.cblmRestoreLockMode, "Enable to restore a momentray lock mode after power loss");
            this.cblmRestoreLockMode.UseVisualStyleBackColor = true;
            this.cblmRestoreLockMode.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowOpenOnly
            // 
            this.cblmAllowOpenOnly.AutoSize = true;
            this.cblmAllowOpenOnly.Location = new System.Drawing.Point(505, 45);
            this.cblmAllowOpenOnly.Name = "cblmAllowOpenOnly";
            this.cblmAllowOpenOnly.Size = new System.Drawing.Size(104, 17);
            this.cblmAllowOpenOnly.TabIndex = 27;
            this.cblmAllowOpenOnly.Text = "Allow Open Only";
            this.cblmAllowOpenOnly.UseVisualStyleBackColor = true;
            this.cblmAllowOpenOnly.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowCloseOnly
            // 
            this.cblmAllowCloseOnly.AutoSize = true;
            this.cblmAllowCloseOnly.Location = new System.Drawing.Point(505, 22);
            this.cblmAllowCloseOnly.Name = "cblmAllowCloseOnly";
            this.cblmAllowCloseOnly.Size = new System.Drawing.Size(104, 17);
            this.cblmAllowCloseOnly.TabIndex = 26;
            this.cblmAllowCloseOnly.Text = "Allow Close Only";
            this.cblmAllowCloseOnly.UseVisualStyleBackColor = true;
            this.cblmAllowCloseOnly.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmIgnoreObstacle
            // 
            this.cblmIgnoreObstacle.AutoSize = true;
            this.cblmIgnoreObstacle.Location = new System.Drawing.Point(368, 42);
            this.cblmIgnoreObstacle.Name = "cblmIgnoreObstacle";
            this.cblmIgnoreObstacle.Size = new System.Drawing.Size(101, 17);
            this.cblmIgnoreObstacle.TabIndex = 15;
            this.cblmIgnoreObstacle.Text = "Ignore Obstacle";
            this.cblmIgnoreObstacle.UseVisualStyleBackColor = true;
            this.cblmIgnoreObstacle.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowHoldOpenAux
            // 
            this.cblmAllowHoldOpenAux.AutoSize = true;
            this.cblmAllowHoldOpenAux.Location = new System.Drawing.Point(209, 68);
            this.cblmAllowHoldOpenAux.Name = "cblmAllowHoldOpenAux";
            this.cblmAllowHoldOpenAux.Size = new System.Drawing.Size(126, 17);
            this.cblmAllowHoldOpenAux.TabIndex = 25;
            this.cblmAllowHoldOpenAux.Text = "Allow Hold Open Aux";
            this.cblmAllowHoldOpenAux.UseVisualStyleBackColor = true;
            this.cblmAllowHoldOpenAux.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmIgnoreActionFunctions
            // 
            this.cblmIgnoreActionFunctions.AutoSize = true;
            this.cblmIgnoreActionFunctions.Location = new System.Drawing.Point(368, 19);
            this.cblmIgnoreActionFunctions.Name = "cblmIgnoreActionFunctions";
            this.cblmIgnoreActionFunctions.Size = new System.Drawing.Size(135, 17);
            this.cblmIgnoreActionFunctions.TabIndex = 16;
            this.cblmIgnoreActionFunctions.Text = "Ignore Action functions";
            this.cblmIgnoreActionFunctions.UseVisualStyleBackColor = true;
            this.cblmIgnoreActionFunctions.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowHoldOpenExit
            // 
            this.cblmAllowHoldOpenExit.AutoSize = true;
            this.cblmAllowHoldOpenExit.Location = new System.Drawing.Point(209, 45);
            this.cblmAllowHoldOpenExit.Name = "cblmAllowHoldOpenExit";
            this.cblmAllowHoldOpenExit.Size = new System.Drawing.Size(125, 17);
            this.cblmAllowHoldOpenExit.TabIndex = 24;
            this.cblmAllowHoldOpenExit.Text = "Allow Hold Open Exit";
            this.cblmAllowHoldOpenExit.UseVisualStyleBackColor = true;
            this.cblmAllowHoldOpenExit.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmIgnoreSafetyOpen
            // 
            this.cblmIgnoreSafetyOpen.AutoSize = true;
            this.cblmIgnoreSafetyOpen.Location = new System.Drawing.Point(209, 19);
            this.cblmIgnoreSafetyOpen.Name = "cblmIgnoreSafetyOpen";
            this.cblmIgnoreSafetyOpen.Size = new System.Drawing.Size(118, 17);
            this.cblmIgnoreSafetyOpen.TabIndex = 17;
            this.cblmIgnoreSafetyOpen.Text = "Ignore Safety Open";
            this.cblmIgnoreSafetyOpen.UseVisualStyleBackColor = true;
            this.cblmIgnoreSafetyOpen.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowHoldOpenEntry
            // 
            this.cblmAllowHoldOpenEntry.AutoSize = true;
            this.cblmAllowHoldOpenEntry.Location = new System.Drawing.Point(209, 22);
            this.cblmAllowHoldOpenEntry.Name = "cblmAllowHoldOpenEntry";
            this.cblmAllowHoldOpenEntry.Size = new System.Drawing.Size(132, 17);
            this.cblmAllowHoldOpenEntry.TabIndex = 23;
            this.cblmAllowHoldOpenEntry.Text = "Allow Hold Open Entry";
            this.cblmAllowHoldOpenEntry.UseVisualStyleBackColor = true;
            this.cblmAllowHoldOpenEntry.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmIgnoreEOpen
            // 
            this.cblmIgnoreEOpen.AutoSize = true;
            this.cblmIgnoreEOpen.Location = new System.Drawing.Point(58, 19);
            this.cblmIgnoreEOpen.Name = "cblmIgnoreEOpen";
            this.cblmIgnoreEOpen.Size = new System.Drawing.Size(141, 17);
            this.cblmIgnoreEOpen.TabIndex = 18;
            this.cblmIgnoreEOpen.Text = "Ignore Emergency Open";
            this.cblmIgnoreEOpen.UseVisualStyleBackColor = true;
            this.cblmIgnoreEOpen.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowOpenCycleAux
            // 
            this.cblmAllowOpenCycleAux.AutoSize = true;
            this.cblmAllowOpenCycleAux.Location = new System.Drawing.Point(58, 68);
            this.cblmAllowOpenCycleAux.Name = "cblmAllowOpenCycleAux";
            this.cblmAllowOpenCycleAux.Size = new System.Drawing.Size(130, 17);
            this.cblmAllowOpenCycleAux.TabIndex = 22;
            this.cblmAllowOpenCycleAux.Text = "Allow Open Cycle Aux";
            this.cblmAllowOpenCycleAux.UseVisualStyleBackColor = true;
            this.cblmAllowOpenCycleAux.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmIgnoreFire
            // 
            this.cblmIgnoreFire.AutoSize = true;
            this.cblmIgnoreFire.Location = new System.Drawing.Point(58, 42);
            this.cblmIgnoreFire.Name = "cblmIgnoreFire";
            this.cblmIgnoreFire.Size = new System.Drawing.Size(76, 17);
            this.cblmIgnoreFire.TabIndex = 19;
            this.cblmIgnoreFire.Text = "Ignore Fire";
            this.cblmIgnoreFire.UseVisualStyleBackColor = true;
            this.cblmIgnoreFire.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowOpenCycleExit
            // 
            this.cblmAllowOpenCycleExit.AutoSize = true;
            this.cblmAllowOpenCycleExit.Location = new System.Drawing.Point(58, 45);
            this.cblmAllowOpenCycleExit.Name = "cblmAllowOpenCycleExit";
            this.cblmAllowOpenCycleExit.Size = new System.Drawing.Size(129, 17);
            this.cblmAllowOpenCycleExit.TabIndex = 21;
            this.cblmAllowOpenCycleExit.Text = "Allow Open Cycle Exit";
            this.cblmAllowOpenCycleExit.UseVisualStyleBackColor = true;
            this.cblmAllowOpenCycleExit.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowOpenCycleEntry
            // 
            this.cblmAllowOpenCycleEntry.AutoSize = true;
            this.cblmAllowOpenCycleEntry.Location = new System.Drawing.Point(58, 22);
            this.cblmAllowOpenCycleEntry.Name = "cblmAllowOpenCycleEntry";
            this.cblmAllowOpenCycleEntry.Size = new System.Drawing.Size(136, 17);
            this.cblmAllowOpenCycleEntry.TabIndex = 20;
            this.cblmAllowOpenCycleEntry.Text = "Allow Open Cycle Entry";
            this.cblmAllowOpenCycleEntry.UseVisualStyleBackColor = true;
            this.cblmAllowOpenCycleEntry.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(80, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(383, 31);
            this.label3.TabIndex = 121;
            this.label3.Text = "By default all the above actions will be ignored when the lock mode is active. Select to allow the action when the lock mode is active.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(80, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(348, 31);
            this.label4.TabIndex = 122;
            this.label4.Text = "By default the above functions are enabled when the lock mode is active. Select to ignore the action when the lock mode is active.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Sydeza.SmcView.Properties.Resources.Information_16x16;
            this.pictureBox3.Location = new System.Drawing.Point(58, 102);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 125;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sydeza.SmcView.Properties.Resources.Information_16x16;
            this.pictureBox2.Location = new System.Drawing.Point(58, 71);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 126;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cblmAllowBackwards);
            this.groupBox1.Controls.Add(this.cblmAllowStop);
            this.groupBox1.Controls.Add(this.cblmAllowForwards);
            this.groupBox1.Controls.Add(this.cblmAllowOpenCycleEntry);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.cblmAllowOpenCycleExit);
            this.groupBox1.Controls.Add(this.cblmAllowOpenCycleAux);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cblmAllowHoldOpenEntry);
            this.groupBox1.Controls.Add(this.cblmAllowHoldOpenExit);
            this.groupBox1.Controls.Add(this.cblmAllowHoldOpenAux);
            this.groupBox1.Controls.Add(this.cblmAllowCloseOnly);
            this.groupBox1.Controls.Add(this.cblmAllowOpenOnly);
            this.groupBox1.Location = new System.Drawing.Point(5, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(637, 142);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Allow Functions";
            // 
            // cblmAllowBackwards
            // 
            this.cblmAllowBackwards.AutoSize = true;
            this.cblmAllowBackwards.Location = new System.Drawing.Point(368, 68);
            this.cblmAllowBackwards.Name = "cblmAllowBackwards";
            this.cblmAllowBackwards.Size = new System.Drawing.Size(107, 17);
            this.cblmAllowBackwards.TabIndex = 128;
            this.cblmAllowBackwards.Text = "Allow Backwards";
            this.cblmAllowBackwards.UseVisualStyleBackColor = true;
            this.cblmAllowBackwards.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowStop
            // 
            this.cblmAllowStop.AutoSize = true;
            this.cblmAllowStop.Location = new System.Drawing.Point(368, 22);
            this.cblmAllowStop.Name = "cblmAllowStop";
            this.cblmAllowStop.Size = new System.Drawing.Size(76, 17);
            this.cblmAllowStop.TabIndex = 126;
            this.cblmAllowStop.Text = "Allow Stop";
            this.cblmAllowStop.UseVisualStyleBackColor = true;
            this.cblmAllowStop.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // cblmAllowForwards
            // 
            this.cblmAllowForwards.AutoSize = true;
            this.cblmAllowForwards.Location = new System.Drawing.Point(368, 45);
            this.cblmAllowForwards.Name = "cblmAllowForwards";
            this.cblmAllowForwards.Size = new System.Drawing.Size(97, 17);
            this.cblmAllowForwards.TabIndex = 127;
            this.cblmAllowForwards.Text = "Allow Forwards";
            this.cblmAllowForwards.UseVisualStyleBackColor = true;
            this.cblmAllowForwards.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cblmIgnoreSafetyStop);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.cblmIgnoreSafetyOpen);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cblmIgnoreFire);
            this.groupBox2.Controls.Add(this.cblmIgnoreEOpen);
            this.groupBox2.Controls.Add(this.cblmIgnoreActionFunctions);
            this.groupBox2.Controls.Add(this.cblmIgnoreObstacle);
            this.groupBox2.Location = new System.Drawing.Point(5, 384);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(637, 116);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ignore Functions";
            // 
            // cblmIgnoreSafetyStop
            // 
            this.cblmIgnoreSafetyStop.AutoSize = true;
            this.cblmIgnoreSafetyStop.Location = new System.Drawing.Point(209, 42);
            this.cblmIgnoreSafetyStop.Name = "cblmIgnoreSafetyStop";
            this.cblmIgnoreSafetyStop.Size = new System.Drawing.Size(114, 17);
            this.cblmIgnoreSafetyStop.TabIndex = 127;
            this.cblmIgnoreSafetyStop.Text = "Ignore Safety Stop";
            this.cblmIgnoreSafetyStop.UseVisualStyleBackColor = true;
            this.cblmIgnoreSafetyStop.CheckedChanged += new System.EventHandler(this.cblm_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cblmRestoreLockMode);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cblmLockOnClose);
            this.groupBox3.Controls.Add(this.comboBoxMomentary);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(321, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(321, 234);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Lock Mode Action";
            // 
            // FormSetupLockModes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 506);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxLockModeEdit);
            this.Name = "FormSetupLockModes";
            this.Text = "FormSetupLockModes";
            this.groupBoxLockModeEdit.ResumeLayout(false);
            this.groupBoxLockModeEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLockModeEdit;
        private System.Windows.Forms.CheckBox cblmLockOnClose;
        private System.Windows.Forms.CheckBox cblmRestoreLockMode;
        private System.Windows.Forms.CheckBox cblmAllowOpenOnly;
        private System.Windows.Forms.CheckBox cblmDemagTimer;
        private System.Windows.Forms.CheckBox cblmAllowCloseOnly;
        private System.Windows.Forms.CheckBox cblmIgnoreObstacle;
        private System.Windows.Forms.CheckBox cblmAllowHoldOpenAux;
        private System.Windows.Forms.CheckBox cblmIgnoreActionFunctions;
        private System.Windows.Forms.CheckBox cblmAllowHoldOpenExit;
        private System.Windows.Forms.CheckBox cblmIgnoreSafetyOpen;
        private System.Windows.Forms.CheckBox cblmAllowHoldOpenEntry;
        private System.Windows.Forms.CheckBox cblmIgnoreEOpen;
        private System.Windows.Forms.CheckBox cblmAllowOpenCycleAux;
        private System.Windows.Forms.CheckBox cblmIgnoreFire;
        private System.Windows.Forms.CheckBox cblmAllowOpenCycleExit;
        private System.Windows.Forms.CheckBox cblmAllowOpenCycleEntry;
        private System.Windows.Forms.ComboBox comboBoxMomentary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cblmAllowBackwards;
        private System.Windows.Forms.CheckBox cblmAllowStop;
        private System.Windows.Forms.CheckBox cblmAllowForwards;
        private System.Windows.Forms.CheckBox cblmIgnoreSafetyStop;
        private System.Windows.Forms.CheckBox checkBoxLockExpireTimer;
        private System.Windows.Forms.CheckBox checkBoxAllowActionUnlock;
        private System.Windows.Forms.TextBox textBoxDesc;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label9;
    }
}
