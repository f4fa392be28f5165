using System;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Output Code Control Set: groups together a collection of 16 functions, which
    /// may be applied to the output of a single SMC Unit's data file.  The user
    /// interface will hope to be able to:
    /// 
    /// Get the current State from the user indterface screen,
    /// Set the current State on the user screen,
    /// Permit the user to clean all of the output codes back to the original firmware state.
    /// 
    /// </summary>
    internal class CustomOutputCodenEventArgs : EventArgs
    {
        public CustomOutputCodeControlSet ControlSet { get; set; }

        public CustomOutputCodenEventArgs(CustomOutputCodeControlSet set)
        {
            ControlSet = set;
        }
    }

    internal class CustomOutputCodeControlSet
    {
        public SetupCustomOutputFunction Parent { get; set; }

        public event EventHandler<CustomOutputCodenEventArgs> Changed;

        private void OnChanged()
        {
            SetVisibleStates();
            // SetCustomOutputCode sets selfChange while it fills the controls, so the many control
            // events it fires update visibility but raise no Changed event.
            if (!selfChange)
                OnChanged(new CustomOutputCodenEventArgs(this));
        }

        private void OnChanged(CustomOutputCodenEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null call.
            var temp = Changed;
            if (temp != null)
                temp(this, e);
        }

        public ListView FunctionList { get; set; }

        /// <summary>
        /// Index for which 16 code set is operated on.
        /// </summary>
        public int Index { get; set; }

        public TextBox Description { get; set; }

        public CheckBox[] Nots { get; set; }
        public PictureBox[] Operations { get; set; }
        public Label[] Functions { get; set; }

        private bool selfChange = false;

        public CustomOutputCodeControlSet()
        {
            // Sixteen invert boxes and functions with fifteen operators between them. The arrays
            // stay empty until the owner fills them, so SetupChangeNotification and the get and
            // set methods need every slot assigned first.
            Nots = new CheckBox[16];

            Operations = new PictureBox[15];
            Functions = new Label[16];
        }

        /// <summary>
        /// Get a custom output code configuraiton object describing the user
        /// interface in code terms.
        /// </summary>
        /// <returns></returns>
        public CustomOutputCodeConfig GetCustomOutputCode()
        {
            var result = new CustomOutputCodeConfig();
            result.Description = Description.Text;
            // Construct customoutputcode

            for (int index = 0; index < 16; index++)
            {
                // Each label's Tag holds the function code set by SetCustomOutputCode or by a
                // drop, so the code is read from the Tag and not from the displayed text.
                result.OutputActions[index] = (Code4OutputConfiguration)Functions[index].Tag;
                result.Nots[index] = Nots[index].Checked;

                // There are sixteen functions but only fifteen operators, one between each pair,
                // so the last function has no operator to read.
                if (index == 15)
                    continue;

                var operationCode = (Code10OutputOperation)Operations[index].Tag;
                result.OperationCodes[index] = operationCode;
            }

            return result;
        }

        public void SetCustomOutputCode(CustomOutputCodeConfig cfg)
        {
            var factory = Parent.OutputFunctionLabelFactory;
            selfChange = true;
            if (Description != null)
                Description.Text = cfg.Description;
            for (int i = 0; i < 16; i++)
            {
                Functions[i].Text = factory.NameForCode(cfg.OutputActions[i]);
                Functions[i].Tag = cfg.OutputActions[i];
                Nots[i].Checked = cfg.Nots[i];

                if (i == 15)
                    continue;
                LogicImage.SetPictureBox(cfg.OperationCodes[i], Operations[i]);
            }
            // Called directly because changes made while selfChange is set may not have gone
            // through OnChanged for every control.
            SetVisibleStates();
            selfChange = false;
        }

        private void SetVisibleStates()
        {
            Parent.SuspendLayout();
            bool visible = true;
            for (int i = 0; i < 15; i++)
            {
                Operations[i].Visible = visible;
                if (visible)
                {
                    // Once an operation's tag is 0xFF, every later operation, function and invert
                    // box is hidden, so the chain ends at the first 0xFF. For example, 0xFF at
                    // operation 3 leaves functions 0 to 3 visible.
                    visible = (Code10OutputOperation)Operations[i].Tag != (Code10OutputOperation)0xFF;
                }

                Functions[i + 1].Visible = visible;
                Nots[i + 1].Visible = visible;
            }
            Parent.ResumeLayout();
        }

        internal void SetOperations(int i, PictureBox pb)
        {
            Operations[i] = pb;
        }

        public void SetupChangeNotification()
        {
            // The description reports a change only when focus leaves it, not on each keystroke.
            Description.Leave += Description_Leave;

            for (int i = 0; i < 16; i++)
            {
                var cb = Nots[i];
                cb.CheckedChanged += chkb_CheckedChanged;
                var lb = Functions[i];
                lb.AllowDrop = true;
                // DragOver decides whether a drop is allowed, and DragDrop then copies the list's
                // current selection into the label.
                lb.DragOver += OutputFunctionVerifyDragDropData;
                lb.DragDrop += OutputFunctionEndDragDropDestination;

                if (i == 15)
                    continue;
                Operations[i].Click += pb_Click;
                // A click changes the operator by replacing the picture, so the image change event
                // is what reports the change and updates visibility.
                Operations[i].BackgroundImageChanged += CustomOutputCodeControlSet_BackgroundImageChanged;
            }
        }

        void CustomOutputCodeControlSet_BackgroundImageChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        void chkb_CheckedChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        void Description_Leave(object sender, EventArgs e)
        {
            OnChanged();
        }

        void pb_Click(object sender, EventArgs e)
        {
            var pb = sender as PictureBox;
            if (pb == null)
                return;
            var operationCode = (Code10OutputOperation)pb.Tag;

            // Calculate next operation.
            operationCode = LogicImage.NextOperation(operationCode);
            // Set picture pb
            LogicImage.SetPictureBox(operationCode, pb);
            // Only the picture and tooltip are set here, and Changed is raised when the background
            // image changes.
            Parent.ToolTips.SetToolTip(pb, LogicImage.TipForCode(operationCode));
        }

        /// <summary>
        /// Handles whether Drag and Drop target will accept Listview items
        /// </summary>
        void OutputFunctionVerifyDragDropData(object sender, DragEventArgs e)
        {
            for (int i = e.Data.GetFormats().Length - 1; i >= 0; i--)
            {
                // Determine if DataFormat is acceptable
                if (e.Data.GetFormats()[i].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
                {
                    e.Effect = DragDropEffects.Copy; // Data is OK. Highlight target control
                }
            }
        }

        /// <summary>
        /// DragDrop handler that puts the selected list function into the label
        /// </summary>
        void OutputFunctionEndDragDropDestination(object sender, DragEventArgs e)
        {
            // "sender" should be (Label)
            if (sender is Label)
            {
                var label = (Label)sender;
                // Set the Label value to selected item
                label.Text = FunctionList.SelectedItems[0].Text;
                label.Tag = FunctionList.SelectedItems[0].Tag;

                // Allow dropping data formats that resemble StringData
                if (e.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                OnChanged();
            }
        }

        internal void ResetToDefault()
        {
            // The config built from Index gives the default codes for this code set, and loading
            // it goes through the same path as any other load.
            SetCustomOutputCode(new CustomOutputCodeConfig(Index));
        }
    }
}
