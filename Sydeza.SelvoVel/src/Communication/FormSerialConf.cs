/*
 * Dialog that edits the port and baud of a shared SerialCommunicator. On load it lists the
 * system's serial ports, copies the communicator's current settings into the combos and subscribes
 * to its comms events, which later refresh the display. Picks the user makes in the combos are
 * written straight back to the communicator. The Try button sends a rate-change packet, then
 * switches the local rate to match.
 */
using System;
using System.Linq;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
namespace Sydeza.SelvoVel.Communication
{
	public partial class FormSerialConf : Form
	{
		private SerialCommunicator _asp;
		/// <summary>
		/// True while the form itself sets combo selections, so the SelectedIndexChanged handlers
		/// skip writing those changes back to the communicator.
		/// </summary>
		private bool selfUpdate = false;
		public FormSerialConf(SerialCommunicator sp)
		{
			InitializeComponent();
			_asp = sp;
		}

		private void FormSerialConf_Load(object sender, EventArgs e)
		{
			FillComboWithSerialPortNames();
			FillControls();
			_asp.RaiseCommsEvent += new EventHandler<CommsEventArgs>(_asp_RaiseCommsEvent);
			comboBoxTryRate.SelectedIndex = 3;
		}

		private void FillComboWithSerialPortNames()
		{
			selfUpdate = true;
			comboBoxPort.Items.Clear();
			foreach (string s in SerialPort.GetPortNames()) {
				comboBoxPort.Items.Add(s);
			}
			selfUpdate = false;
		}


		void _asp_RaiseCommsEvent(object sender, CommsEventArgs e)
		{
			// Comms events may arrive off the UI thread, so BeginInvoke moves the update onto it.
			// The catch logs the failure when the form has no window handle to invoke on.
			if (this.InvokeRequired) {
				try {
					this.BeginInvoke(new EventHandler((a, b) => {
						SettingsChanged(e);
					}));
				} catch (InvalidOperationException err) {
					ErrorLogging.Write("_asp_RaiseCommsEvent {0}",err.Message);
				}
			}
			else {
				SettingsChanged(e);
			}
		}
		private void SettingsChanged(CommsEventArgs e)
		{
			labelCommsStatus.Text = e.Message;
			FillControls();
		}
		private void FillControls()
		{
			selfUpdate = true;
			groupBoxConfig.Text = string.Format(CultureInfo.InvariantCulture, "Serial Port Config - {0},{1}", _asp.PortName, _asp.Baud);
			if (comboBoxPort.Items.Contains(_asp.PortName)) {
				comboBoxPort.SelectedItem = _asp.PortName;
			}
			else {

			}
			comboBoxBaud.SelectedItem = _asp.Baud;
			selfUpdate = false;
		}

		private void setPort()
		{
			_asp.PortName = comboBoxPort.SelectedItem.ToString();
		}
		private void setBaud()
		{
			_asp.Baud = (string)comboBoxBaud.SelectedItem;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!selfUpdate) setPort();
		}

		private void groupBoxConfig_Enter(object sender, EventArgs e)
		{

		}

		private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!selfUpdate) setBaud();
		}

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			FillComboWithSerialPortNames();
		}

		private int selectedBaudRate {
			get {
				return rates[baudIndex];
			}
		}
		private int baudIndex {
			get { return comboBoxTryRate.SelectedIndex + 1; }
		}
		/// <summary>
		/// Slot 0 is a placeholder so that baudIndex, which is the combo index plus one, lines up
		/// with it. For example, combo index 3 gives baudIndex 4 and 115200, and 4 is also the byte
		/// sent to the device.
		/// </summary>
		private int[] rates = new int[] { 0, 100000, 56000, 57600, 115200 };
		private void buttonTryFast_Click(object sender, EventArgs e)
		{
			buttonTryFast.Enabled = false;
			var sp = _asp;
			if (sp == null) return;
			if (sp.BaudRate == selectedBaudRate) return;
			_asp.SendPacket(new PacketActionOne(CodeActionOne.DataRate, (byte)baudIndex));
			// The device is sent the new rate first, and the local port changes only after this
			// one-second pause.
			System.Threading.Thread.Sleep(1000);
			sp.BaudRate = selectedBaudRate;
			selfUpdate = true;
			comboBoxBaud.SelectedItem = _asp.Baud;
			selfUpdate = false;
			Close();

		}

		private void button1_Click(object sender, EventArgs e)
		{
			_asp.BaudRate = (38400);
			Close();
		}

	}
}
