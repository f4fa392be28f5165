using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Captions of the output functions, as InputFunctionLabelFactory gives those of the inputs.
    /// </summary>
    internal class OutputFunctionLabelFactory
    {
        public string NameForCode(Code4OutputConfiguration x)
        {
            return OutputFunctionLabelMaster.DescriptionForCode(x);
        }
    }

    /// <summary>
    /// Custom Function page: one tab per custom output code, each a CustomOutputCodeControlSet of
    /// up to sixteen functions joined by operators. A function is set by dragging it from the list
    /// on the left onto a function box; an operator changes on a click and None ends the code.
    /// Every change is written back at once as the code's whole configuration.
    /// </summary>
    public class SetupCustomOutputFunction : SmcSettingsForm
    {
        internal ToolTip ToolTips { get; } = new ToolTip();
        internal OutputFunctionLabelFactory OutputFunctionLabelFactory { get; } = new OutputFunctionLabelFactory();
        private readonly ListView listViewFunctions = new ListView();
        private readonly TabControl tabControlCodes = new TabControl();
        /// <summary>
        /// A tab's controls are built when it is first shown.
        /// </summary>
        private readonly CustomOutputCodeControlSet[] controlSets = new CustomOutputCodeControlSet[16];

        public SetupCustomOutputFunction(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void FillControlValues()
        {
            if (controlSets[tabControlCodes.SelectedIndex] == null)
                BuildControlSet(tabControlCodes.SelectedIndex);
            foreach (CustomOutputCodeControlSet set in controlSets)
                if (set != null)
                    LoadControlSet(set);
        }

        private void LoadControlSet(CustomOutputCodeControlSet set)
        {
            set.SetCustomOutputCode(settings.GetCustomOutputCodeConfig(set.Index));
            foreach (PictureBox pb in set.Operations)
                ToolTips.SetToolTip(pb, LogicImage.TipForCode((Code10OutputOperation)pb.Tag));
        }

        private void controlSet_Changed(object sender, CustomOutputCodenEventArgs e)
        {
            settings.SetCustomOutputCodeConfig(e.ControlSet.Index, e.ControlSet.GetCustomOutputCode(), UpdateReason.UserInput);
        }

        private void BuildControlSet(int n)
        {
            TabPage page = tabControlCodes.TabPages[n];
            var set = new CustomOutputCodeControlSet { Parent = this, Index = n, FunctionList = listViewFunctions };
            page.SuspendLayout();
            page.Controls.Add(new Label { Text = "Description", AutoSize = true, Location = new Point(8, 11) });
            // The description is sent to the unit in 20 bytes.
            set.Description = new TextBox { MaxLength = 20, Width = 180, Location = new Point(80, 8) };
            page.Controls.Add(set.Description);
            var buttonDefault = new Button { Text = "Default", Location = new Point(270, 6) };
            buttonDefault.Click += (s, e) =>
            {
                set.ResetToDefault();
                controlSet_Changed(set, new CustomOutputCodenEventArgs(set));
                LoadControlSet(set);
            };
            page.Controls.Add(buttonDefault);
            for (int i = 0; i < 16; i++)
            {
                int y = 40 + i * 26;
                set.Nots[i] = new CheckBox { Text = "Not", AutoSize = true, Location = new Point(8, y) };
                set.Functions[i] = new Label { BorderStyle = BorderStyle.FixedSingle, Size = new Size(200, 20), Location = new Point(60, y), TextAlign = ContentAlignment.MiddleLeft };
                page.Controls.Add(set.Nots[i]);
                page.Controls.Add(set.Functions[i]);
                if (i == 15)
                    continue;
                // Each operator sits between its function and the next one.
                var pb = new PictureBox { Size = new Size(40, 22), Location = new Point(270, y + 13), BackgroundImageLayout = ImageLayout.Zoom, Cursor = Cursors.Hand };
                set.SetOperations(i, pb);
                page.Controls.Add(pb);
            }
            page.ResumeLayout();
            controlSets[n] = set;
            // Loaded before the notifications are wired, so filling raises no change.
            LoadControlSet(set);
            set.SetupChangeNotification();
            set.Changed += controlSet_Changed;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            listViewFunctions.Dock = DockStyle.Left;
            listViewFunctions.Width = 220;
            listViewFunctions.View = View.Details;
            listViewFunctions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewFunctions.Columns.Add("Drag a function onto a box", 200);
            listViewFunctions.MultiSelect = false;
            listViewFunctions.FullRowSelect = true;
            foreach (Code4OutputConfiguration code in Enum.GetValues(typeof(Code4OutputConfiguration)))
                listViewFunctions.Items.Add(new ListViewItem(OutputFunctionLabelFactory.NameForCode(code)) { Tag = code });
            // The function boxes accept the list's selected items as the drag data.
            listViewFunctions.ItemDrag += (s, e) => listViewFunctions.DoDragDrop(listViewFunctions.SelectedItems, DragDropEffects.Copy);

            tabControlCodes.Dock = DockStyle.Fill;
            for (int n = 0; n < 16; n++)
                tabControlCodes.TabPages.Add(new TabPage(string.Format(CultureInfo.InvariantCulture, "{0}", n)) { AutoScroll = true });
            tabControlCodes.SelectedIndexChanged += (s, e) =>
            {
                if (tabControlCodes.SelectedIndex >= 0 && controlSets[tabControlCodes.SelectedIndex] == null)
                    BuildControlSet(tabControlCodes.SelectedIndex);
            };

            Controls.Add(tabControlCodes);
            Controls.Add(listViewFunctions);
            ClientSize = new Size(620, 500);
            Text = "Custom Function";
            Disposed += (s, e) => ToolTips.Dispose();
            ResumeLayout(false);
        }
    }
}
