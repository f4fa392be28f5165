/*
 * Plots the continuous data held in the settings in a motion graph and a speed graph, with a list
 * to pick all of it or one movement. FillControlValues clears the model and gives it the settings.
 * The model's DataLoaded event then refills the list and selects its first row, and that selection
 * change runs Plot. SelectedData turns the list row into data for both Plot and the export button.
 * The position check box stores its choice in the settings before replotting.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ContDataView;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SmcView.CommonUtils;
using Sydeza.SmcView.Export;
using ZedGraph;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// The continuous data held in the settings, split into movements: pick all or one movement to
    /// plot it, and export what is picked to CSV with the graph as PNG.
    /// </summary>
    public class ContDataViewB : SmcSettingsForm
    {
        private readonly CdViewModel model = new CdViewModel();
        private readonly PlottingTools plotting = new PlottingTools();
        private readonly ListBox movements = new ListBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 8.25f) };
        private readonly CheckBox positionAxis = new CheckBox { Text = "Position on X axis", Dock = DockStyle.Bottom };
        private readonly ZedGraphControl motionGraph = new ZedGraphControl { Dock = DockStyle.Fill };
        private readonly ZedGraphControl speedGraph = new ZedGraphControl { Dock = DockStyle.Fill };

        public ContDataViewB(ISMCSettings settings) : base(settings)
        {
            Text = "Motion Data";
            Button export = new Button { Text = "Export CSV", Dock = DockStyle.Bottom };
            export.Click += delegate { new ContDataExport(this.settings, SelectedData(), motionGraph.MasterPane).DoExport(); };
            Panel left = new Panel { Dock = DockStyle.Left, Width = 230 };
            // Docked controls added later take their edge first: the export button sits at the
            // very bottom, the check box above it, and the list fills the rest.
            left.Controls.Add(movements);
            left.Controls.Add(positionAxis);
            left.Controls.Add(export);
            TabControl graphs = new TabControl { Dock = DockStyle.Fill };
            graphs.TabPages.Add("Motion");
            graphs.TabPages[0].Controls.Add(motionGraph);
            graphs.TabPages.Add("Speed");
            graphs.TabPages[1].Controls.Add(speedGraph);
            Controls.Add(graphs);
            // The left panel is added after the Fill tab control, so it claims the left edge
            // before the tabs fill what remains.
            Controls.Add(left);

            plotting.SetupZedGraph(motionGraph, speedGraph);
            model.DataLoaded += delegate { FillMovements(); };
            movements.SelectedIndexChanged += delegate { Plot(); };
            positionAxis.CheckedChanged += delegate
            {
                // The choice is written to the settings only when selfChange is not set; the graph
                // is replotted either way.
                if (!selfChange)
                    this.settings.Xaxis = positionAxis.Checked;
                Plot();
            };
        }

        public override void FillControlValues()
        {
            positionAxis.Checked = settings.Xaxis;
            model.Clear();
            model.UseSettings(settings);
        }

        /// <summary>
        /// The first row stands for all the data, the others for one movement each.
        /// </summary>
        private void FillMovements()
        {
            movements.Items.Clear();
            movements.Items.Add(string.Format("All ({0} movements)", model.Data.Count));
            foreach (MovementInfo movement in model.Data)
                movements.Items.Add(movement.Info);
            // Clear leaves no selection, so setting index 0 is a change and fires
            // SelectedIndexChanged, which plots all the data.
            movements.SelectedIndex = 0;
        }

        private IEnumerable<Cdt> SelectedData()
        {
            // Row 0, or no selection at -1, gives ContTwoData; row 2 gives model.Data[1].Data, the
            // second movement.
            return movements.SelectedIndex > 0 ? model.Data[movements.SelectedIndex - 1].Data : model.ContTwoData;
        }

        private void Plot()
        {
            plotting.ClearPoints(settings);
            plotting.UpdateWith(true, positionAxis.Checked, new Queue<Cdt>(SelectedData()), null);
        }
    }
}
