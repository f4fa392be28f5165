/*
 * The public constructor takes a FolderRepository's table, id column, refresh and preview members,
 * and the protected one takes them separately. On Load the grid is bound to the table, the id
 * column is hidden, known columns get captions, and refresh is started. Moving the current row
 * loads that entry's preview. OK, or a double-click on a data row, collects the ids of all
 * selected rows into ToOpen, which the caller reads after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sydeza.SelvoVel
{
    /// <summary>
    /// Open dialog of a folder repository: lists the repository's entries (refreshed when the
    /// dialog loads), shows a preview of the current entry and, on OK, gives the repository ids of
    /// the selected rows in ToOpen.
    /// </summary>
    public class FolderRepositoryOpenView : Form
    {
        /// <summary>
        /// Keys are table column names, matched exactly; for example sanumber is shown as SA
        /// Number, and a column not listed here keeps its own name as its header.
        /// </summary>
        private static readonly Dictionary<string, string> headers = new Dictionary<string, string>()
        {
            { "uid", "UID" }, { "sanumber", "SA Number" }, { "serial", "Serial" }, { "lastdate", "Last Connected" }, { "latest", "Latest" }
        };

        private readonly DataTable table;
        private readonly string idColumn;
        private readonly Action refresh;
        private readonly Func<int, Bitmap> preview;
        private DataGridView dataGridView;
        private PictureBox pictureBoxPreview;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Stays empty until OK is pressed and is rebuilt on each press, so Cancel leaves it empty.
        /// </summary>
        public List<int> ToOpen { get; private set; }

        public FolderRepositoryOpenView(FolderRepository repository)
            : this(repository.RepositoryTable, repository.colRepoId, repository.RefreshRepository, repository.GetPreviewForRepoID)
        {
        }

        /// <summary>
        /// table holds one row per entry with its repository id in idColumn; refresh refills it;
        /// preview draws the entry of a repository id.
        /// </summary>
        protected FolderRepositoryOpenView(DataTable table, string idColumn, Action refresh, Func<int, Bitmap> preview)
        {
            this.table = table;
            this.idColumn = idColumn;
            this.refresh = refresh;
            this.preview = preview;
            this.ToOpen = new List<int>();
            InitializeComponent();
        }

        private void FolderRepositoryOpenView_Load(object sender, EventArgs e)
        {
            dataGridView.DataSource = table;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // The id column stays in the bound row, so it is hidden rather than removed and
                // can still be read through DataBoundItem.
                column.Visible = column.DataPropertyName != idColumn;
                if (headers.ContainsKey(column.DataPropertyName))
                    column.HeaderText = headers[column.DataPropertyName];
            }
            // The refresh runs in the background and refills the bound table when it completes.
            refresh();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ToOpen.Clear();
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                DataRowView item = row.DataBoundItem as DataRowView;
                // The id value must be a boxed int; any other type throws InvalidCastException
                // here.
                if (item != null)
                    ToOpen.Add((int)item[idColumn]);
            }
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, and the old preview then stays on
            // screen.
            DataRowView item = dataGridView.CurrentRow == null ? null : dataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (item == null) return;
            // The preview bitmap belongs to the dialog, so the one it replaces is disposed.
            if (pictureBoxPreview.Image != null) pictureBoxPreview.Image.Dispose();
            pictureBoxPreview.Image = preview((int)item[idColumn]);
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header opens nothing;
            // PerformClick fills ToOpen, and the button's OK DialogResult closes the dialog.
            if (e.RowIndex >= 0)
                buttonOK.PerformClick();
        }

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.pictureBoxPreview = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.Location = new Point(12, 12);
            this.dataGridView.MultiSelect = true;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(560, 300);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPreview.Location = new Point(584, 12);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new Size(320, 225);
            this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(416, 322);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Open";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(497, 322);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FolderRepositoryOpenView
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(916, 357);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FolderRepositoryOpenView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Open Settings";
            this.Load += new EventHandler(this.FolderRepositoryOpenView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
