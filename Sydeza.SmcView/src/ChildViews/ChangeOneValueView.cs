using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Sends one setup value to the controller: the value code, how it changes (set, inc or dec) and
  /// the byte. The result shown is the one DoorControl reports for that packet.
  /// </summary>
  public class ChangeOneValueView : Form
  {
    private DoorControl doorControl;
    private ComboBox comboBoxCmd = new ComboBox { Location = new Point(110, 12), Width = 170, DropDownStyle = ComboBoxStyle.DropDownList };
    private ComboBox comboBoxChange = new ComboBox { Location = new Point(110, 42), Width = 170, DropDownStyle = ComboBoxStyle.DropDownList };
    private NumericUpDown numericUpDownValue = new NumericUpDown { Location = new Point(110, 72), Width = 170, Maximum = 255 };
    private Button buttonSend = new Button { Location = new Point(110, 102), Size = new Size(90, 25), Text = "Send" };
    private Label labelResult = new Label { Location = new Point(12, 137), Size = new Size(268, 20) };
    /// <summary>
    /// Only results for this packet are shown; others sent meanwhile are ignored.
    /// </summary>
    private Packet sentPacket;

    public ChangeOneValueView(DoorControl adc)
    {
      doorControl = adc;
      Text = "Change one parameter";
      ClientSize = new Size(292, 165);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      foreach (CodeSetupOneCmd cmd in Enum.GetValues(typeof(CodeSetupOneCmd)))
      {
        if (cmd != CodeSetupOneCmd.none) comboBoxCmd.Items.Add(cmd);
      }
      foreach (CodeSetupOneChange chg in Enum.GetValues(typeof(CodeSetupOneChange)))
      {
        comboBoxChange.Items.Add(chg);
      }
      comboBoxCmd.SelectedIndex = 0;
      comboBoxChange.SelectedIndex = 0;
      Controls.Add(new Label { Location = new Point(12, 15), AutoSize = true, Text = "Value" });
      Controls.Add(new Label { Location = new Point(12, 45), AutoSize = true, Text = "Change" });
      Controls.Add(new Label { Location = new Point(12, 75), AutoSize = true, Text = "Amount" });
      Controls.AddRange(new Control[] { comboBoxCmd, comboBoxChange, numericUpDownValue, buttonSend, labelResult });
      buttonSend.Click += buttonSend_Click;
      doorControl.PacketSent += doorControl_PacketSent;
      FormClosing += (o, e) => { doorControl.PacketSent -= doorControl_PacketSent; };
    }

    private void buttonSend_Click(object sender, EventArgs e)
    {
      // Mono's NumericUpDown does not always take typed text into Value, so the number shown is the
      // one sent, kept within the box's range.
      decimal typed;
      if (decimal.TryParse(numericUpDownValue.Text, out typed))
      {
        numericUpDownValue.Value = Math.Min(numericUpDownValue.Maximum, Math.Max(numericUpDownValue.Minimum, typed));
      }
      sentPacket = new PacketSetOneValue((CodeSetupOneCmd)comboBoxCmd.SelectedItem, (CodeSetupOneChange)comboBoxChange.SelectedItem, (byte)numericUpDownValue.Value);
      labelResult.Text = "Sending " + sentPacket.Description;
      doorControl.SendPacket(sentPacket);
    }

    /// <summary>
    /// Raised on the communication or timer thread, so the label is set on the form's thread.
    /// </summary>
    private void doorControl_PacketSent(object sender, PacketSentEventArgs e)
    {
      if (e.SentPacket == null || e.SentPacket != sentPacket) return;
      try
      {
        BeginInvoke(new EventHandler((o, ep) => { labelResult.Text = string.Format("{0}: {1}", e.SentPacket.Description, e.Status); }));
      }
      catch (InvalidOperationException oe)
      {
        ErrorLogging.Write("ChangeOneValueView PacketSent {0}", oe.Message);
      }
    }
  }
}
