/*
 * Shows one settings record in a window whose left panel is a tree of setting categories and whose
 * right panel holds one embedded form at a time. The AfterSelect handler maps each tree node's key
 * to a SettingsViews value. updateViewPanel then builds the matching form around the same
 * ISMCSettings, and embedForm closes and disposes the previous form before docking the new one.
 * After every panel update the change is logged and ViewChanged is raised. The SelectedView setter
 * offers the same path from outside, but only for a value different from the current one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sydeza.SelvoVel;

using SettingsViews = Sydeza.SelvoVel.SettingsViews;




namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Provides a decorative SMCsetting TreeView on the Left
    /// Panel. Also provides an area to the Right to load
    /// various setting views.
    /// </summary>
    public class SMCSettingsView : Form, ISMCSettingsView
    {
       #region  member variables
        /// <summary>
        /// The record given to the constructor; every embedded form is built around this same
        /// instance.
        /// </summary>
        private ISMCSettings SettingsToView;

        /// <summary>
        /// Filled by PopulateTreeView. Node image indexes refer to the order in which images are
        /// added there.
        /// </summary>
        private ImageList imageList = new ImageList();
        #endregion

        #region Properties
        /// <summary>
        /// Starts as SMCView_newStatus. AfterSelect and Load write this field directly, bypassing
        /// the change check in SelectedView.
        /// </summary>
        SettingsViews currentView = SettingsViews.SMCView_newStatus;
        public SettingsViews SelectedView
        {
            get { return currentView;}
            set
            {
                // Only a different value rebuilds the panel, so assigning the view already
                // recorded does nothing. The tree handler writes the field directly and rebuilds
                // even when the same node is chosen again.
                if (currentView != value)
                {
                    currentView = value;
                    updateViewPanel();
                }
            }
        }
        #endregion

        #region Constructor and setup
        /// <summary>
        /// The constructor fills the tree but embeds no form, so the right panel stays empty until
        /// a node is selected or SelectedView changes.
        /// </summary>
        public SMCSettingsView(ISMCSettings inSet)
        {
            // Must run first, because PopulateTreeView uses treeViewSelect, which
            // InitializeComponent creates.
            InitializeComponent();

            Application.EnableVisualStyles();
            SettingsToView = inSet;
            PopulateTreeView(treeViewSelect);
        }

        private void SMCSettingsView_Load(object sender, EventArgs e)
        {
            // Sets the field without calling updateViewPanel, so nothing is embedded here. As a
            // result, a later SelectedView = SMCView_Install counts as unchanged and is ignored.
            currentView = SettingsViews.SMCView_Install;
        }

        /// <summary>
        /// Node keys. Each string becomes a node's Name in PopulateTreeView and is matched again in
        /// the AfterSelect switch, so it is the string value, not the constant name, that has to
        /// agree; STR_NodeMovementTwo, for instance, holds NodeMovementPrimary.
        /// </summary>
        const string STR_NodeLockMode1 = "NodeLockMode1";
        const string STR_NodeAccess = "NodeAccess";
        const string STR_NodeInstallNotes = "NodeInstallNotes";
        const string STR_NodeInstallNotesOnly = "NodeInstallNotesOnly";
        const string STR_NodeHoldEntry = "NodeHoldEntry";
        const string STR_NodeHoldExit = "NodeHoldExit";
        const string STR_NodeHoldAux = "NodeHoldAux";
        const string STR_NodeLockMode2 = "NodeLockMode2";
        const string STR_NodeLockMode3 = "NodeLockMode3";
        const string STR_NodeContData = "NodeContData";
        const string STR_NodeInputs = "NodeInputs";
        const string STR_NodeOutputsAdv = "NodeOutputsAdv";
        const string STR_NodeOutputsCustomFunction = "NodeOutputsCustomFunction";
        const string STR_NodeOutputsCustomDisplay = "NodeOutputsCustomDisplay";
        const string STR_NodeFaults = "NodeFaults";
        const string STR_NodeOverView = "NodeOverView";
        const string STR_NodeLearnSettings = "NodeLearnSettings";
        const string STR_NodeStatus = "NodeStatus";
        const string STR_NodeMovementTwo = "NodeMovementPrimary";
        const string STR_NodeMovementTwoSecondary = "NodeMovementSecondary";
        const string STR_NodeMovementThreeControl = "NodeMovement3Control";
        const string STR_NodeMovementThreeProfile = "NodeMovement3Profile";
        const string STR_NodeFrankenstein = "NodeFrankenstein";

        /// <summary>
        /// Build up a slightly confusing TreeView with
        /// all of the settings view options.
        ///
        /// Note: the menu name is important and is the
        /// Var of the treeview control.
        /// </summary>
        /// <param name="inpTreeView"></param>
        void PopulateTreeView(TreeView inpTreeView)
        {
            // Images are indexed in the order they are added here. Every node below passes index
            // 1, the second image, so reordering these lines changes every node's icon.
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.Forwards_32x32);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.door);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.Cycle);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.locked);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.led_light_off);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.stop32);
            imageList.Images.Add(Sydeza.SmcView.Properties.Resources.Calendar_32x32);
            inpTreeView.ImageList = imageList;

            // Nodes.Add(key, text, imageIndex) stores the key as the node's Name, which is what
            // AfterSelect switches on.
            TreeNode nodeInstallNotes = inpTreeView.Nodes.Add(STR_NodeInstallNotes, "Install Notes", 1);
            
            inpTreeView.Nodes.Add(STR_NodeStatus, "Status", 1);
            TreeNode nodeLearnSettings = inpTreeView.Nodes.Add(STR_NodeLearnSettings, "Learn Settings", 1);

            // Parent nodes are selectable too and have views of their own. The keys NodeAction,
            // NodeMovementSettings and NodeMovementGraphView are repeated as literals in the
            // AfterSelect switch and must be changed in both places.
            TreeNode nodeHolds = inpTreeView.Nodes.Add("NodeAction", "Action Settings", 1);
            nodeHolds.Nodes.Add(STR_NodeHoldEntry, "Hold Entry Release", 1);
            nodeHolds.Nodes.Add(STR_NodeHoldExit, "Hold Exit Release", 1);
            nodeHolds.Nodes.Add(STR_NodeHoldAux, "Hold Aux Release", 1);

            TreeNode nodeMovementSettings = inpTreeView.Nodes.Add("NodeMovementSettings", "Movement Settings", 1);
            nodeMovementSettings.Nodes.Add(STR_NodeMovementTwo, "Primary Movement", 1);
            nodeMovementSettings.Nodes.Add(STR_NodeMovementTwoSecondary, "Secondary Movement", 1);
            nodeMovementSettings.Nodes.Add("NodeMovementGraphView", "Movement View", 1);
            nodeMovementSettings.Nodes.Add(STR_NodeContData, "Motion Data", 1);

            TreeNode nodeModes = inpTreeView.Nodes.Add(STR_NodeAccess, "Access Modes", 1);
            nodeModes.Nodes.Add(STR_NodeLockMode1, "Lock Mode 1", 1);
            nodeModes.Nodes.Add(STR_NodeLockMode2, "Lock Mode 2", 1);
            nodeModes.Nodes.Add(STR_NodeLockMode3, "Lock Mode 3", 1);

            inpTreeView.Nodes.Add(STR_NodeInputs, "Inputs", 1);
            TreeNode nodeOutputs = inpTreeView.Nodes.Add(STR_NodeOutputsAdv, "Outputs", 1);
            nodeOutputs.Nodes.Add(STR_NodeOutputsCustomFunction, "Custom Function", 1);
            nodeOutputs.Nodes.Add(STR_NodeOutputsCustomDisplay, "Custom Display", 1);

            inpTreeView.Nodes.Add(STR_NodeFaults, "Faults", 1);
            inpTreeView.Nodes.Add(STR_NodeOverView, "Raw View", 1);
        }
        #endregion

        #region Event handlers
        private void treeViewSelect_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With no selected node the current view is kept, but updateViewPanel below still runs
            // and rebuilds that view's form.
            if (treeViewSelect.SelectedNode != null)
            {
                switch (treeViewSelect.SelectedNode.Name)
                {
                    case STR_NodeInstallNotes :
                    currentView = SettingsViews.SMCView_Install; break;
                    case STR_NodeHoldEntry : currentView = SettingsViews.SMCView_HoldEntry;break;
                    case STR_NodeHoldExit : currentView = SettingsViews.SMCView_HoldExit; break;
                    case STR_NodeHoldAux : currentView = SettingsViews.SMCView_HoldAux;break;
                    case STR_NodeLockMode1 : currentView = SettingsViews.SMCView_LockMode1; break;
                    case STR_NodeLockMode2 : currentView = SettingsViews.SMCView_LockMode2; break;
                    case STR_NodeLockMode3 : currentView = SettingsViews.SMCView_LockMode3; break;
                    case "NodeMovementSettings" : currentView = SettingsViews.SMCView_MovementSettings; break;
                    case STR_NodeMovementTwo : currentView = SettingsViews.SMCView_MovementSettingsPrimary; break;
                    case STR_NodeMovementTwoSecondary : currentView = SettingsViews.SMCView_MovementSettingsSecondary; break;
                    case STR_NodeMovementThreeControl : currentView = SettingsViews.SMCView_MovementSettingsThreeControl; break;
                    case STR_NodeMovementThreeProfile : currentView = SettingsViews.SMCView_MovementSettingsThreeProfile; break;
                    case "NodeMovementGraphView" : currentView = SettingsViews.SMC_MovementView; break;
                    case STR_NodeInputs : currentView = SettingsViews.SMCView_Inputs; break;
                    case STR_NodeFaults : currentView = SettingsViews.SMC_Faults; break;
                    case STR_NodeStatus : currentView = SettingsViews.SMCView_newStatus; break;
                    case STR_NodeOverView : currentView = SettingsViews.SMCView_StatusFaults; break;
                    case "NodeDebug" : currentView = SettingsViews.SMCView_Debug; break;
                    case STR_NodeOutputsAdv : currentView = SettingsViews.SMCView_Outputs; break;
                    case STR_NodeOutputsCustomDisplay : currentView = SettingsViews.SMCView_CustomOutputsDisplay; break;
                    case STR_NodeOutputsCustomFunction : currentView = SettingsViews.SMCView_CustomOutputsFunction; break;
                    case "NodeNewStatus" : currentView = SettingsViews.SMCView_NewStatus; break;
                    case STR_NodeContData : currentView = SettingsViews.SMCView_ContData; break;
                    case "NodeAction" : currentView = SettingsViews.SMCView_Action; break;
                    case STR_NodeAccess : currentView = SettingsViews.SMCView_Access; break;
                    case STR_NodeLearnSettings : currentView = SettingsViews.SMCView_LearnSettings; break;
                    case STR_NodeFrankenstein : currentView = SettingsViews.SmcView_Frankenstein; break;
                    // Any key without a case, such as a node added to the tree but not here, falls
                    // back to SMCView_newStatus.
                    default :
                        currentView = SettingsViews.SMCView_newStatus;
                        break;
                }
            }
            updateViewPanel();
        }
        #endregion

        #region Utility


        private void ShowFormStatus(CodeStatus x)
        {
        }

        /// <summary>
        /// Each new View should be added here. Since we do
        /// not have anonymous type in C# apparently,
        /// each view has its Read and Show Events handled
        /// here.
        /// </summary>
        void updateViewPanel()
        {
            // Each call builds a new form for the current view, even when it matches the one
            // already shown.
            switch (currentView)
            {
                // A new tab opens on Main, the tree's first node: the install page.
                case SettingsViews.Main:
                case SettingsViews.SMCView_Install:
                    embedForm(new FormInstall(SettingsToView));
                    ShowFormStatus(CodeStatus.status);
                    break;
                case SettingsViews.SMCView_InstallNotesOnly:
                    embedForm(new SetupInstallNotes(SettingsToView));
                    break;
                case SettingsViews.SMCView_HoldEntry:
                    ShowFormStatus(CodeStatus.status);
                    // The three hold views share FormSetupHolds; the CodeHolds value passed
                    // decides which hold it edits.
                    embedForm(new FormSetupHolds(SettingsToView, Sydeza.SelvoVel.SMCCodes.CodeHolds.HoldEntry));
                    break;
                case SettingsViews.SMCView_HoldExit:
                    ShowFormStatus(CodeStatus.status);
                    embedForm(new FormSetupHolds(SettingsToView, Sydeza.SelvoVel.SMCCodes.CodeHolds.HoldExit));
                    break;
                case SettingsViews.SMCView_HoldAux:
                    ShowFormStatus(CodeStatus.status);
                    embedForm(new FormSetupHolds(SettingsToView, Sydeza.SelvoVel.SMCCodes.CodeHolds.HoldAux));
                    break;
                case SettingsViews.SMCView_LockMode1:
                    ShowFormStatus(CodeStatus.mode);
                    // The number passed, 1 to 3, matches the Lock Mode node chosen.
                    embedForm(new FormSetupLockModes(SettingsToView, 1));
                    break;
                case SettingsViews.SMCView_LockMode2:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new FormSetupLockModes(SettingsToView, 2));
                    break;
                case SettingsViews.SMCView_LockMode3:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new FormSetupLockModes(SettingsToView, 3));
                    break;
                case SettingsViews.SMCView_MovementSettings:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new FormSetupMovementSettings(SettingsToView));
                    break;
                case SettingsViews.SMCView_MovementSettingsPrimary:
                    ShowFormStatus(CodeStatus.mode);
                    // Primary and secondary movement share FormSetupMovementPrimary and differ
                    // only by the 1 or 2 passed.
                    embedForm(new FormSetupMovementPrimary(SettingsToView, 1));
                    break;
                case SettingsViews.SMCView_MovementSettingsSecondary:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new FormSetupMovementPrimary(SettingsToView, 2));
                    break;
                case SettingsViews.SMCView_MovementSettingsThreeControl:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new SetupNxtControlView(SettingsToView));
                    break;
                case SettingsViews.SMCView_MovementSettingsThreeProfile:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new SetupNxtMovementView(SettingsToView));
                    break;
                case SettingsViews.SMC_MovementView:
                    ShowFormStatus(CodeStatus.mode);
                    embedForm(new FormSetupMotion(SettingsToView));
                    break;
                case SettingsViews.SMCView_Inputs:
                    ShowFormStatus(CodeStatus.io);
                    embedForm(new FormSetupInputs(SettingsToView));
                    break;
                case SettingsViews.SMC_Faults:
                    ShowFormStatus(CodeStatus.status);
                    embedForm(new ViewFaults(SettingsToView));
                    break;
                case SettingsViews.SMCView_newStatus:
                    embedForm(new FormStatusView(SettingsToView));
                    ShowFormStatus(CodeStatus.none);
                    break;
                case SettingsViews.SMCView_StatusFaults:
                    embedForm(new FormSetupAllSettings(SettingsToView, "Task"));
                    break;
                case SettingsViews.SMCView_Debug:
                    embedForm(new FormStatus(SettingsToView));
                    break;
                case SettingsViews.SMCView_Outputs:
                    embedForm(new SetupAdvancedOutputs(SettingsToView));
                    break;
                case SettingsViews.SMCView_CustomOutputsDisplay:
                    embedForm(new SetupCustomDisplayOption(SettingsToView));
                    break;
                case SettingsViews.SMCView_CustomOutputsFunction:
                    embedForm(new SetupCustomOutputFunction(SettingsToView));
                    break;
                case SettingsViews.SMCView_NewStatus:
                    embedForm(new NewStatusView(SettingsToView));
                    break;
                case SettingsViews.SMCView_ContData:
                    embedForm(new ContDataViewB(SettingsToView));
                    break;
                case SettingsViews.SMCView_Action:
                    embedForm(new ActionSettings(SettingsToView));
                    break;
                case SettingsViews.SMCView_Access:
                    embedForm(new AccessModes(SettingsToView));
                    break;
                case SettingsViews.SMCView_LearnSettings:
                    embedForm(new LearnSettings(SettingsToView));
                    break;
                case SettingsViews.SmcView_Frankenstein:
                    embedForm(new ExtendedSettings(SettingsToView));
                    break;
                // No form is embedded for an unlisted view, so the previous form stays on screen.
                // The update is still logged and ViewChanged is still raised.
                default:
                    ShowFormStatus(CodeStatus.none);
                    break;
            }
            // Logs the view that is now current.
            global::CommonUtils.ErrorLogging.WriteLine("View Updated {0}", currentView);
            OnViewChanged();
        }
        #endregion
        /// <summary>
        /// Raised at the end of every updateViewPanel call, whether or not a new form was embedded.
        /// </summary>
        public event EventHandler<EventArgs> ViewChanged;
        public void OnViewChanged()
        {
            OnViewChanged(new EventArgs());
        }
        public void OnViewChanged(EventArgs e)
        {
            // A local copy keeps an unsubscribe between the null check and the call from leaving a
            // null delegate.
            EventHandler <EventArgs> evtHand = ViewChanged;

            if (evtHand != null)
            {
                evtHand(this, e);
            }
        }
            
        #region embedForm and Utils
        /// <summary>
        /// Replaces the panel's content with frm. The old controls are disposed and removed, frm is
        /// turned into a borderless child docked to fill the panel, and the wait cursor shows in
        /// the meantime.
        /// </summary>
        void embedFormToPanel(Form frm, Panel pnl)
        {
            System.Diagnostics.Stopwatch s = new System.Diagnostics.Stopwatch();

            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;

            // Layout is suspended so the removal and the add are laid out once, at ResumeLayout.
            pnl.SuspendLayout();
            // Disposes whatever the panel holds, normally the form embedded before, prior to
            // clearing the collection.
            foreach (System.Windows.Forms.Control c in pnl.Controls) c.Dispose();
            pnl.Controls.Clear();
            frm.FormBorderStyle = FormBorderStyle.None;
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls; adding a top-level form throws ArgumentException.
            frm.TopLevel = false;
            frm.Visible = true;
            // Docking to Fill makes the embedded form resize along with the right panel.
            frm.Dock = DockStyle.Fill;
            s.Start();
            pnl.Controls.Add(frm);
            s.Stop();
            Console.WriteLine("Controls added Time: {0} ms", s.ElapsedMilliseconds);
            // The stopwatch is started again without a reset, so the second figure printed is the
            // total of both steps.
            s.Start();
            pnl.ResumeLayout();
            s.Stop();
            Console.WriteLine("Controls added Time: {0} ms", s.ElapsedMilliseconds);

            // The normal cursor returns only once the whole swap has finished.
            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
        }
        /// <summary>
        /// The form currently embedded, or null before the first embedForm call.
        /// </summary>
        Form myref = null;
        void embedForm(Form frm)
        {
            // Order matters here. The old form is closed first, then the panel swap disposes and
            // removes the panel's controls, and only after that is the old form disposed and the
            // reference moved to frm.
            if (myref != null)
            {
                myref.Close();
            }
            embedFormToPanel(frm, splitContainerLR.Panel2);
            if (myref != null)
            {
                myref.Dispose();
            }
            myref = frm;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer container, disposed with the form only when Dispose is called with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainerLR;
        private TreeView treeViewSelect;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout. The tree fills Panel1, which is fixed at 180 pixels so only
        /// Panel2 grows on resize, and Panel2 is left empty for embedForm. The AfterSelect and Load
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerLR = new SplitContainer();
            this.treeViewSelect = new TreeView();
            this.splitContainerLR.Panel1.SuspendLayout();
            this.splitContainerLR.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerLR
            // 
            this.splitContainerLR.Dock = DockStyle.Fill;
            this.splitContainerLR.FixedPanel = FixedPanel.Panel1;
            this.splitContainerLR.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLR.Name = "splitContainerLR";
            this.splitContainerLR.Panel1.Controls.Add(this.treeViewSelect);
            this.splitContainerLR.Size = new System.Drawing.Size(816, 572);
            this.splitContainerLR.SplitterDistance = 180;
            this.splitContainerLR.TabIndex = 0;
            // 
            // treeViewSelect
            // 
            this.treeViewSelect.Dock = DockStyle.Fill;
            this.treeViewSelect.Location = new System.Drawing.Point(0, 0);
            this.treeViewSelect.Name = "treeViewSelect";
            this.treeViewSelect.Size = new System.Drawing.Size(180, 572);
            this.treeViewSelect.TabIndex = 0;
            this.treeViewSelect.AfterSelect += new TreeViewEventHandler(this.treeViewSelect_AfterSelect);
            // 
            // SMCSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 572);
            this.Controls.Add(this.splitContainerLR);
            this.Name = "SMCSettingsView";
            this.Text = "SMCSettingsView";
            this.Load += new EventHandler(this.SMCSettingsView_Load);
            this.splitContainerLR.Panel1.ResumeLayout(false);
            this.splitContainerLR.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
