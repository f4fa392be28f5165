using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Shows the inter-SMC data the controller reports and sets its inter-SMC state (none, slave or
  /// master). While open it asks for the data each second, but only once the last request has been
  /// answered or 5 s have passed.
  /// </summary>
  public class InterSMCControlView : Form
  {
    private DoorControl doorControl;
    private Label labelState = new Label { Location = new Point(12, 12), Size = new Size(330, 20) };
    private Label labelCmd = new Label { Location = new Point(12, 34), Size = new Size(330, 20) };
    private TextBox textBoxData = new TextBox { Location = new Point(12, 92), Size = new Size(330, 250), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
    private Timer timerRequest = new Timer { Interval = 1000 };
    /// <summary>
    /// Seconds the last request has waited, 0 once answered, so a controller that does not answer
    /// is not sent a growing queue of requests.
    /// </summary>
    private int ticksWaiting = 0;

    public InterSMCControlView(DoorControl adc)
    {
      doorControl = adc;
      Text = "Inter SMC";
      ClientSize = new Size(354, 354);
      labelState.Text = "State: waiting for the controller";
      Controls.AddRange(new Control[] { labelState, labelCmd, textBoxData });
      int x = 12;
      foreach (Code12InterSMCState state in Enum.GetValues(typeof(Code12InterSMCState)))
      {
        Code12InterSMCState toSend = state;
        Button button = new Button { Location = new Point(x, 60), Size = new Size(100, 25), Text = "Set " + state };
        button.Click += (o, e) => { doorControl.SendSetInterSMCAction(toSend); };
        Controls.Add(button);
        x += 110;
      }
      timerRequest.Tick += timerRequest_Tick;
      Load += (o, e) => { doorControl.EventInterSMCRecieved += doorControl_EventInterSMCRecieved; timerRequest.Start(); };
      FormClosing += (o, e) => { timerRequest.Dispose(); doorControl.EventInterSMCRecieved -= doorControl_EventInterSMCRecieved; };
    }

    private void timerRequest_Tick(object sender, EventArgs e)
    {
      if (ticksWaiting > 0 && ticksWaiting < 5)
      {
        ticksWaiting++;
        return;
      }
      ticksWaiting = 1;
      doorControl.RequestInterSMC();
    }

    private void doorControl_EventInterSMCRecieved(object sender, InterSMCEventArgs e)
    {
      try
      {
        BeginInvoke(new EventHandler((o, ep) => { FillControls(e); }));
      }
      catch (InvalidOperationException oe)
      {
        ErrorLogging.Write("InterSMCControlView InterSMCRecieved {0}", oe.Message);
      }
    }

    /// <summary>
    /// The last command received from the other controller is shown by its Code13 name; every
    /// decoded field follows in the text box, then the raw packet bytes.
    /// </summary>
    private void FillControls(InterSMCEventArgs e)
    {
      ticksWaiting = 0;
      labelState.Text = "State: " + e.EventData.State;
      int cmd;
      labelCmd.Text = e.EventData.Data.TryGetValue("ReceivedCmd", out cmd) ? "Received command: " + (Code13InterSMCCommand)cmd : string.Empty;
      textBoxData.Lines = e.EventData.Data.Select(kv => kv.Key + " = " + kv.Value).Concat(new[] { e.EventData.Bytes }).ToArray();
    }
  }
}
