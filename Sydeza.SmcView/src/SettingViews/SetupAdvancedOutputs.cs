/*
 * Edits the configuration of each output code in OutputConfig.OutputCodes. A list box picks the
 * output, and a name box, four option check boxes and five function/display combo pairs show and
 * edit it. FillControlValues rebuilds the list and calls FillOutput, which copies one stored
 * config into the controls with selfChange set, so their change events write nothing back. After
 * that, every control event runs WriteOutput, which overwrites the stored config from all controls
 * and renames that list row. The field current ties the detail controls to one output from one
 * fill to the next.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Outputs page: the list of the 12 outputs on the left, and the chosen output's name, options
    /// and its five function / display pairs on the right (slot 1 is the output's main function).
    /// Every edit is written back at once as the output's whole configuration.
    /// </summary>
    public class SetupAdvancedOutputs : SmcSettingsForm
    {
        /// <summary>
        /// Holds every enum value. A combo's item index is an index into this array, because
        /// InitializeComponent adds the items in this same order.
        /// </summary>
        private readonly Code4OutputConfiguration[] functionCodes = (Code4OutputConfiguration[])Enum.GetValues(typeof(Code4OutputConfiguration));
        private readonly Code11OutputDisplayOption[] displayCodes = (Code11OutputDisplayOption[])Enum.GetValues(typeof(Code11OutputDisplayOption));
        private readonly CodeOutput[] outputCodes = OutputConfig.OutputCodes.ToArray();
        private readonly ListBox listBoxOutputs = new ListBox();
        private readonly TextBox textBoxName = new TextBox();
        private readonly CheckBox checkBoxEnabled = new CheckBox();
        private readonly CheckBox checkBoxNormallyOpen = new CheckBox();
        private readonly CheckBox checkBoxToggle = new CheckBox();
        private readonly CheckBox checkBoxAdvanced = new CheckBox();
        private readonly ComboBox[] functionCombos = new ComboBox[5];
        private readonly ComboBox[] displayCombos = new ComboBox[5];

        public SetupAdvancedOutputs(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The output the detail controls show; edits go to it even when the list selection has
        /// already moved on (a name box left by clicking the list).
        /// </summary>
        private int current;

        public override void FillControlValues()
        {
            // Clearing the list resets its selection to -1, so the index is saved first. Math.Max
            // turns a -1, as on the first fill, into the first output.
            int selected = Math.Max(0, listBoxOutputs.SelectedIndex);
            listBoxOutputs.Items.Clear();
            foreach (CodeOutput opt in outputCodes)
                listBoxOutputs.Items.Add(string.Format(CultureInfo.InvariantCulture, "Output {0}: {1}", (int)opt, settings.getOutputConfig(opt).Name));
            // Setting the index raises SelectedIndexChanged, whose handler may already fill. This
            // call still fills when selfChange made the handler skip.
            listBoxOutputs.SelectedIndex = selected;
            FillOutput();
        }

        private void FillOutput()
        {
            // The earlier value is restored rather than cleared, so a fill run inside a caller's
            // own selfChange block leaves the flag set.
            bool wasSelfChange = selfChange;
            selfChange = true;
            // This is the only place current is set. WriteOutput keeps writing to this output
            // until the next fill.
            current = listBoxOutputs.SelectedIndex;
            OutputConfig cfg = settings.getOutputConfig(outputCodes[current]);
            textBoxName.Text = cfg.Name;
            checkBoxEnabled.Checked = cfg.Enabled;
            checkBoxNormallyOpen.Checked = cfg.NormallyOpen;
            checkBoxToggle.Checked = cfg.Toggle;
            checkBoxAdvanced.Checked = cfg.Advanced;
            for (int i = 0; i < 5; i++)
            {
                functionCombos[i].SelectedIndex = Array.IndexOf(functionCodes, cfg.Functions[i]);
                displayCombos[i].SelectedIndex = Array.IndexOf(displayCodes, cfg.Displays[i]);
            }
            selfChange = wasSelfChange;
        }

        /// <summary>
        /// Handles every detail control. It starts from the config read back from settings, so any
        /// fields this page does not show keep their stored values.
        /// </summary>
        private void WriteOutput(object sender, EventArgs e)
        {
            if (selfChange)
                return;
            OutputConfig cfg = settings.getOutputConfig(outputCodes[current]);
            cfg.Name = textBoxName.Text;
            cfg.Enabled = checkBoxEnabled.Checked;
            cfg.NormallyOpen = checkBoxNormallyOpen.Checked;
            cfg.Toggle = checkBoxToggle.Checked;
            cfg.Advanced = checkBoxAdvanced.Checked;
            // A code the lists do not know shows no selection and is kept as stored.
            for (int i = 0; i < 5; i++)
            {
                if (functionCombos[i].SelectedIndex >= 0)
                    cfg.Functions[i] = functionCodes[functionCombos[i].SelectedIndex];
                if (displayCombos[i].SelectedIndex >= 0)
                    cfg.Displays[i] = displayCodes[displayCombos[i].SelectedIndex];
            }
            settings.setOutputConfig(outputCodes[current], cfg, UpdateReason.UserInput);
            // The flag is raised so that a list event fired while the row text is replaced does
            // not run FillOutput. It is then cleared to false rather than restored.
            selfChange = true;
            listBoxOutputs.Items[current] = string.Format(CultureInfo.InvariantCulture, "Output {0}: {1}", (int)outputCodes[current], cfg.Name);
            selfChange = false;
        }

        /// <summary>
        /// Builds the controls in code. The name box writes on Leave, not on each keystroke, and
        /// the check boxes and combos write on every change.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            listBoxOutputs.Dock = DockStyle.Left;
            listBoxOutputs.Width = 200;
            listBoxOutputs.IntegralHeight = false;
            listBoxOutputs.SelectedIndexChanged += (s, e) => { if (!selfChange && listBoxOutputs.SelectedIndex >= 0) FillOutput(); };

            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3, Padding = new Padding(6) };
            table.Controls.Add(new Label { Text = "Name", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            // Names are sent to the unit in 20 bytes; a blank name reads back as the function label.
            textBoxName.MaxLength = 20;
            textBoxName.Width = 180;
            textBoxName.Leave += WriteOutput;
            table.Controls.Add(textBoxName, 1, 0);
            CheckBox[] options = { checkBoxEnabled, checkBoxNormallyOpen, checkBoxToggle, checkBoxAdvanced };
            string[] optionNames = { "Enabled", "Normally Open", "Toggle 1Hz", "Advanced" };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Text = optionNames[i];
                options[i].AutoSize = true;
                options[i].CheckedChanged += WriteOutput;
                table.Controls.Add(options[i], 1, i + 1);
            }
            table.Controls.Add(new Label { Text = "Function", AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, 1, 5);
            table.Controls.Add(new Label { Text = "Display", AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, 2, 5);
            string[] functionNames = functionCodes.Select(c => OutputFunctionLabelMaster.DescriptionForCode(c)).ToArray();
            string[] displayNames = displayCodes.Select(c => c.ToString()).ToArray();
            for (int i = 0; i < 5; i++)
            {
                table.Controls.Add(new Label { Text = string.Format(CultureInfo.InvariantCulture, "{0}", i + 1), AutoSize = true, Anchor = AnchorStyles.Left }, 0, i + 6);
                functionCombos[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                functionCombos[i].Items.AddRange(functionNames);
                functionCombos[i].SelectedIndexChanged += WriteOutput;
                table.Controls.Add(functionCombos[i], 1, i + 6);
                displayCombos[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                displayCombos[i].Items.AddRange(displayNames);
                displayCombos[i].SelectedIndexChanged += WriteOutput;
                table.Controls.Add(displayCombos[i], 2, i + 6);
            }

            Controls.Add(table);
            Controls.Add(listBoxOutputs);
            ClientSize = new Size(620, 320);
            Text = "Outputs";
            ResumeLayout(false);
        }
    }
}
