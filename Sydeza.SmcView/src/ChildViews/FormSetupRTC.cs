using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SelvoVel.DoorController;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Shows the controller clock from the last status and sets it, either to the PC time now or to
  /// a picked date and time.
  /// </summary>
  public class FormSetupRTC : Form
  {
    private DoorControl doorControl;
    private Label labelSmcClock = new Label { Location = new Point(12, 12), Size = new Size(300, 20) };
    private Label labelStatusTime = new Label { Location = new Point(12, 34), Size = new Size(300, 20) };
    private Button buttonSetNow = new Button { Location = new Point(12, 62), Size = new Size(130, 25), Text = "Set to PC time now" };
    private DateTimePicker dateTimePicker = new DateTimePicker { Location = new Point(12, 97), Width = 170, Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm:ss" };
    private Button buttonSetPicked = new Button { Location = new Point(192, 95), Size = new Size(120, 25), Text = "Set to this time" };

    public FormSetupRTC(DoorControl adc)
    {
      doorControl = adc;
      Text = "Change SMC Clock";
      ClientSize = new Size(324, 132);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Controls.AddRange(new Control[] { labelSmcClock, labelStatusTime, buttonSetNow, dateTimePicker, buttonSetPicked });
      // After each set, a status request brings the new clock back into the label.
      buttonSetNow.Click += (o, e) => { doorControl.SetRTCToNow(); doorControl.RequestStatus(); };
      buttonSetPicked.Click += (o, e) => { doorControl.SetRTCToDateTime(dateTimePicker.Value); doorControl.RequestStatus(); };
      Load += (o, e) => { FillControls(); doorControl.EventSMCStatusUpdated += doorControl_EventSMCStatusUpdated; };
      FormClosing += (o, e) => { doorControl.EventSMCStatusUpdated -= doorControl_EventSMCStatusUpdated; };
    }

    private void doorControl_EventSMCStatusUpdated(object sender, EventArgs e)
    {
      try
      {
        BeginInvoke(new EventHandler((o, ep) => { FillControls(); }));
      }
      catch (InvalidOperationException oe)
      {
        ErrorLogging.Write("FormSetupRTC StatusUpdated {0}", oe.Message);
      }
    }

    /// <summary>
    /// The clock is the one read at the last status, so it is shown with the time that status came
    /// in. DateTime.MinValue means no status has given a clock yet.
    /// </summary>
    private void FillControls()
    {
      DateTime smcTime = (DateTime)doorControl.SmcSettings.getValue("StatusRTCDateTime").Data;
      labelSmcClock.Text = smcTime == DateTime.MinValue ? "SMC clock: not read yet" :
        string.Format(CultureInfo.InvariantCulture, "SMC clock: {0}", smcTime.ToString("dd/MM/yyyy HH:mm:ss"));
      labelStatusTime.Text = doorControl.TimeOfLastStatus == DateTime.MinValue ? string.Empty :
        string.Format(CultureInfo.InvariantCulture, "read at PC time {0}", doorControl.TimeOfLastStatus.ToString("dd/MM/yyyy HH:mm:ss"));
    }
  }
}
