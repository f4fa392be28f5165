/*
 * Provides a small fixed dialog for service-level resets on a door controller and shows its fault
 * count, last service time and cycle count. On load it asks the controller for the service record
 * and subscribes to the settings-changed event. Each event is marshalled to the UI thread to
 * refill the labels, and the subscription is removed when the form closes. The service and
 * installation resets also store who acted and when as install notes, send those notes, and
 * request the record again. The installation and defaults resets stay disabled until the checkbox
 * is ticked, and a second F4 release closes the form.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SmcView.ChildViews
{
  public class SimpleService : Form
  {
    private DoorControl doorControl;
    private Button buttonResetServiceRecord;
    private Button buttonResetFaultRecord;
    private Button buttonResetInstallation;
    private Label labelFaultRecords;
    private Label labelServiceDate;
    private GroupBox groupBox2;
    private Button buttonResetToDefaults;
    private GroupBox groupBox1;
    private CheckBox checkBox1;
    private Label labelCycles;
    private byte[] expiryCode = new byte[10];
    bool once = false;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public SimpleService(DoorControl adc)
    {
      InitializeComponent();
      doorControl = adc;
    }

    private void FormSpecialConfig_Load(object sender, EventArgs e)
    {
      // The request goes out before the handler is attached, so any settings change raised before
      // the subscription does not update the labels.
      doorControl.RequestServiceRecord();
      doorControl.SmcSettings.EventSMCSettingsChanged += doorControl_EventSMCSettingsChanged;
    }

    private void doorControl_EventSMCSettingsChanged(object sender, SettingsChangedEventArgs e)
    {
      try
      {
        // The settings event can arrive off the UI thread; BeginInvoke queues FillControls on the
        // form's own thread and returns without waiting for it.
        BeginInvoke(new EventHandler((o, ep) => { FillControls(); }));
      }
      catch (ObjectDisposedException oe)
      {
        // BeginInvoke throws ObjectDisposedException once the form is disposed; the error is
        // logged so it does not propagate into the code that raised the event.
        ErrorLogging.Write("doorControl_EventSMCSettingsChanged {0}", oe.Message);
      }
    }

    private void FormSpecialConfig_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Detaches from the settings object so it stops calling into this form after it closes.
      doorControl.SmcSettings.EventSMCSettingsChanged -= doorControl_EventSMCSettingsChanged;
    }

    public void DoActionZeroFunction(CodeActionZero x)
    {
      try
      {
        // Only ObjectDisposedException is caught and logged; any other exception from the
        // controller reaches the button handler.
        doorControl.ActionZeroFunction(x);
      }
      catch (ObjectDisposedException ex)
      {
        ErrorLogging.Exception("From Special there was an error", ex);
      }
    }

    private void buttonResetFaultRecord_Click(object sender, EventArgs e)
    {
      DoActionZeroFunction(CodeActionZero.ResetFaultRecords);
      // Asks for the record again; the labels change only when the settings-changed event fires
      // and FillControls runs.
      doorControl.RequestServiceRecord();
    }

    private void buttonResetServiceRecord_Click(object sender, EventArgs e)
    {
      DoActionZeroFunction(CodeActionZero.ResetServiceRecord);
      // Loads a separate settings instance from storage to get the current service name, rather
      // than using the main window's shared object.
      ISmcViewSettings svrSettings = new SmcViewSettings();
      svrSettings.Load();
      // The timestamp is local time in the round-trip ("o") format, which is already
      // culture-independent text.
      doorControl.SmcSettings.SetInstallInformation("InstNotesServicedDate", string.Format(CultureInfo.InvariantCulture, "{0}", DateTime.Now.ToString("o")), UpdateReason.UserEdit);
      doorControl.SmcSettings.SetInstallInformation("InstNotesServicedBy", svrSettings.ServiceName, UpdateReason.UserEdit);
      doorControl.SendServiceNotes();
      doorControl.RequestServiceRecord();
    }

    private void buttonResetInstallation_Click(object sender, EventArgs e)
    {
      DoActionZeroFunction(CodeActionZero.ResetInstallation);
      ISmcViewSettings svrSettings = new SmcViewSettings();
      svrSettings.Load();
      doorControl.SmcSettings.SetInstallInformation("InstNotesCommisionedDateTimeStr", string.Format(CultureInfo.InvariantCulture, "{0}", DateTime.Now.ToString("o")), UpdateReason.UserEdit);
      doorControl.SmcSettings.SetInstallInformation("InstNotesCommisionedBy", svrSettings.ServiceName, UpdateReason.UserEdit);
      doorControl.SendCommisionedNotes();
      doorControl.RequestServiceRecord();
    }

    private void button4_Click(object sender, EventArgs e)
    {
      DoActionZeroFunction(CodeActionZero.ResetToDefaults);
      doorControl.StartBundleTransfer(TransferType.UploadSMCSettings1toSMCFromXml);
    }

    private void FillControls()
    {
      // Each Data value is unboxed with a direct cast, so it must hold exactly the named type,
      // such as uint or DateTime; any other type throws InvalidCastException inside the
      // BeginInvoke callback.
      uint powerOutTime = (uint)doorControl.SmcSettings.getValue("PowerOnTime").Data;
      labelFaultRecords.Text = string.Format(CultureInfo.InvariantCulture, "Fault Count {0}", doorControl.SmcSettings.FaultCount);
      DateTime lastSvc = (DateTime)doorControl.SmcSettings.getValue("LastServiceRTCDateTime").Data;
      // Shows day, month and a two-digit year, then time in 24-hour form.
      labelServiceDate.Text = string.Format(CultureInfo.InvariantCulture, " {0}", lastSvc.ToString("dd/MM/yy HH:mm:ss"));
      uint cycles = (uint)doorControl.SmcSettings.getValue("CyclesSinceInstall").Data;
      labelCycles.Text = string.Format(CultureInfo.InvariantCulture, "{0} cycles", cycles);
      
      Code9ExpiryMode expirymode = (Code9ExpiryMode)((byte)doorControl.SmcSettings.getValue("StatusExpiryMode").Data);
      int expirytime = (int)doorControl.SmcSettings.getValue("StatusExpiryTime").Data;
      int timeInSeconds = expirytime * 3600 - ((int)powerOutTime);
      DateTime expirettime = DateTime.Now + TimeSpan.FromSeconds(timeInSeconds);
    }

    private void buttonSend_Click(object sender, EventArgs e)
    {
       doorControl.SendPacket(new PacketSetupExpiryInfo(expiryCode));
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
      // One checkbox gates both buttons in the Reset group; the designer starts them disabled, so
      // they work only while it is ticked.
      buttonResetInstallation.Enabled = checkBox1.Checked;
      buttonResetToDefaults.Enabled = checkBox1.Checked;
    }

    private void SimpleService_KeyUp(object sender, KeyEventArgs e)
    {
      // KeyPreview is on, so the form sees F4 whatever control has focus. The first F4 release
      // only sets once; the second closes the form. Nothing resets once, so every later release
      // also closes it.
      if (e.KeyCode == Keys.F4)
      {
        if (once)
          this.Close();
        once = true;
      }
    }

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
      this.labelFaultRecords = new System.Windows.Forms.Label();
      this.labelServiceDate = new System.Windows.Forms.Label();
      this.buttonResetServiceRecord = new System.Windows.Forms.Button();
      this.buttonResetFaultRecord = new System.Windows.Forms.Button();
      this.buttonResetInstallation = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.buttonResetToDefaults = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelCycles = new System.Windows.Forms.Label();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelFaultRecords
      // 
      this.labelFaultRecords.AutoSize = true;
      this.labelFaultRecords.Location = new System.Drawing.Point(164, 32);
      this.labelFaultRecords.Name = "labelFaultRecords";
      this.labelFaultRecords.Size = new System.Drawing.Size(61, 13);
      this.labelFaultRecords.TabIndex = 17;
      this.labelFaultRecords.Text = "Fault Count";
      // 
      // labelServiceDate
      // 
      this.labelServiceDate.AutoSize = true;
      this.labelServiceDate.Location = new System.Drawing.Point(164, 67);
      this.labelServiceDate.Name = "labelServiceDate";
      this.labelServiceDate.Size = new System.Drawing.Size(69, 13);
      this.labelServiceDate.TabIndex = 16;
      this.labelServiceDate.Text = "Service Date";
      // 
      // buttonResetServiceRecord
      // 
      this.buttonResetServiceRecord.Location = new System.Drawing.Point(25, 58);
      this.buttonResetServiceRecord.Name = "buttonResetServiceRecord";
      this.buttonResetServiceRecord.Size = new System.Drawing.Size(130, 30);
      this.buttonResetServiceRecord.TabIndex = 12;
      this.buttonResetServiceRecord.Text = "Reset Service Record";
      this.buttonResetServiceRecord.UseVisualStyleBackColor = true;
      this.buttonResetServiceRecord.Click += new System.EventHandler(this.buttonResetServiceRecord_Click);
      // 
      // buttonResetFaultRecord
      // 
      this.buttonResetFaultRecord.Location = new System.Drawing.Point(25, 23);
      this.buttonResetFaultRecord.Name = "buttonResetFaultRecord";
      this.buttonResetFaultRecord.Size = new System.Drawing.Size(130, 30);
      this.buttonResetFaultRecord.TabIndex = 10;
      this.buttonResetFaultRecord.Text = "Reset Fault Record";
      this.buttonResetFaultRecord.UseVisualStyleBackColor = true;
      this.buttonResetFaultRecord.Click += new System.EventHandler(this.buttonResetFaultRecord_Click);
      // 
      // buttonResetInstallation
      // 
      this.buttonResetInstallation.Enabled = false;
      this.buttonResetInstallation.Location = new System.Drawing.Point(25, 19);
      this.buttonResetInstallation.Name = "buttonResetInstallation";
      this.buttonResetInstallation.Size = new System.Drawing.Size(130, 30);
      this.buttonResetInstallation.TabIndex = 11;
      this.buttonResetInstallation.Text = "Reset Installation";
      this.buttonResetInstallation.UseVisualStyleBackColor = true;
      this.buttonResetInstallation.Click += new System.EventHandler(this.buttonResetInstallation_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.buttonResetServiceRecord);
      this.groupBox2.Controls.Add(this.labelFaultRecords);
      this.groupBox2.Controls.Add(this.buttonResetFaultRecord);
      this.groupBox2.Controls.Add(this.labelServiceDate);
      this.groupBox2.Location = new System.Drawing.Point(12, 12);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(408, 112);
      this.groupBox2.TabIndex = 65;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Service";
      // 
      // buttonResetToDefaults
      // 
      this.buttonResetToDefaults.Enabled = false;
      this.buttonResetToDefaults.Location = new System.Drawing.Point(25, 55);
      this.buttonResetToDefaults.Name = "buttonResetToDefaults";
      this.buttonResetToDefaults.Size = new System.Drawing.Size(130, 30);
      this.buttonResetToDefaults.TabIndex = 21;
      this.buttonResetToDefaults.Text = "Reset To Defaults";
      this.buttonResetToDefaults.UseVisualStyleBackColor = true;
      this.buttonResetToDefaults.Click += new System.EventHandler(this.button4_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.labelCycles);
      this.groupBox1.Controls.Add(this.checkBox1);
      this.groupBox1.Controls.Add(this.buttonResetInstallation);
      this.groupBox1.Controls.Add(this.buttonResetToDefaults);
      this.groupBox1.Location = new System.Drawing.Point(12, 131);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(408, 109);
      this.groupBox1.TabIndex = 66;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Reset";
      // 
      // labelCycles
      // 
      this.labelCycles.AutoSize = true;
      this.labelCycles.Location = new System.Drawing.Point(164, 28);
      this.labelCycles.Name = "labelCycles";
      this.labelCycles.Size = new System.Drawing.Size(98, 13);
      this.labelCycles.TabIndex = 23;
      this.labelCycles.Text = "Cycles Since Install";
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.Location = new System.Drawing.Point(282, 63);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(104, 17);
      this.checkBox1.TabIndex = 22;
      this.checkBox1.Text = "Check to enable";
      this.checkBox1.UseVisualStyleBackColor = true;
      this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
      // 
      // SimpleService
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(432, 254);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SimpleService";
      this.Text = "SMC Special Configuration";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSpecialConfig_FormClosing);
      this.Load += new System.EventHandler(this.FormSpecialConfig_Load);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SimpleService_KeyUp);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
