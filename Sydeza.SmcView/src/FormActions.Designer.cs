namespace Sydeza.SmcView {
    partial class FormActions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOpen = new System.Windows.Forms.GroupBox();
            this.customButtonCloseOnly = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonOpenOnly = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonOpenCycleAux = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonOpenCycleExit = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonOpenCycleEntry = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.checkBoxPartial = new System.Windows.Forms.CheckBox();
            this.checkBoxNormal = new System.Windows.Forms.CheckBox();
            this.checkBoxLockMode3 = new System.Windows.Forms.CheckBox();
            this.checkBoxLockMode1 = new System.Windows.Forms.CheckBox();
            this.checkBoxLockMode2 = new System.Windows.Forms.CheckBox();
            this.checkBoxFire = new System.Windows.Forms.CheckBox();
            this.groupBoxHold = new System.Windows.Forms.GroupBox();
            this.customButtonHoldOpenAux = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonHoldOpenExit = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.customButtonHoldOpenEntry = new Sydeza.CommonUtils.WinForms.CustomButton();
            this.groupBoxLearn = new System.Windows.Forms.GroupBox();
            this.buttonContCycle = new System.Windows.Forms.Button();
            this.buttonLearn = new System.Windows.Forms.Button();
            this.buttonTestCycle = new System.Windows.Forms.Button();
            this.buttonLearnSafetyBeams = new System.Windows.Forms.Button();
            this.groupBoxOther = new System.Windows.Forms.GroupBox();
            this.checkBoxSafetyBeam = new System.Windows.Forms.CheckBox();
            this.checkBoxEOpen = new System.Windows.Forms.CheckBox();
            this.timerRelease = new System.Windows.Forms.Timer(this.components);
            this.groupBoxOpen.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.groupBoxHold.SuspendLayout();
            this.groupBoxLearn.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOpen
            // 
            this.groupBoxOpen.Controls.Add(this.customButtonCloseOnly);
            this.groupBoxOpen.Controls.Add(this.customButtonOpenOnly);
            this.groupBoxOpen.Controls.Add(this.customButtonOpenCycleAux);
            this.groupBoxOpen.Controls.Add(this.customButtonOpenCycleExit);
            this.groupBoxOpen.Controls.Add(this.customButtonOpenCycleEntry);
            this.groupBoxOpen.Location = new System.Drawing.Point(12, 12);
            this.groupBoxOpen.Name = "groupBoxOpen";
            this.groupBoxOpen.Size = new System.Drawing.Size(224, 116);
            this.groupBoxOpen.TabIndex = 0;
            this.groupBoxOpen.TabStop = false;
            this.groupBoxOpen.Text = "Open Close";
            // 
            // customButtonCloseOnly
            // 
            this.customButtonCloseOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonCloseOnly.Location = new System.Drawing.Point(122, 50);
            this.customButtonCloseOnly.Name = "customButtonCloseOnly";
            this.customButtonCloseOnly.Size = new System.Drawing.Size(90, 25);
            this.customButtonCloseOnly.TabIndex = 10;
            this.customButtonCloseOnly.Text = "Close Only";
            this.customButtonCloseOnly.UseVisualStyleBackColor = true;
            this.customButtonCloseOnly.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonCloseOnly_EventButtonDown);
            this.customButtonCloseOnly.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonCloseOnly_EventButtonUp);
            // 
            // customButtonOpenOnly
            // 
            this.customButtonOpenOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonOpenOnly.Location = new System.Drawing.Point(122, 19);
            this.customButtonOpenOnly.Name = "customButtonOpenOnly";
            this.customButtonOpenOnly.Size = new System.Drawing.Size(90, 25);
            this.customButtonOpenOnly.TabIndex = 9;
            this.customButtonOpenOnly.Text = "Open Only";
            this.customButtonOpenOnly.UseVisualStyleBackColor = true;
            this.customButtonOpenOnly.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonOpenOnly_EventButtonDown);
            this.customButtonOpenOnly.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonOpenOnly_EventButtonUp);
            // 
            // customButtonOpenCycleAux
            // 
            this.customButtonOpenCycleAux.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonOpenCycleAux.Location = new System.Drawing.Point(6, 81);
            this.customButtonOpenCycleAux.Name = "customButtonOpenCycleAux";
            this.customButtonOpenCycleAux.Size = new System.Drawing.Size(90, 25);
            this.customButtonOpenCycleAux.TabIndex = 8;
            this.customButtonOpenCycleAux.Text = "Open Cycle Aux";
            this.customButtonOpenCycleAux.UseVisualStyleBackColor = true;
            this.customButtonOpenCycleAux.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleAux_EventButtonDown);
            this.customButtonOpenCycleAux.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleAux_EventButtonUp);
            // 
            // customButtonOpenCycleExit
            // 
            this.customButtonOpenCycleExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonOpenCycleExit.Location = new System.Drawing.Point(6, 50);
            this.customButtonOpenCycleExit.Name = "customButtonOpenCycleExit";
            this.customButtonOpenCycleExit.Size = new System.Drawing.Size(90, 25);
            this.customButtonOpenCycleExit.TabIndex = 7;
            this.customButtonOpenCycleExit.Text = "Open Cycle Exit";
            this.customButtonOpenCycleExit.UseVisualStyleBackColor = true;
            this.customButtonOpenCycleExit.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleExit_EventButtonDown);
            this.customButtonOpenCycleExit.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleExit_EventButtonUp);
            // 
            // customButtonOpenCycleEntry
            // 
            this.customButtonOpenCycleEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonOpenCycleEntry.Location = new System.Drawing.Point(6, 19);
            this.customButtonOpenCycleEntry.Name = "customButtonOpenCycleEntry";
            this.customButtonOpenCycleEntry.Size = new System.Drawing.Size(90, 25);
            this.customButtonOpenCycleEntry.TabIndex = 6;
            this.customButtonOpenCycleEntry.Text = "Open Cycle Entry";
            this.customButtonOpenCycleEntry.UseVisualStyleBackColor = true;
            this.customButtonOpenCycleEntry.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleEntry_EventButtonDown);
            this.customButtonOpenCycleEntry.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonOpenCycleEntry_EventButtonUp);
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.checkBoxPartial);
            this.groupBoxMode.Controls.Add(this.checkBoxNormal);
            this.groupBoxMode.Controls.Add(this.checkBoxLockMode3);
            this.groupBoxMode.Controls.Add(this.checkBoxLockMode1);
            this.groupBoxMode.Controls.Add(this.checkBoxLockMode2);
            this.groupBoxMode.Location = new System.Drawing.Point(12, 134);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(224, 118);
            this.groupBoxMode.TabIndex = 3;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Mode";
            // 
            // checkBoxPartial
            // 
            this.checkBoxPartial.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxPartial.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPartial.Location = new System.Drawing.Point(122, 50);
            this.checkBoxPartial.Name = "checkBoxPartial";
            this.checkBoxPartial.Size = new System.Drawing.Size(90, 25);
            this.checkBoxPartial.TabIndex = 15;
            this.checkBoxPartial.Text = "Partial Mode";
            this.checkBoxPartial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxPartial.UseVisualStyleBackColor = true;
            this.checkBoxPartial.CheckedChanged += new System.EventHandler(this.checkBoxPartial_CheckedChanged);
            // 
            // checkBoxNormal
            // 
            this.checkBoxNormal.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxNormal.Location = new System.Drawing.Point(122, 19);
            this.checkBoxNormal.Name = "checkBoxNormal";
            this.checkBoxNormal.Size = new System.Drawing.Size(90, 25);
            this.checkBoxNormal.TabIndex = 14;
            this.checkBoxNormal.Text = "Normal";
            this.checkBoxNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxNormal.UseVisualStyleBackColor = true;
            this.checkBoxNormal.CheckedChanged += new System.EventHandler(this.checkBoxNormal_CheckedChanged);
            // 
            // checkBoxLockMode3
            // 
            this.checkBoxLockMode3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLockMode3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLockMode3.Location = new System.Drawing.Point(6, 81);
            this.checkBoxLockMode3.Name = "checkBoxLockMode3";
            this.checkBoxLockMode3.Size = new System.Drawing.Size(90, 25);
            this.checkBoxLockMode3.TabIndex = 13;
            this.checkBoxLockMode3.Text = "Lock Mode 3";
            this.checkBoxLockMode3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLockMode3.UseVisualStyleBackColor = true;
            this.checkBoxLockMode3.CheckedChanged += new System.EventHandler(this.checkBoxLockMode3_CheckedChanged);
            // 
            // checkBoxLockMode1
            // 
            this.checkBoxLockMode1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLockMode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLockMode1.Location = new System.Drawing.Point(6, 19);
            this.checkBoxLockMode1.Name = "checkBoxLockMode1";
            this.checkBoxLockMode1.Size = new System.Drawing.Size(90, 25);
            this.checkBoxLockMode1.TabIndex = 11;
            this.checkBoxLockMode1.Text = "Lock Mode 1";
            this.checkBoxLockMode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLockMode1.UseVisualStyleBackColor = true;
            this.checkBoxLockMode1.CheckedChanged += new System.EventHandler(this.checkBoxLockMode1_CheckedChanged);
            // 
            // checkBoxLockMode2
            // 
            this.checkBoxLockMode2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLockMode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLockMode2.Location = new System.Drawing.Point(6, 50);
            this.checkBoxLockMode2.Name = "checkBoxLockMode2";
            this.checkBoxLockMode2.Size = new System.Drawing.Size(90, 25);
            this.checkBoxLockMode2.TabIndex = 12;
            this.checkBoxLockMode2.Text = "Lock Mode 2";
            this.checkBoxLockMode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLockMode2.UseVisualStyleBackColor = true;
            this.checkBoxLockMode2.CheckedChanged += new System.EventHandler(this.checkBoxLockMode2_CheckedChanged);
            // 
            // checkBoxFire
            // 
            this.checkBoxFire.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFire.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFire.Location = new System.Drawing.Point(10, 82);
            this.checkBoxFire.Name = "checkBoxFire";
            this.checkBoxFire.Size = new System.Drawing.Size(90, 25);
            this.checkBoxFire.TabIndex = 16;
            this.checkBoxFire.Text = "Fire";
            this.checkBoxFire.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxFire.UseVisualStyleBackColor = true;
            this.checkBoxFire.CheckedChanged += new System.EventHandler(this.checkBoxFire_CheckedChanged);
            // 
            // groupBoxHold
            // 
            this.groupBoxHold.Controls.Add(this.customButtonHoldOpenAux);
            this.groupBoxHold.Controls.Add(this.customButtonHoldOpenExit);
            this.groupBoxHold.Controls.Add(this.customButtonHoldOpenEntry);
            this.groupBoxHold.Location = new System.Drawing.Point(12, 258);
            this.groupBoxHold.Name = "groupBoxHold";
            this.groupBoxHold.Size = new System.Drawing.Size(106, 117);
            this.groupBoxHold.TabIndex = 1;
            this.groupBoxHold.TabStop = false;
            this.groupBoxHold.Text = "Hold";
            // 
            // customButtonHoldOpenAux
            // 
            this.customButtonHoldOpenAux.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonHoldOpenAux.Location = new System.Drawing.Point(6, 82);
            this.customButtonHoldOpenAux.Name = "customButtonHoldOpenAux";
            this.customButtonHoldOpenAux.Size = new System.Drawing.Size(90, 25);
            this.customButtonHoldOpenAux.TabIndex = 13;
            this.customButtonHoldOpenAux.Text = "Hold Open Aux";
            this.customButtonHoldOpenAux.UseVisualStyleBackColor = true;
            this.customButtonHoldOpenAux.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenAux_EventButtonDown);
            this.customButtonHoldOpenAux.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenAux_EventButtonUp);
            // 
            // customButtonHoldOpenExit
            // 
            this.customButtonHoldOpenExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonHoldOpenExit.Location = new System.Drawing.Point(6, 50);
            this.customButtonHoldOpenExit.Name = "customButtonHoldOpenExit";
            this.customButtonHoldOpenExit.Size = new System.Drawing.Size(90, 25);
            this.customButtonHoldOpenExit.TabIndex = 12;
            this.customButtonHoldOpenExit.Text = "Hold Open Exit";
            this.customButtonHoldOpenExit.UseVisualStyleBackColor = true;
            this.customButtonHoldOpenExit.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenExit_EventButtonDown);
            this.customButtonHoldOpenExit.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenExit_EventButtonUp);
            // 
            // customButtonHoldOpenEntry
            // 
            this.customButtonHoldOpenEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.customButtonHoldOpenEntry.Location = new System.Drawing.Point(6, 19);
            this.customButtonHoldOpenEntry.Name = "customButtonHoldOpenEntry";
            this.customButtonHoldOpenEntry.Size = new System.Drawing.Size(90, 25);
            this.customButtonHoldOpenEntry.TabIndex = 11;
            this.customButtonHoldOpenEntry.Text = "Hold Open Entry";
            this.customButtonHoldOpenEntry.UseVisualStyleBackColor = true;
            this.customButtonHoldOpenEntry.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenEntry_EventButtonDown);
            this.customButtonHoldOpenEntry.EventButtonUp += new System.EventHandler<System.EventArgs>(this.customButtonHoldOpenEntry_EventButtonUp);
            // 
            // groupBoxLearn
            // 
            this.groupBoxLearn.Controls.Add(this.buttonContCycle);
            this.groupBoxLearn.Controls.Add(this.buttonLearn);
            this.groupBoxLearn.Controls.Add(this.buttonTestCycle);
            this.groupBoxLearn.Controls.Add(this.buttonLearnSafetyBeams);
            this.groupBoxLearn.Location = new System.Drawing.Point(12, 381);
            this.groupBoxLearn.Name = "groupBoxLearn";
            this.groupBoxLearn.Size = new System.Drawing.Size(224, 93);
            this.groupBoxLearn.TabIndex = 4;
            this.groupBoxLearn.TabStop = false;
            this.groupBoxLearn.Text = "Learn";
            // 
            // buttonContCycle
            // 
            this.buttonContCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonContCycle.Location = new System.Drawing.Point(112, 50);
            this.buttonContCycle.Name = "buttonContCycle";
            this.buttonContCycle.Size = new System.Drawing.Size(100, 25);
            this.buttonContCycle.TabIndex = 20;
            this.buttonContCycle.Text = "Continuous Cycle";
            this.buttonContCycle.UseVisualStyleBackColor = true;
            this.buttonContCycle.Click += new System.EventHandler(this.buttonContCycle_Click);
            // 
            // buttonLearn
            // 
            this.buttonLearn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLearn.Location = new System.Drawing.Point(6, 19);
            this.buttonLearn.Name = "buttonLearn";
            this.buttonLearn.Size = new System.Drawing.Size(100, 25);
            this.buttonLearn.TabIndex = 17;
            this.buttonLearn.Text = "Learn";
            this.buttonLearn.UseVisualStyleBackColor = true;
            this.buttonLearn.Click += new System.EventHandler(this.buttonLearn_Click);
            // 
            // buttonTestCycle
            // 
            this.buttonTestCycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTestCycle.Location = new System.Drawing.Point(6, 50);
            this.buttonTestCycle.Name = "buttonTestCycle";
            this.buttonTestCycle.Size = new System.Drawing.Size(100, 25);
            this.buttonTestCycle.TabIndex = 19;
            this.buttonTestCycle.Text = "Test Cycle";
            this.buttonTestCycle.UseVisualStyleBackColor = true;
            this.buttonTestCycle.Click += new System.EventHandler(this.buttonTestCycle_Click);
            // 
            // buttonLearnSafetyBeams
            // 
            this.buttonLearnSafetyBeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLearnSafetyBeams.Location = new System.Drawing.Point(112, 19);
            this.buttonLearnSafetyBeams.Name = "buttonLearnSafetyBeams";
            this.buttonLearnSafetyBeams.Size = new System.Drawing.Size(100, 25);
            this.buttonLearnSafetyBeams.TabIndex = 18;
            this.buttonLearnSafetyBeams.Text = "Learn Safety Beams";
            this.buttonLearnSafetyBeams.UseVisualStyleBackColor = true;
            this.buttonLearnSafetyBeams.Click += new System.EventHandler(this.buttonLearnSafetyBeams_Click);
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Controls.Add(this.checkBoxFire);
            this.groupBoxOther.Controls.Add(this.checkBoxSafetyBeam);
            this.groupBoxOther.Controls.Add(this.checkBoxEOpen);
            this.groupBoxOther.Location = new System.Drawing.Point(124, 258);
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.Size = new System.Drawing.Size(112, 117);
            this.groupBoxOther.TabIndex = 2;
            this.groupBoxOther.TabStop = false;
            this.groupBoxOther.Text = "Other";
            // 
            // checkBoxSafetyBeam
            // 
            this.checkBoxSafetyBeam.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxSafetyBeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSafetyBeam.Location = new System.Drawing.Point(10, 19);
            this.checkBoxSafetyBeam.Name = "checkBoxSafetyBeam";
            this.checkBoxSafetyBeam.Size = new System.Drawing.Size(90, 25);
            this.checkBoxSafetyBeam.TabIndex = 10;
            this.checkBoxSafetyBeam.Text = "Safety Beam";
            this.checkBoxSafetyBeam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSafetyBeam.UseVisualStyleBackColor = true;
            this.checkBoxSafetyBeam.CheckedChanged += new System.EventHandler(this.checkBoxSafetyBeam_CheckedChanged);
            // 
            // checkBoxEOpen
            // 
            this.checkBoxEOpen.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEOpen.Location = new System.Drawing.Point(10, 50);
            this.checkBoxEOpen.Name = "checkBoxEOpen";
            this.checkBoxEOpen.Size = new System.Drawing.Size(90, 25);
            this.checkBoxEOpen.TabIndex = 9;
            this.checkBoxEOpen.Text = "Emergency Open";
            this.checkBoxEOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEOpen.UseVisualStyleBackColor = true;
            this.checkBoxEOpen.CheckedChanged += new System.EventHandler(this.checkBoxEOpen_CheckedChanged);
            // 
            // timerRelease
            // 
            this.timerRelease.Tick += new System.EventHandler(this.timerRelease_Tick);
            // 
            // FormActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 483);
            this.Controls.Add(this.groupBoxOther);
            this.Controls.Add(this.groupBoxLearn);
            this.Controls.Add(this.groupBoxHold);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.groupBoxOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FormActions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Actions";
            this.Load += new System.EventHandler(this.FormActions_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormActions_KeyDown);
            this.groupBoxOpen.ResumeLayout(false);
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxHold.ResumeLayout(false);
            this.groupBoxLearn.ResumeLayout(false);
            this.groupBoxOther.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxOpen;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.GroupBox groupBoxHold;
        private System.Windows.Forms.GroupBox groupBoxLearn;
        private System.Windows.Forms.Button buttonTestCycle;
        private System.Windows.Forms.Button buttonLearnSafetyBeams;
        private System.Windows.Forms.Button buttonLearn;
        private System.Windows.Forms.Button buttonContCycle;
        private System.Windows.Forms.GroupBox groupBoxOther;
        private System.Windows.Forms.CheckBox checkBoxLockMode3;
        private System.Windows.Forms.CheckBox checkBoxLockMode2;
        private System.Windows.Forms.CheckBox checkBoxLockMode1;
        private System.Windows.Forms.CheckBox checkBoxSafetyBeam;
        private System.Windows.Forms.CheckBox checkBoxEOpen;
        private System.Windows.Forms.CheckBox checkBoxFire;
        private System.Windows.Forms.CheckBox checkBoxPartial;
        private System.Windows.Forms.CheckBox checkBoxNormal;
        private System.Windows.Forms.Timer timerRelease;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonOpenCycleEntry;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonCloseOnly;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonOpenOnly;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonOpenCycleAux;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonOpenCycleExit;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonHoldOpenAux;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonHoldOpenExit;
        private Sydeza.CommonUtils.WinForms.CustomButton customButtonHoldOpenEntry;
    }
}
