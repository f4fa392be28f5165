using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using CommonUtils;
using Sydeza.SmcView.Export;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Faults page: one grid row per fault the unit has counted, "Not downloaded" where the record
    /// itself is not held, and a button that exports the records to a CSV file.
    /// </summary>
    public class ViewFaults : SmcSettingsForm
    {
        private readonly DataGridView dataGridViewFaults = new DataGridView();
        private readonly Label labelCount = new Label();
        private readonly Button buttonExport = new Button();

        public ViewFaults(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void FillControlValues()
        {
            FillFaults();
        }

        private void FillFaults()
        {
            var rows = new List<myRow>();
            // GetFaultAt gives null for a fault not downloaded, which myRow shows as such.
            for (uint i = 0; i < settings.FaultCount; i++)
                rows.Add(new myRow(settings.GetFaultAt(i)));
            dataGridViewFaults.DataSource = rows;
            labelCount.Text = string.Format(CultureInfo.InvariantCulture, "Faults: {0}", settings.FaultCount);
            // ExportFaults writes nothing for a count below two.
            buttonExport.Enabled = settings.FaultCount > 1;
        }

        private void settings_EventFaultsChanged(object sender, FaultEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            try
            {
                // Fault records arrive on the comms thread; the grid is filled on the UI thread.
                if (InvokeRequired)
                    BeginInvoke((MethodInvoker)FillFaults);
                else
                    FillFaults();
            }
            catch (ObjectDisposedException ode)
            {
                ErrorLogging.Write("ViewFaults {0}", ode.Message);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            dataGridViewFaults.Dock = DockStyle.Fill;
            dataGridViewFaults.ReadOnly = true;
            dataGridViewFaults.AllowUserToAddRows = false;
            dataGridViewFaults.AllowUserToDeleteRows = false;
            dataGridViewFaults.RowHeadersVisible = false;
            dataGridViewFaults.AutoGenerateColumns = false;
            dataGridViewFaults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            string[,] columns = { { "Number", "No." }, { "Date", "Date" }, { "Time", "Time" }, { "Code", "Fault" }, { "Amb", "Ambient °C" }, { "Case", "Case °C" } };
            for (int c = 0; c < columns.GetLength(0); c++)
                dataGridViewFaults.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columns[c, 0], HeaderText = columns[c, 1] });

            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            buttonExport.Text = "Export...";
            buttonExport.Click += (s, e) => new ExportFaults().ExportFrom(settings);
            labelCount.AutoSize = true;
            labelCount.Margin = new Padding(8, 8, 3, 0);
            bar.Controls.Add(buttonExport);
            bar.Controls.Add(labelCount);

            Controls.Add(dataGridViewFaults);
            Controls.Add(bar);
            ClientSize = new Size(560, 400);
            Text = "Faults";
            Load += (s, e) => settings.EventFaultsChanged += settings_EventFaultsChanged;
            Disposed += (s, e) => settings.EventFaultsChanged -= settings_EventFaultsChanged;
            ResumeLayout(false);
        }
    }
}
