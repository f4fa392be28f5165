/*
 * Shows the communicator's current settings and status when the dialog is built, then, from Load
 * on, follows its comms events so the status label tracks each change. Events may arrive on
 * another thread, so the label is updated through BeginInvoke in that case and directly on the UI
 * thread otherwise. Set pushes the trimmed text to the communicator and reads the setting straight
 * back into the box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonUtils;

namespace Sydeza.SelvoVel.Communication
{
    /// <summary>
    /// Dialog that edits the "address,port" settings of a SocketCommunicator. Set hands the text to
    /// the communicator, which ignores text it cannot parse; the box then shows what it now uses.
    /// </summary>
    public class SocketConfigure : Form
    {
        private SocketCommunicator communicator;
        private TextBox textBoxSettings;
        private Button buttonSet;
        private Button buttonClose;
        private Label labelSettings;
        private Label labelStatus;

        public SocketConfigure(SocketCommunicator communicator)
        {
            this.InitializeComponent();
            this.communicator = communicator;
            this.textBoxSettings.Text = communicator.SocketSettings;
            this.labelStatus.Text = string.Format(CultureInfo.InvariantCulture, "{0}", communicator.Status);
        }

        private void SocketConfigure_Load(object sender, EventArgs e)
        {
            // Subscribing here rather than in the constructor means the window handle already
            // exists, which BeginInvoke in the handler needs.
            this.communicator.RaiseCommsEvent += this.communicator_RaiseCommsEvent;
        }

        private void communicator_RaiseCommsEvent(object sender, CommsEventArgs e)
        {
            // The event can be raised off the UI thread, and WinForms controls may only be touched
            // on the thread that created them.
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) =>
                    {
                        this.labelStatus.Text = string.Format(CultureInfo.InvariantCulture, "{0}", e.Status);
                    }));
                }
                catch (InvalidOperationException msg)
                {
                    // BeginInvoke throws this when the form's handle no longer exists, for example
                    // after the dialog has closed; that status update is logged and dropped.
                    ErrorLogging.Write("SocketConfigure RaiseCommsEvent {0}", msg.Message);
                }
            }
            else
            {
                this.labelStatus.Text = string.Format(CultureInfo.InvariantCulture, "{0}", e.Status);
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            this.communicator.SocketSettings = this.textBoxSettings.Text.Trim();
            this.textBoxSettings.Text = this.communicator.SocketSettings;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelSettings = new Label();
            this.textBoxSettings = new TextBox();
            this.buttonSet = new Button();
            this.labelStatus = new Label();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.Location = new Point(12, 15);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new Size(66, 13);
            this.labelSettings.TabIndex = 0;
            this.labelSettings.Text = "Address,Port";
            // 
            // textBoxSettings
            // 
            this.textBoxSettings.Location = new Point(96, 12);
            this.textBoxSettings.Name = "textBoxSettings";
            this.textBoxSettings.Size = new Size(180, 20);
            this.textBoxSettings.TabIndex = 1;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new Point(282, 10);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new Size(75, 23);
            this.buttonSet.TabIndex = 2;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new EventHandler(this.buttonSet_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(12, 48);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(74, 13);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Comms Status";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(282, 72);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // SocketConfigure
            // 
            this.AcceptButton = this.buttonSet;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(369, 107);
            this.Controls.Add(this.labelSettings);
            this.Controls.Add(this.textBoxSettings);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SocketConfigure";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configure Socket";
            this.Load += new EventHandler(this.SocketConfigure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
