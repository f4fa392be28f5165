using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Sydeza;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView
{
    public class CompareView : Form
    {
        // basic datatable object requried by the underlying storage mechanism for the grid view
        private DataTable dt;
        private System.Windows.Forms.DataGridView dataGridView1;
        // boolean to determine if we have been here before
        private bool once = false;
        // integer to determine which column we are comparing to
        private int colToCompare = 1;
        private System.ComponentModel.IContainer components = null;

        public CompareView(IEnumerable<ISMCSettings> settings)
        {
            InitializeComponent();

            var lsettings = new List<ISMCSettings>();
            foreach (var s in settings)
            {
                lsettings.Add(s);
            }
            // Columns are ordered by uid, not by the order passed in.
            lsettings.Sort(
               (s1, s2) =>
               {
                   return s1.uid.CompareTo(s2.uid);
               }
            );

            var settingsDict = new Dictionary<string, ISMCSettings>();

            // if you remove this exception in the constructor the columns of the settings
            // columns become non indexable, although the underlying data is correct.
            // easier just to import this helper class.
            ISMCSettings dummy = new SMCSettings();

            dt = new DataTable("Compare");
            DataColumn dc;
            // Now add fields to grid.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Key";
            // Set the caption, used when displaying the column.
            dc.Caption = "Key";
            dc.ReadOnly = true;
            dc.Unique = true;
            dt.Columns.Add(dc);

            int colno = 0;
            foreach (var s in lsettings)
            {
                // The running index is prefixed to the file name, so two settings sharing a file
                // name still get distinct column names.
                string colName = string.Format(CultureInfo.InvariantCulture,"{1}{0}", Path.GetFileName(s.FileLocation), colno++);
                // Only a missing file name yields a name this short; the extra increment shifts
                // the numbers used by later columns.
                if(colName.Length < 2) colName = string.Format(CultureInfo.InvariantCulture, "{0}",(colno++));
                settingsDict.Add(colName, s);

                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = colName;
                dc.Caption = "ID";
                dc.ReadOnly = true;
                dc.Unique = false; 
                dt.Columns.Add(dc);
            }

            foreach (var k in dummy.DataKeys())
            {
                var dr = dt.NewRow();
                dr["Key"] = k;
                foreach (var kvp in settingsDict)
                {
                    IMetadata md = kvp.Value.getValue(k); 
                    // A null metadata or Data throws here and aborts building the view.
                    dr[kvp.Key] = md.Data.ToString();
                }
                dt.Rows.Add(dr);
            }
            dataGridView1.DataSource = dt;
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // don't set the first column
            if (e.ColumnIndex == 0) return;

            // we need a hard check here since col0 and col1 are used to set the col to compare 
            colToCompare = colToCompare <= 0 ? 1 : colToCompare;

            if (e.ColumnIndex == colToCompare)
                return;
            // Every cell is checked against the same row's cell in the comparison column and turns
            // red when they differ.
            var rowView = (DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem;
            if (!object.Equals(rowView[e.ColumnIndex], rowView[colToCompare]))
            {
                e.CellStyle.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Basic close on second F6 press to handle maximize and full screen situations where the
        /// display may be the only one available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompareView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                // The first F6 only arms the close, so a stray single press does not shut the
                // window.
                if (once) 
                    Close();
                once = true;
            }
        }

        /// <summary>
        /// Have the user click to change the column to compare against then highlight the cells
        /// that are different between the two grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // force a redraw by selecting the same column
            bool refresh = this.colToCompare == e.ColumnIndex;

            this.colToCompare = e.ColumnIndex;

            if (refresh)
                dataGridView1.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(9, 11);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(757, 489);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // CompareView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 510);
            this.Controls.Add(this.dataGridView1);
            this.KeyPreview = true;
            this.Name = "CompareView";
            this.Text = "Compare Settings View";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CompareView_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
