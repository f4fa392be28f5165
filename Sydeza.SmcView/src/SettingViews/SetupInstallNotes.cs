using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The dated install notes of the settings, one per row; every edit writes the whole set back.
    /// </summary>
    public class SetupInstallNotes : SmcSettingsForm
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly BindingSource notesBS = new BindingSource();
        private readonly InstallNoteRepository notesRepo;

        public SetupInstallNotes(ISMCSettings settings) : base(settings)
        {
            Text = "Install Notes";
            notesRepo = new InstallNoteRepository(settings);
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Date", HeaderText = "Date", FillWeight = 30 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Note", HeaderText = "Note", FillWeight = 100 });
            grid.CellValueChanged += delegate { WriteNotes(); };
            grid.UserDeletedRow += delegate { WriteNotes(); };
            Controls.Add(grid);
        }

        public override void FillControlValues()
        {
            // Read replaces the list, so the grid is bound to the new one. The grid is bound only
            // once the binding source holds the notes, or its columns find no Date and Note.
            notesRepo.Read();
            notesBS.DataSource = notesRepo.Notes;
            grid.DataSource = notesBS;
        }

        /// <summary>
        /// Mono's grid reports a deleted row while it first binds, before the notes are read; the
        /// empty list must not be written over the stored notes then.
        /// </summary>
        private void WriteNotes()
        {
            if (!selfChange && grid.DataSource != null)
                notesRepo.Write();
        }
    }
}
