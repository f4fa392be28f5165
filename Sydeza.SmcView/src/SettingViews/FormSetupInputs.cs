using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Inputs page: for each of the 8 inputs its name, function, enabled and normally open
    /// options. Every edit is written back at once as the input's whole configuration.
    /// </summary>
    public class FormSetupInputs : SmcSettingsForm
    {
        /// <summary>
        /// The function codes in the order of InputFunctionLabelFactory.GetList, which is the
        /// order of the combo items, up to NoAction: the codes after it are the app's own and
        /// have no SMC function.
        /// </summary>
        private readonly Code3InputFunction[] functions = ((Code3InputFunction[])Enum.GetValues(typeof(Code3InputFunction))).Where(f => f <= Code3InputFunction.NoAction).ToArray();
        private readonly Dictionary<CodeInput, TextBox> names = new Dictionary<CodeInput, TextBox>();
        private readonly Dictionary<CodeInput, ComboBox> functionCombos = new Dictionary<CodeInput, ComboBox>();
        private readonly Dictionary<CodeInput, CheckBox> enabled = new Dictionary<CodeInput, CheckBox>();
        private readonly Dictionary<CodeInput, CheckBox> normallyOpen = new Dictionary<CodeInput, CheckBox>();
        private readonly Label labelRefused = new Label();

        public FormSetupInputs(ISMCSettings sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void FillControlValues()
        {
            foreach (CodeInput inp in InputConfig.Indices)
            {
                InputConfig cfg = settings.GetInputConfig(inp);
                names[inp].Text = cfg.Name;
                functionCombos[inp].SelectedIndex = Array.IndexOf(functions, cfg.InputFunction);
                enabled[inp].Checked = cfg.Enabled;
                normallyOpen[inp].Checked = cfg.NormallyOpen;
            }
            labelRefused.Text = string.Empty;
        }

        /// <summary>
        /// Writes the input's function and options from the controls; the name only when it was
        /// the name that changed, as InputConfig replaces a refused name with the function label.
        /// </summary>
        private void WriteInput(CodeInput inp, bool nameChanged)
        {
            if (selfChange)
                return;
            InputConfig cfg = settings.GetInputConfig(inp);
            if (functionCombos[inp].SelectedIndex >= 0)
                cfg.InputFunction = functions[functionCombos[inp].SelectedIndex];
            cfg.Enabled = enabled[inp].Checked;
            cfg.NormallyOpen = normallyOpen[inp].Checked;
            if (nameChanged && cfg.Name != names[inp].Text)
            {
                cfg.Name = names[inp].Text;
                labelRefused.Text = cfg.Name == names[inp].Text ? string.Empty : string.Format(CultureInfo.InvariantCulture,
                    "Input {0}: a blank name or the name of a function is not kept, the function's label is used.", (int)inp);
                names[inp].Text = cfg.Name;
            }
            settings.SetInputConfig(inp, cfg, UpdateReason.UserInput);
        }

        private void InitializeComponent()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 5, Padding = new Padding(6) };
            SuspendLayout();
            string[] headers = { "Input", "Name", "Function", "Enabled", "Normally Open" };
            for (int c = 0; c < headers.Length; c++)
                table.Controls.Add(new Label { Text = headers[c], AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, c, 0);

            string[] functionNames = new InputFunctionLabelFactory().GetList().Take(functions.Length).Select(l => l.Name).ToArray();
            int row = 1;
            foreach (CodeInput inp in InputConfig.Indices)
            {
                CodeInput input = inp;
                table.Controls.Add(new Label { Text = string.Format(CultureInfo.InvariantCulture, "Input {0}", (int)inp), AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                // Names are sent to the unit in 20 bytes.
                names[inp] = new TextBox { MaxLength = 20, Width = 160 };
                names[inp].Leave += (s, e) => WriteInput(input, true);
                functionCombos[inp] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
                functionCombos[inp].Items.AddRange(functionNames);
                functionCombos[inp].SelectedIndexChanged += (s, e) => WriteInput(input, false);
                enabled[inp] = new CheckBox { AutoSize = true };
                enabled[inp].CheckedChanged += (s, e) => WriteInput(input, false);
                normallyOpen[inp] = new CheckBox { AutoSize = true };
                normallyOpen[inp].CheckedChanged += (s, e) => WriteInput(input, false);
                table.Controls.Add(names[inp], 1, row);
                table.Controls.Add(functionCombos[inp], 2, row);
                table.Controls.Add(enabled[inp], 3, row);
                table.Controls.Add(normallyOpen[inp], 4, row);
                row++;
            }

            labelRefused.AutoSize = true;
            labelRefused.ForeColor = Color.DarkRed;
            table.Controls.Add(labelRefused, 0, row);
            table.SetColumnSpan(labelRefused, 5);
            Controls.Add(table);
            ClientSize = new Size(620, 300);
            Text = "Inputs";
            ResumeLayout(false);
        }
    }
}
