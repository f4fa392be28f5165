namespace Sydeza.SelvoVel
{
    partial class CommunicationWatcher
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSendPkt = new System.Windows.Forms.Button();
            this.comboSendPkts = new System.Windows.Forms.ComboBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.rtbComms = new System.Windows.Forms.RichTextBox();
            this.groupRec = new System.Windows.Forms.GroupBox();
            this.numHeaderSelector = new System.Windows.Forms.NumericUpDown();
            this.radioButtonHeader = new System.Windows.Forms.RadioButton();
            this.labelStats = new System.Windows.Forms.Label();
            this.labelBuffer = new System.Windows.Forms.Label();
            this.radioButtonErrors = new System.Windows.Forms.RadioButton();
            this.checkBoxUpdate = new System.Windows.Forms.CheckBox();
            this.labelRadio = new System.Windows.Forms.Label();
            this.radioButtonPacketsDesc = new System.Windows.Forms.RadioButton();
            this.radioButtonAllData = new System.Windows.Forms.RadioButton();
            this.groupSend = new System.Windows.Forms.GroupBox();
            this.labelChoosePacket = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupRec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderSelector)).BeginInit();
            this.groupSend.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.thisToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(594, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // thisToolStripMenuItem
            // 
            this.thisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureToolStripMenuItem});
            this.thisToolStripMenuItem.Name = "thisToolStripMenuItem";
            this.thisToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.thisToolStripMenuItem.Text = "&Tools";
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            this.configureToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.configureToolStripMenuItem.Text = "&Configure";
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helloToolStripMenuItem,
            this.noToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 48);
            // 
            // helloToolStripMenuItem
            // 
            this.helloToolStripMenuItem.Name = "helloToolStripMenuItem";
            this.helloToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.helloToolStripMenuItem.Text = "Hello";
            // 
            // noToolStripMenuItem
            // 
            this.noToolStripMenuItem.Name = "noToolStripMenuItem";
            this.noToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.noToolStripMenuItem.Text = "&Quit";
            this.noToolStripMenuItem.Click += new System.EventHandler(this.noToolStripMenuItem_Click);
            // 
            // buttonSendPkt
            // 
            this.buttonSendPkt.Location = new System.Drawing.Point(479, 17);
            this.buttonSendPkt.Name = "buttonSendPkt";
            this.buttonSendPkt.Size = new System.Drawing.Size(77, 23);
            this.buttonSendPkt.TabIndex = 4;
            this.buttonSendPkt.Text = "&Send";
            this.buttonSendPkt.UseVisualStyleBackColor = true;
            this.buttonSendPkt.Click += new System.EventHandler(this.buttonSendPkt_Click);
            // 
            // comboSendPkts
            // 
            this.comboSendPkts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSendPkts.FormattingEnabled = true;
            this.comboSendPkts.Location = new System.Drawing.Point(97, 19);
            this.comboSendPkts.Name = "comboSendPkts";
            this.comboSendPkts.Size = new System.Drawing.Size(366, 21);
            this.comboSendPkts.TabIndex = 6;
            this.comboSendPkts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboSendPkts_KeyPress_1);
            // 
            // rtbComms
            // 
            this.rtbComms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbComms.EnableAutoDragDrop = true;
            this.rtbComms.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbComms.Location = new System.Drawing.Point(3, 16);
            this.rtbComms.Name = "rtbComms";
            this.rtbComms.Size = new System.Drawing.Size(588, 386);
            this.rtbComms.TabIndex = 2;
            this.rtbComms.Text = "";
            // 
            // groupRec
            // 
            this.groupRec.Controls.Add(this.numHeaderSelector);
            this.groupRec.Controls.Add(this.radioButtonHeader);
            this.groupRec.Controls.Add(this.labelStats);
            this.groupRec.Controls.Add(this.labelBuffer);
            this.groupRec.Controls.Add(this.radioButtonErrors);
            this.groupRec.Controls.Add(this.checkBoxUpdate);
            this.groupRec.Controls.Add(this.labelRadio);
            this.groupRec.Controls.Add(this.radioButtonPacketsDesc);
            this.groupRec.Controls.Add(this.radioButtonAllData);
            this.groupRec.Controls.Add(this.rtbComms);
            this.groupRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRec.Location = new System.Drawing.Point(0, 24);
            this.groupRec.Name = "groupRec";
            this.groupRec.Size = new System.Drawing.Size(594, 454);
            this.groupRec.TabIndex = 7;
            this.groupRec.TabStop = false;
            this.groupRec.Text = "Receiving";
            // 
            // numHeaderSelector
            // 
            this.numHeaderSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numHeaderSelector.Hexadecimal = true;
            this.numHeaderSelector.Location = new System.Drawing.Point(331, 405);
            this.numHeaderSelector.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numHeaderSelector.Minimum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.numHeaderSelector.Name = "numHeaderSelector";
            this.numHeaderSelector.Size = new System.Drawing.Size(42, 20);
            this.numHeaderSelector.TabIndex = 11;
            this.numHeaderSelector.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            // 
            // radioButtonHeader
            // 
            this.radioButtonHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonHeader.AutoSize = true;
            this.radioButtonHeader.Location = new System.Drawing.Point(265, 405);
            this.radioButtonHeader.Name = "radioButtonHeader";
            this.radioButtonHeader.Size = new System.Drawing.Size(72, 17);
            this.radioButtonHeader.TabIndex = 10;
            this.radioButtonHeader.TabStop = true;
            this.radioButtonHeader.Text = "Command";
            this.radioButtonHeader.UseVisualStyleBackColor = true;
            this.radioButtonHeader.CheckedChanged += new System.EventHandler(this.radioButtonHeader_CheckedChanged);
            // 
            // labelStats
            // 
            this.labelStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStats.AutoSize = true;
            this.labelStats.Location = new System.Drawing.Point(12, 427);
            this.labelStats.Name = "labelStats";
            this.labelStats.Size = new System.Drawing.Size(34, 13);
            this.labelStats.TabIndex = 9;
            this.labelStats.Text = "Show";
            // 
            // labelBuffer
            // 
            this.labelBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelBuffer.AutoSize = true;
            this.labelBuffer.Location = new System.Drawing.Point(466, 405);
            this.labelBuffer.Name = "labelBuffer";
            this.labelBuffer.Size = new System.Drawing.Size(13, 13);
            this.labelBuffer.TabIndex = 8;
            this.labelBuffer.Text = "0";
            // 
            // radioButtonErrors
            // 
            this.radioButtonErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonErrors.AutoSize = true;
            this.radioButtonErrors.Location = new System.Drawing.Point(207, 405);
            this.radioButtonErrors.Name = "radioButtonErrors";
            this.radioButtonErrors.Size = new System.Drawing.Size(52, 17);
            this.radioButtonErrors.TabIndex = 7;
            this.radioButtonErrors.TabStop = true;
            this.radioButtonErrors.Text = "Errors";
            this.radioButtonErrors.UseVisualStyleBackColor = true;
            this.radioButtonErrors.CheckedChanged += new System.EventHandler(this.radioButtonOutPackets_CheckedChanged);
            // 
            // checkBoxUpdate
            // 
            this.checkBoxUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUpdate.AutoSize = true;
            this.checkBoxUpdate.Checked = true;
            this.checkBoxUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdate.Location = new System.Drawing.Point(500, 404);
            this.checkBoxUpdate.Name = "checkBoxUpdate";
            this.checkBoxUpdate.Size = new System.Drawing.Size(61, 17);
            this.checkBoxUpdate.TabIndex = 6;
            this.checkBoxUpdate.Text = "Update";
            this.checkBoxUpdate.UseVisualStyleBackColor = true;
            // 
            // labelRadio
            // 
            this.labelRadio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRadio.AutoSize = true;
            this.labelRadio.Location = new System.Drawing.Point(12, 407);
            this.labelRadio.Name = "labelRadio";
            this.labelRadio.Size = new System.Drawing.Size(34, 13);
            this.labelRadio.TabIndex = 5;
            this.labelRadio.Text = "Show";
            // 
            // radioButtonPacketsDesc
            // 
            this.radioButtonPacketsDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonPacketsDesc.AutoSize = true;
            this.radioButtonPacketsDesc.Location = new System.Drawing.Point(118, 405);
            this.radioButtonPacketsDesc.Name = "radioButtonPacketsDesc";
            this.radioButtonPacketsDesc.Size = new System.Drawing.Size(83, 17);
            this.radioButtonPacketsDesc.TabIndex = 4;
            this.radioButtonPacketsDesc.TabStop = true;
            this.radioButtonPacketsDesc.Text = "Descriptions";
            this.radioButtonPacketsDesc.UseVisualStyleBackColor = true;
            this.radioButtonPacketsDesc.CheckedChanged += new System.EventHandler(this.radioButtonPacketsOnly_CheckedChanged);
            // 
            // radioButtonAllData
            // 
            this.radioButtonAllData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonAllData.AutoSize = true;
            this.radioButtonAllData.Location = new System.Drawing.Point(52, 405);
            this.radioButtonAllData.Name = "radioButtonAllData";
            this.radioButtonAllData.Size = new System.Drawing.Size(60, 17);
            this.radioButtonAllData.TabIndex = 3;
            this.radioButtonAllData.TabStop = true;
            this.radioButtonAllData.Text = "All data";
            this.radioButtonAllData.UseVisualStyleBackColor = true;
            this.radioButtonAllData.CheckedChanged += new System.EventHandler(this.radioButtonAllData_CheckedChanged);
            // 
            // groupSend
            // 
            this.groupSend.Controls.Add(this.labelChoosePacket);
            this.groupSend.Controls.Add(this.comboSendPkts);
            this.groupSend.Controls.Add(this.buttonSendPkt);
            this.groupSend.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupSend.Location = new System.Drawing.Point(0, 478);
            this.groupSend.Name = "groupSend";
            this.groupSend.Size = new System.Drawing.Size(594, 60);
            this.groupSend.TabIndex = 8;
            this.groupSend.TabStop = false;
            this.groupSend.Text = "Sending";
            // 
            // labelChoosePacket
            // 
            this.labelChoosePacket.AutoSize = true;
            this.labelChoosePacket.Location = new System.Drawing.Point(11, 22);
            this.labelChoosePacket.Name = "labelChoosePacket";
            this.labelChoosePacket.Size = new System.Drawing.Size(80, 13);
            this.labelChoosePacket.TabIndex = 8;
            this.labelChoosePacket.Text = "Choose Packet";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CommunicationWatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 538);
            this.Controls.Add(this.groupRec);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupSend);
            this.Name = "CommunicationWatcher";
            this.Text = "Com Watcher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormComms_FormClosing);
            this.Load += new System.EventHandler(this.FormComms_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupRec.ResumeLayout(false);
            this.groupRec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderSelector)).EndInit();
            this.groupSend.ResumeLayout(false);
            this.groupSend.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thisToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helloToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noToolStripMenuItem;
        private System.Windows.Forms.Button buttonSendPkt;
        private System.Windows.Forms.ComboBox comboSendPkts;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.RichTextBox rtbComms;
        private System.Windows.Forms.GroupBox groupRec;
        private System.Windows.Forms.GroupBox groupSend;
        private System.Windows.Forms.RadioButton radioButtonPacketsDesc;
        private System.Windows.Forms.RadioButton radioButtonAllData;
        private System.Windows.Forms.Label labelRadio;
        private System.Windows.Forms.CheckBox checkBoxUpdate;
        private System.Windows.Forms.RadioButton radioButtonErrors;
        private System.Windows.Forms.Label labelChoosePacket;
        private System.Windows.Forms.Label labelBuffer;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelStats;
        private System.Windows.Forms.NumericUpDown numHeaderSelector;
        private System.Windows.Forms.RadioButton radioButtonHeader;
    }
}
