/*
 * Shows a door controller's function task data as a monospaced key/value listing in a tool window.
 * Load subscribes to TaskDataRecieved and sends the first request. Each reply is rendered on the
 * UI thread. While Auto refresh is checked, each rendered reply sends the next request, so polling
 * continues until the box is cleared. Closing the window unsubscribes.
 */
using System;
using System.Text;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.DoorController;
using PacketInformation = Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView.ChildViews
{
    public partial class FunctionTaskDataView : System.Windows.Forms.Form
    {
        DoorControl doorControl;
        int initHeight;
        int pendingRequests = 0;

        public FunctionTaskDataView(DoorControl doorControl)
        {
            InitializeComponent();
            this.doorControl = doorControl;
            this.initHeight = this.Height;
        }

        private void FunctionTaskDataView_Load(object sender, EventArgs e)
        {
            doorControl.TaskDataRecieved += doorControl_TaskDataRecieved;
            this.FormClosed += FormRTC_FormClosed;
            RequestPacket();
        }

        private void doorControl_TaskDataRecieved(object sender, TaskDataEventArgs e)
        {
            pendingRequests--;
            if (this.InvokeRequired)
            {
                try
                {
                    // Replies can arrive off the UI thread, so rendering is posted to it; if the
                    // form is already disposed, BeginInvoke throws and the exception is only
                    // logged.
                    this.BeginInvoke(new EventHandler(delegate
                    {
                        ShowFunctionTaskData(e.Data);
                    }));
                }
                catch (ObjectDisposedException ex)
                {
                    global::CommonUtils.ErrorLogging.Exception("Status Received SMCView ", ex);
                }
            }
            else
            {
                ShowFunctionTaskData(e.Data);
            }
        }

        private void FormRTC_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Detaches the handler that Load attached, so later replies no longer reach this
            // closed form.
            doorControl.TaskDataRecieved -= doorControl_TaskDataRecieved;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RequestPacket();
        }

        private void RequestPacket()
        {
            doorControl.RequestFtd();
        }

        private void SetFontSize()
        {
            int height = Math.Max(this.Height - labelData.Top, 10);
            float newSize = (float)(8d * height / (initHeight - labelData.Top));
            labelData.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, newSize);
        }

        private void ShowFunctionTaskData(PacketInformation.FunctionTaskData data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var kvp in data.KeyValuePairs)
            {
                // Pads each key to 30 characters, left-aligned, so the values line up in the
                // monospaced label; a key of "Speed" is followed by 25 spaces before its value.
                sb.AppendFormat("{0,-30}{1}\r\n", kvp.Key, kvp.Value);
            }
            labelData.Text = sb.ToString();
            if (checkBox1.Checked)
            {
                RequestPacket();
            }
        }
    }
}
