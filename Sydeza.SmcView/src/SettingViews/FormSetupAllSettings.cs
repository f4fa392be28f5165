/*
 * Lists every settings key in ordinal order with its value type name and its value as invariant
 * text, and writes edited values back. CellValidating trial-parses the typed text into the key's
 * type and keeps the cell in edit mode with the error shown if that fails. CellValueChanged then
 * parses the committed text again and stores it through setValue as a Metadata of that type. Parse
 * finds the type by reading the key from column 0 of the row.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Raw view: every key of the settings with its stored type and value. A value whose type
    /// converts from text can be edited; it is stored with the key's type, and text that does not
    /// convert (or is out of the type's range) is refused with the conversion's message.
    /// </summary>
    public class FormSetupAllSettings : SmcSettingsForm
    {
        private readonly DataGridView dataGridViewAll = new DataGridView();

        public FormSetupAllSettings(ISMCSettings sett, string task) : base(sett)
        {
            InitializeComponent();
            Text = task;
        }

        public override void FillControlValues()
        {
            dataGridViewAll.Rows.Clear();
            foreach (string key in settings.DataKeys().OrderBy(k => k, StringComparer.Ordinal))
            {
                IMetadata md = settings.getValue(key);
                int r = dataGridViewAll.Rows.Add(key, md.DataType.Name, Convert.ToString(md.Data, CultureInfo.InvariantCulture));
                // Only IConvertible types can go through Convert.ChangeType in Parse, so cells of
                // other types stay read-only.
                dataGridViewAll.Rows[r].Cells[2].ReadOnly = !typeof(IConvertible).IsAssignableFrom(md.DataType);
            }
        }

        private object Parse(int row, object text)
        {
            Type type = settings.getValue((string)dataGridViewAll.Rows[row].Cells[0].Value).DataType;
            return Convert.ChangeType(Convert.ToString(text, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
        }

        private void dataGridViewAll_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 2 || dataGridViewAll.Rows[e.RowIndex].Cells[2].ReadOnly)
                return;
            try
            {
                // For a byte key, "300" throws OverflowException and "abc" throws FormatException;
                // either cancels the edit and shows that message.
                Parse(e.RowIndex, e.FormattedValue);
                dataGridViewAll.Rows[e.RowIndex].ErrorText = string.Empty;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                dataGridViewAll.Rows[e.RowIndex].ErrorText = ex.Message;
                e.Cancel = true;
            }
        }

        private void dataGridViewAll_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, and edits made while selfChange is set are not
            // written back.
            if (selfChange || e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            object value = Parse(e.RowIndex, dataGridViewAll.Rows[e.RowIndex].Cells[2].Value);
            // value already has the key's type, so a ushort key given "42" gets a Metadata<ushort>
            // holding 42.
            var md = (IMetadata)Activator.CreateInstance(typeof(Metadata<>).MakeGenericType(value.GetType()), value);
            setValue((string)dataGridViewAll.Rows[e.RowIndex].Cells[0].Value, md);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            dataGridViewAll.Dock = DockStyle.Fill;
            dataGridViewAll.AllowUserToAddRows = false;
            dataGridViewAll.AllowUserToDeleteRows = false;
            dataGridViewAll.Columns.Add("Key", "Key");
            dataGridViewAll.Columns.Add("Type", "Type");
            dataGridViewAll.Columns.Add("Value", "Value");
            dataGridViewAll.Columns[0].Width = 260;
            dataGridViewAll.Columns[0].ReadOnly = true;
            dataGridViewAll.Columns[1].Width = 80;
            dataGridViewAll.Columns[1].ReadOnly = true;
            dataGridViewAll.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewAll.CellValidating += dataGridViewAll_CellValidating;
            // A refused edit left with Escape takes its message away too.
            dataGridViewAll.CellEndEdit += (s, e) => dataGridViewAll.Rows[e.RowIndex].ErrorText = string.Empty;
            dataGridViewAll.CellValueChanged += dataGridViewAll_CellValueChanged;
            Controls.Add(dataGridViewAll);
            ClientSize = new Size(600, 450);
            ResumeLayout(false);
        }
    }
}
