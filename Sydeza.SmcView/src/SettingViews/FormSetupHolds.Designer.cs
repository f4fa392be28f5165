namespace Sydeza.SmcView.SettingViews
{
	partial class FormSetupHolds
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
			this.groupBoxHoldToModify = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.cbrhHeldTimerRelease = new System.Windows.Forms.CheckBox();
			this.cbrhOpenAuxHold = new System.Windows.Forms.CheckBox();
			this.cbrhHoldOpenExit = new System.Windows.Forms.CheckBox();
			this.cbrhHoldOpenAux = new System.Windows.Forms.CheckBox();
			this.cbrhOpenExitHold = new System.Windows.Forms.CheckBox();
			this.cbrhOpenCycleEntry = new System.Windows.Forms.CheckBox();
			this.cbrhOpenEntryHold = new System.Windows.Forms.CheckBox();
			this.cbrhOpenCycleExit = new System.Windows.Forms.CheckBox();
			this.cbrhBackwards = new System.Windows.Forms.CheckBox();
			this.cbrhOpenCycleAux = new System.Windows.Forms.CheckBox();
			this.cbrhForwards = new System.Windows.Forms.CheckBox();
			this.cbrhNormal = new System.Windows.Forms.CheckBox();
			this.cbrhStop = new System.Windows.Forms.CheckBox();
			this.cbrhCloseOnly = new System.Windows.Forms.CheckBox();
			this.cbrhOpenOnly = new System.Windows.Forms.CheckBox();
			this.cbrhHoldOpenEntry = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbHoldEnableHalt = new System.Windows.Forms.CheckBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelHoldRelease = new System.Windows.Forms.Label();
			this.groupBoxHoldToModify.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxHoldToModify
			// 
			this.groupBoxHoldToModify.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxHoldToModify.Controls.Add(this.tableLayoutPanel2);
			this.groupBoxHoldToModify.Controls.Add(this.tableLayoutPanel1);
			this.groupBoxHoldToModify.Controls.Add(this.pictureBox3);
			this.groupBoxHoldToModify.Controls.Add(this.label1);
			this.groupBoxHoldToModify.Controls.Add(this.labelHoldRelease);
			this.groupBoxHoldToModify.Location = new System.Drawing.Point(5, 0);
			this.groupBoxHoldToModify.Margin = new System.Windows.Forms.Padding(0);
			this.groupBoxHoldToModify.Name = "groupBoxHoldToModify";
			this.groupBoxHoldToModify.Padding = new System.Windows.Forms.Padding(0);
			this.groupBoxHoldToModify.Size = new System.Drawing.Size(653, 480);
			this.groupBoxHoldToModify.TabIndex = 103;
			this.groupBoxHoldToModify.TabStop = false;
			this.groupBoxHoldToModify.Text = "Modifying: Hold Open Aux";
			this.groupBoxHoldToModify.Enter += new System.EventHandler(this.groupBoxHoldToModify_Enter);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 5;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.Controls.Add(this.cbrhHoldOpenExit, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenAuxHold, 4, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbrhHoldOpenAux, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenExitHold, 4, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenCycleEntry, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenEntryHold, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenCycleExit, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbrhBackwards, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenCycleAux, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbrhForwards, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbrhNormal, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.cbrhStop, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbrhCloseOnly, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.cbrhOpenOnly, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.cbrhHoldOpenEntry, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 158);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(562, 76);
			this.tableLayoutPanel2.TabIndex = 137;
			// 
			// cbrhHeldTimerRelease
			// 
			this.cbrhHeldTimerRelease.AutoSize = true;
			this.cbrhHeldTimerRelease.Location = new System.Drawing.Point(35, 48);
			this.cbrhHeldTimerRelease.Name = "cbrhHeldTimerRelease";
			this.cbrhHeldTimerRelease.Size = new System.Drawing.Size(119, 17);
			this.cbrhHeldTimerRelease.TabIndex = 135;
			this.cbrhHeldTimerRelease.Text = "Held Timer Release";
			this.cbrhHeldTimerRelease.UseVisualStyleBackColor = true;
			this.cbrhHeldTimerRelease.CheckedChanged += new System.EventHandler(this.cbrhHeldTimerRelease_CheckedChanged);
			// 
			// cbrhOpenAuxHold
			// 
			this.cbrhOpenAuxHold.AutoSize = true;
			this.cbrhOpenAuxHold.Location = new System.Drawing.Point(451, 53);
			this.cbrhOpenAuxHold.Name = "cbrhOpenAuxHold";
			this.cbrhOpenAuxHold.Size = new System.Drawing.Size(98, 17);
			this.cbrhOpenAuxHold.TabIndex = 134;
			this.cbrhOpenAuxHold.Text = "Open Aux Hold";
			this.cbrhOpenAuxHold.UseVisualStyleBackColor = true;
			this.cbrhOpenAuxHold.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhHoldOpenExit
			// 
			this.cbrhHoldOpenExit.AutoSize = true;
			this.cbrhHoldOpenExit.Location = new System.Drawing.Point(3, 28);
			this.cbrhHoldOpenExit.Name = "cbrhHoldOpenExit";
			this.cbrhHoldOpenExit.Size = new System.Drawing.Size(97, 17);
			this.cbrhHoldOpenExit.TabIndex = 23;
			this.cbrhHoldOpenExit.Text = "Hold Open Exit";
			this.cbrhHoldOpenExit.UseVisualStyleBackColor = true;
			this.cbrhHoldOpenExit.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhHoldOpenAux
			// 
			this.cbrhHoldOpenAux.AutoSize = true;
			this.cbrhHoldOpenAux.Location = new System.Drawing.Point(3, 53);
			this.cbrhHoldOpenAux.Name = "cbrhHoldOpenAux";
			this.cbrhHoldOpenAux.Size = new System.Drawing.Size(98, 17);
			this.cbrhHoldOpenAux.TabIndex = 24;
			this.cbrhHoldOpenAux.Text = "Hold Open Aux";
			this.cbrhHoldOpenAux.UseVisualStyleBackColor = true;
			this.cbrhHoldOpenAux.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenExitHold
			// 
			this.cbrhOpenExitHold.AutoSize = true;
			this.cbrhOpenExitHold.Location = new System.Drawing.Point(451, 28);
			this.cbrhOpenExitHold.Name = "cbrhOpenExitHold";
			this.cbrhOpenExitHold.Size = new System.Drawing.Size(97, 17);
			this.cbrhOpenExitHold.TabIndex = 133;
			this.cbrhOpenExitHold.Text = "Open Exit Hold";
			this.cbrhOpenExitHold.UseVisualStyleBackColor = true;
			this.cbrhOpenExitHold.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenCycleEntry
			// 
			this.cbrhOpenCycleEntry.AutoSize = true;
			this.cbrhOpenCycleEntry.Location = new System.Drawing.Point(115, 3);
			this.cbrhOpenCycleEntry.Name = "cbrhOpenCycleEntry";
			this.cbrhOpenCycleEntry.Size = new System.Drawing.Size(106, 17);
			this.cbrhOpenCycleEntry.TabIndex = 25;
			this.cbrhOpenCycleEntry.Text = "Open Cycle Entry";
			this.cbrhOpenCycleEntry.UseVisualStyleBackColor = true;
			this.cbrhOpenCycleEntry.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenEntryHold
			// 
			this.cbrhOpenEntryHold.AutoSize = true;
			this.cbrhOpenEntryHold.Location = new System.Drawing.Point(451, 3);
			this.cbrhOpenEntryHold.Name = "cbrhOpenEntryHold";
			this.cbrhOpenEntryHold.Size = new System.Drawing.Size(104, 17);
			this.cbrhOpenEntryHold.TabIndex = 132;
			this.cbrhOpenEntryHold.Text = "Open Entry Hold";
			this.cbrhOpenEntryHold.UseVisualStyleBackColor = true;
			this.cbrhOpenEntryHold.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenCycleExit
			// 
			this.cbrhOpenCycleExit.AutoSize = true;
			this.cbrhOpenCycleExit.Location = new System.Drawing.Point(115, 28);
			this.cbrhOpenCycleExit.Name = "cbrhOpenCycleExit";
			this.cbrhOpenCycleExit.Size = new System.Drawing.Size(101, 17);
			this.cbrhOpenCycleExit.TabIndex = 26;
			this.cbrhOpenCycleExit.Text = "Open Cycle Exit";
			this.cbrhOpenCycleExit.UseVisualStyleBackColor = true;
			this.cbrhOpenCycleExit.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhBackwards
			// 
			this.cbrhBackwards.AutoSize = true;
			this.cbrhBackwards.Location = new System.Drawing.Point(227, 53);
			this.cbrhBackwards.Name = "cbrhBackwards";
			this.cbrhBackwards.Size = new System.Drawing.Size(79, 17);
			this.cbrhBackwards.TabIndex = 131;
			this.cbrhBackwards.Text = "Backwards";
			this.cbrhBackwards.UseVisualStyleBackColor = true;
			this.cbrhBackwards.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenCycleAux
			// 
			this.cbrhOpenCycleAux.AutoSize = true;
			this.cbrhOpenCycleAux.Location = new System.Drawing.Point(115, 53);
			this.cbrhOpenCycleAux.Name = "cbrhOpenCycleAux";
			this.cbrhOpenCycleAux.Size = new System.Drawing.Size(102, 17);
			this.cbrhOpenCycleAux.TabIndex = 27;
			this.cbrhOpenCycleAux.Text = "Open Cycle Aux";
			this.cbrhOpenCycleAux.UseVisualStyleBackColor = true;
			this.cbrhOpenCycleAux.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhForwards
			// 
			this.cbrhForwards.AutoSize = true;
			this.cbrhForwards.Location = new System.Drawing.Point(227, 28);
			this.cbrhForwards.Name = "cbrhForwards";
			this.cbrhForwards.Size = new System.Drawing.Size(69, 17);
			this.cbrhForwards.TabIndex = 130;
			this.cbrhForwards.Text = "Forwards";
			this.cbrhForwards.UseVisualStyleBackColor = true;
			this.cbrhForwards.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhNormal
			// 
			this.cbrhNormal.AutoSize = true;
			this.cbrhNormal.Location = new System.Drawing.Point(339, 53);
			this.cbrhNormal.Name = "cbrhNormal";
			this.cbrhNormal.Size = new System.Drawing.Size(59, 17);
			this.cbrhNormal.TabIndex = 30;
			this.cbrhNormal.Text = "Normal";
			this.cbrhNormal.UseVisualStyleBackColor = true;
			this.cbrhNormal.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhStop
			// 
			this.cbrhStop.AutoSize = true;
			this.cbrhStop.Location = new System.Drawing.Point(227, 3);
			this.cbrhStop.Name = "cbrhStop";
			this.cbrhStop.Size = new System.Drawing.Size(48, 17);
			this.cbrhStop.TabIndex = 129;
			this.cbrhStop.Text = "Stop";
			this.cbrhStop.UseVisualStyleBackColor = true;
			this.cbrhStop.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhCloseOnly
			// 
			this.cbrhCloseOnly.AutoSize = true;
			this.cbrhCloseOnly.Location = new System.Drawing.Point(339, 28);
			this.cbrhCloseOnly.Name = "cbrhCloseOnly";
			this.cbrhCloseOnly.Size = new System.Drawing.Size(76, 17);
			this.cbrhCloseOnly.TabIndex = 29;
			this.cbrhCloseOnly.Text = "Close Only";
			this.cbrhCloseOnly.UseVisualStyleBackColor = true;
			this.cbrhCloseOnly.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhOpenOnly
			// 
			this.cbrhOpenOnly.AutoSize = true;
			this.cbrhOpenOnly.Location = new System.Drawing.Point(339, 3);
			this.cbrhOpenOnly.Name = "cbrhOpenOnly";
			this.cbrhOpenOnly.Size = new System.Drawing.Size(76, 17);
			this.cbrhOpenOnly.TabIndex = 28;
			this.cbrhOpenOnly.Text = "Open Only";
			this.cbrhOpenOnly.UseVisualStyleBackColor = true;
			this.cbrhOpenOnly.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// cbrhHoldOpenEntry
			// 
			this.cbrhHoldOpenEntry.AutoSize = true;
			this.cbrhHoldOpenEntry.Location = new System.Drawing.Point(3, 3);
			this.cbrhHoldOpenEntry.Name = "cbrhHoldOpenEntry";
			this.cbrhHoldOpenEntry.Size = new System.Drawing.Size(104, 17);
			this.cbrhHoldOpenEntry.TabIndex = 22;
			this.cbrhHoldOpenEntry.Text = "Hold Open Entry";
			this.cbrhHoldOpenEntry.UseVisualStyleBackColor = true;
			this.cbrhHoldOpenEntry.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.pictureBox4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbrhHeldTimerRelease, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbHoldEnableHalt, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(633, 90);
			this.tableLayoutPanel1.TabIndex = 136;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::Sydeza.SmcView.Properties.Resources.stop32;
			this.pictureBox4.Location = new System.Drawing.Point(0, 0);
			this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(32, 32);
			this.pictureBox4.TabIndex = 114;
			this.pictureBox4.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(195, 48);
			this.label3.Margin = new System.Windows.Forms.Padding(3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(369, 13);
			this.label3.TabIndex = 136;
			this.label3.Text = "The hold will be automatically released when the open cycle time has expired";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(195, 3);
			this.label2.Margin = new System.Windows.Forms.Padding(3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(240, 13);
			this.label2.TabIndex = 77;
			this.label2.Text = "This will enable the halt feature for this hold open.";
			// 
			// cbHoldEnableHalt
			// 
			this.cbHoldEnableHalt.AutoSize = true;
			this.cbHoldEnableHalt.Location = new System.Drawing.Point(35, 3);
			this.cbHoldEnableHalt.Name = "cbHoldEnableHalt";
			this.cbHoldEnableHalt.Size = new System.Drawing.Size(81, 17);
			this.cbHoldEnableHalt.TabIndex = 21;
			this.cbHoldEnableHalt.Text = "Enable Halt";
			this.cbHoldEnableHalt.UseVisualStyleBackColor = true;
			this.cbHoldEnableHalt.CheckedChanged += new System.EventHandler(this.ControlCheckedChanged);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Sydeza.SmcView.Properties.Resources.Information_16x16;
			this.pictureBox3.Location = new System.Drawing.Point(17, 259);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(16, 16);
			this.pictureBox3.TabIndex = 125;
			this.pictureBox3.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(39, 250);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(403, 43);
			this.label1.TabIndex = 76;
			this.label1.Text = "By choosing an action: if the door is held open then the selected action will rele" +
    "ase the hold. If an action is not selected when the door is held open the action" +
    " will be ignored.";
			// 
			// labelHoldRelease
			// 
			this.labelHoldRelease.Location = new System.Drawing.Point(7, 130);
			this.labelHoldRelease.Name = "labelHoldRelease";
			this.labelHoldRelease.Size = new System.Drawing.Size(229, 13);
			this.labelHoldRelease.TabIndex = 75;
			this.labelHoldRelease.Text = "Release Hold on the following selected Actions";
			// 
			// FormSetupHolds
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(667, 486);
			this.Controls.Add(this.groupBoxHoldToModify);
			this.Name = "FormSetupHolds";
			this.Text = "FormSetupHolds";
			this.groupBoxHoldToModify.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox groupBoxHoldToModify;
		private System.Windows.Forms.CheckBox cbHoldEnableHalt;
		private System.Windows.Forms.Label labelHoldRelease;
		private System.Windows.Forms.CheckBox cbrhNormal;
		private System.Windows.Forms.CheckBox cbrhCloseOnly;
		private System.Windows.Forms.CheckBox cbrhOpenOnly;
		private System.Windows.Forms.CheckBox cbrhOpenCycleAux;
		private System.Windows.Forms.CheckBox cbrhHoldOpenEntry;
		private System.Windows.Forms.CheckBox cbrhOpenCycleExit;
		private System.Windows.Forms.CheckBox cbrhOpenCycleEntry;
		private System.Windows.Forms.CheckBox cbrhHoldOpenAux;
		private System.Windows.Forms.CheckBox cbrhHoldOpenExit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.CheckBox cbrhBackwards;
		private System.Windows.Forms.CheckBox cbrhStop;
		private System.Windows.Forms.CheckBox cbrhForwards;
		private System.Windows.Forms.CheckBox cbrhOpenAuxHold;
		private System.Windows.Forms.CheckBox cbrhOpenExitHold;
		private System.Windows.Forms.CheckBox cbrhOpenEntryHold;
		private System.Windows.Forms.CheckBox cbrhHeldTimerRelease;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label3;
	}
}
