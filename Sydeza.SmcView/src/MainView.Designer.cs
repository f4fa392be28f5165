using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView
{
    public class MainView: System.Windows.Forms.Form, IMainContView
    {
        public System.Windows.Forms.TabControl SettingsView {
            get { return tabControlView; }
        }

        private IMainCont mainControl = null;

        /// <summary>has registration?</summary>
        private bool registerd = false;

        private SettingsViews localSettingsView;

        /// <summary>SMC Settings Sets</summary>
        private List<SMCSet> OpenSMCSets = new List<SMCSet>();


        private int bi = 2;
        private bool blink = false;


        /// <summary>Mode change actions are on the top</summary>
        System.Windows.Forms.ToolStrip toolStripActions = new System.Windows.Forms.ToolStrip();

        /// <summary>Mode change actions are on the top</summary>
        System.Windows.Forms.ToolStrip toolStripModes = new System.Windows.Forms.ToolStrip();

        public MainView()
        {
            InitializeComponent();
            SetRegistedControls(false);
            setuptoolStripActions();
            SetupToolStripModes();
            AddToRecentFilesList();
            SetupApplyTemplatesMenu();
            TestForRegistration();
            global::CommonUtils.ErrorLogging.WriteLine("Main View Opened");
        }

        private void MainView_Load(object sender, EventArgs e)
        {
            makeTemplateToolStripMenuItem.Visible = false;
            FormClosing += new FormClosingEventHandler(MainView_FormClosing);
            FormClosed += new FormClosedEventHandler(MainView_FormClosed);
        }


        public void Watch(IMainCont mainControl)
        {
            this.mainControl = mainControl;
            ImageList listSmall = new ImageList();
            listSmall.Images.Add(Properties.Resources.led_light_off16);
            listSmall.Images.Add(Properties.Resources.led_light_on16);
            listSmall.Images.Add(Properties.Resources.Save_32x32);
            SettingsView.ImageList = listSmall;
            mainControl.SecondaryOpened += Secondary;
            mainControl.PacketSent += HandlePacketSent;
            mainControl.PacketBundleTransfer += HandlePacketBundleTransfer;
            mainControl.RaiseCommsEvent += HandleCommsEvent;

            mainControl.OpenSettingsChanged += new EventHandler<SettingsEventArgs>(mainControl_OpenSettingsChanged);
            mainControl.RegistrationChanged += new EventHandler<EventArgs>(mainControl_RegistrationChanged);
        }

        void mainControl_RegistrationChanged(object sender, EventArgs e)
        {
            TestForRegistration();
        }


        void TestForRegistration()
        {
            ISmcViewSettings passwordhandler = new SmcViewSettings();
            passwordhandler.Load();
            registerd = passwordhandler.Registerd;
            SetRegistedControls(registerd);
        }

        void SetRegistedControls(bool val)
        {
            toolStripMenuItemUpload.Enabled = val;
            customToolStripButtonUpload.Enabled = val;
            FileTabMenuUpload.Enabled = val;
            saveOnlyConfigurationToolStripMenuItemUpload.Enabled = val;
            saveOnlyMovementToolStripMenuItemUpload.Enabled = val;
            serviceToolStripMenuItem.Enabled = val;
            toolStripButtonUploadMovement.Enabled = val;
        }






        private void Remove()
        {
            mainControl.SecondaryOpened -= new EventHandler<EventArgs>(Secondary);
            mainControl.PacketSent -= new EventHandler<Sydeza.SelvoVel.DoorController.PacketSentEventArgs>(HandlePacketSent);
            mainControl.PacketBundleTransfer -= new EventHandler<Sydeza.SelvoVel.DoorController.TransferBundleEventArgs>(HandlePacketBundleTransfer);
            mainControl.RaiseCommsEvent -= new EventHandler<Sydeza.SelvoVel.Communication.CommsEventArgs>(HandleCommsEvent);

        }

        private void MainView_FormClosed(object sender, FormClosedEventArgs e)
        {
            Remove();
            mainControl.ViewClosed(e);
        }

        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            mainControl.ViewClosing(e);
        }

        private void tabControlView_ControlAdded(object sender, ControlEventArgs e)
        {

        }

        private void tabControlView_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabControlView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedSettingsIndexChanged();
        }


        #region Settings events

        ISMCSettings SelectedSettings
        {
            get
            {
                if (SelectedSet == null) return null;
                else return SelectedSet.Settings;
            }
        }

        SMCSet SelectedSet
        {
            get
            {
                foreach (SMCSet x in OpenSMCSets)
                {
                    if (x.Tab == SettingsView.SelectedTab)
                        return x;
                }
                return null;
            }
        }


        private void mainControl_OpenSettingsChanged(object sender, SettingsEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { OpenSettingsChanged(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("OpenSettingsChanged " + ode.Message);
                }
            }
            else
            {
                OpenSettingsChanged(e);
            }
        }


        void OpenSettingsChanged(SettingsEventArgs e)
        {
            if (!HasOpenView(e.Settings))
            {
                AddSettings(e.Settings);
            }

            switch (e.Change)
            {
                case SettingsChange.Loaded:
                    SelectSettings(e.Settings);
                    break;
                case SettingsChange.Reloaded:
                    SelectSettings(e.Settings);
                    break;
                case SettingsChange.Closed:
                    RemoveSettings(e.Settings);
                    break;
                case SettingsChange.Connected:
                    SelectSettings(e.Settings);
                    break;
                case SettingsChange.AlreadyOpen:
                    SelectSettings(e.Settings);
                    break;
                case SettingsChange.Created:
                    SelectSettings(e.Settings);
                    break;
                case SettingsChange.Saved:
                    UpdateOpenSettings(e.Settings);
                    break;
            }
        }

        private void UpdateOpenSettings(ISMCSettings iSMCSettings)
        {
            foreach (SMCSet set in OpenSMCSets)
            {
                set.Tab.Text = set.Settings.Description;
            }
        }


        SMCSet AddSettings(ISMCSettings x)
        {
            System.Windows.Forms.TabControl tControl = tabControlView;
            System.Windows.Forms.TabPage tPage = new System.Windows.Forms.TabPage(x.Description);
            tPage.ImageIndex = 0;

            SettingViews.SMCSettingsView nv = new SettingViews.SMCSettingsView(x);
            nv.ViewChanged += new EventHandler<EventArgs>(nv_ViewChanged);
            SMCSet y = new SMCSet(x, tPage, nv);

            tControl.TabPages.Add(tPage);  //to the end
            embedFormToPanel(nv, tPage);
            // The page is chosen once the view is embedded: under Mono, showing a view that
            // already holds a page fires Leave on that page's empty text boxes, which write "".
            nv.SelectedView = SettingsViews.Main;
            tControl.SelectedTab = tPage;
            OpenSMCSets.Add(y);
            AddToRecentFilesList();

            return y;
        }

        bool HasOpenView(ISMCSettings settings)
        {
            foreach (SMCSet set in OpenSMCSets)
            {
                if (settings == set.Settings) return true;
            }
            return false;
        }

        SMCSet GetSetForSettings(ISMCSettings settings)
        {
            foreach (SMCSet set in OpenSMCSets)
            {
                if (set.Settings == settings)
                {
                    return set;
                }
            }
            return null;
        }

        void RemoveSettings(ISMCSettings settings)
        {
            SMCSet set = null;
            foreach (SMCSet x in OpenSMCSets)
            {
                x.Tab.Text = x.Settings.Description;
                if (x.Settings == settings)
                {
                    SettingsView.TabPages.Remove(x.Tab);
                    set = x;
                }
            }
            if (set != null)
            {
                if (set.View != null)
                {
                    set.View.ViewChanged -= new EventHandler<EventArgs>(nv_ViewChanged);
                    OpenSMCSets.Remove(set);
                }
            }
        }


        void SelectSettings(ISMCSettings settings)
        {
            foreach (SMCSet set in OpenSMCSets)
            {
                if (set.Settings == settings)
                {
                    SettingsView.SelectedTab = set.Tab;
                    set.Tab.Text = set.Settings.Description;
                }
            }
        }


        /// <summary>
        /// empty the panel, embed the form in the panel, 
        /// and size to fit.
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="pnl"></param>
        private void embedFormToPanel(System.Windows.Forms.Form frm, System.Windows.Forms.Panel pnl)
        {
            foreach (System.Windows.Forms.Control cntl in pnl.Controls)
                cntl.Dispose();
            pnl.Controls.Clear();
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Visible = true; // must be visible for embed...
            frm.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl.Controls.Add(frm);
        }

        void nv_ViewChanged(object sender, EventArgs e)
        {
            if (SelectedSet != null) localSettingsView = SelectedSet.View.SelectedView;
        }

        internal void SelectedSettingsIndexChanged()
        {
            if (SelectedSet != null) mainControl.SelectedSettings(SelectedSet.Settings);
            if (SelectedSet != null) SelectedSet.View.SelectedView = localSettingsView;
        }
        #endregion



        #region Secondary

        public void Secondary(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { HandleSecondaryEvent(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("Secondary " + ode.Message);
                }
            }
            else
            {
                HandleSecondaryEvent(e);
            }
        }


        private void HandleSecondaryEvent(EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        #endregion

        #region COM

        public void HandleCommsEvent(object sender, Sydeza.SelvoVel.Communication.CommsEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { FillComStatus(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("HandleCommsEvent " + ode.Message);
                }
            }
            else
            {
                FillComStatus(e);
            }
        }

        private void FillComStatus(Sydeza.SelvoVel.Communication.CommsEventArgs e)
        {
            string message = string.Empty;
            System.Drawing.Bitmap image = Properties.Resources.disconnected;
            switch (e.Status)
            {
                case Sydeza.SelvoVel.Communication.CommsStatus.None:
                    message = "Choose Serial";
                    image = Properties.Resources.disconnected;
                    break;
                case Sydeza.SelvoVel.Communication.CommsStatus.Searching:
                    message = "Searching for SMC";
                    image = Properties.Resources.disconnected;
                    break;
                case Sydeza.SelvoVel.Communication.CommsStatus.Connected:
                    message = "SMC connected";
                    image = Properties.Resources.connect;
                    break;
                case Sydeza.SelvoVel.Communication.CommsStatus.NotFound:
                    message = "SMC not found";
                    image = Properties.Resources.disconnected;
                    break;
            }
            toolStripStatusLabelConfig.Text = message;
            toolStripSplitButtonConnect.Image = image;
        }


        public void HandlePacketSent(object sender, Sydeza.SelvoVel.DoorController.PacketSentEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { ShowPacketSentEvent(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("updateRequestProgress {0}", ode.Message);
                }
            }
            else
            {
                ShowPacketSentEvent(e);
            }
        }





         bool Blink
        {
            get { return blink; }
        }

        void blinkMove()
        {
            bi--;
            blink = bi < 1 ? !blink : blink ; 
            bi = (bi >= 1) ? bi : bi = 2;
        }



        public void ShowPacketSentEvent(Sydeza.SelvoVel.DoorController.PacketSentEventArgs e)
        {
            switch (e.Status)
            {
                case Sydeza.SelvoVel.DoorController.PacketSentStatus.Successful:
                case Sydeza.SelvoVel.DoorController.PacketSentStatus.Canceled:
                    toolStripStatusLabelPackets.Image = Blink ?
                        Properties.Resources.led_light_on16 :
                        Properties.Resources.led_light_off16;
                    blinkMove();
                    break;
                case Sydeza.SelvoVel.DoorController.PacketSentStatus.Error:
                    toolStripStatusLabelPackets.Image = Properties.Resources.bad;
                    break;
            }
            UpdateTabIndicators();
        }

        void UpdateTabIndicators()
        {
            foreach (SMCSet set in OpenSMCSets)
            {
                int tabImage = (set.Settings == mainControl.ConnectedSettings) ? 1 : 0;
                if (set.Tab.ImageIndex != tabImage)
                {
                    set.Tab.ImageIndex = tabImage;
                }
            }
        }



        public void HandlePacketBundleTransfer(object sender, Sydeza.SelvoVel.DoorController.TransferBundleEventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { ShowTransferProgessEvent(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("updateRequestProgress {0}", ode.Message);
                }
            }
            else
            {
                ShowTransferProgessEvent(e);
            }
        }


        private void ShowTransferProgessEvent(Sydeza.SelvoVel.DoorController.TransferBundleEventArgs e)
        {
            int completed = e.Completed;
            int total = e.Total;
            string message = e.Message;
            bool visible = false;
            bool visibleSplit = false;
            switch (e.BundleProgress)
            {
                case Sydeza.SelvoVel.DoorController.TransferProgress.Idle:
                    visible = true;
                    visibleSplit = true;
                    break;
                case Sydeza.SelvoVel.DoorController.TransferProgress.Initializing:
                    visible = true;
                    visibleSplit = true;
                    break;
                case Sydeza.SelvoVel.DoorController.TransferProgress.Transferring:
                    visible = true;
                    visibleSplit = false;
                    break;
                case Sydeza.SelvoVel.DoorController.TransferProgress.Complete:
                    visible = false;
                    visibleSplit = false;
                    break;
                case Sydeza.SelvoVel.DoorController.TransferProgress.Error:
                    visible = false;
                    visibleSplit = false;
                    break;
            }
            try
            {
                toolStripProgressBarPkt.Visible = visible;
                toolStripSplitButtonPkt.Visible = visibleSplit;
                toolStripProgressBarPkt.Maximum = Math.Max(total - 1, 0);
                if (completed <= (total - 1)) toolStripProgressBarPkt.Value = completed;
                toolStripStatusLabelPkt.Text = message;
            }
            catch (Exception igrnore)
            {
                if (igrnore is InvalidOperationException || igrnore is NullReferenceException)
                {// happens when this exception is not handle.
                    global::CommonUtils.ErrorLogging.Exception("ShowProgessEvent", igrnore);
                }
                else throw;
            }
        }



        public void HandleSMCStatusUpdated(object sender, EventArgs e)
        {

            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { ShowStatusUpdatedEvent(e); })); // non-blocking
                }
                catch (InvalidOperationException ode)
                {
                    global::CommonUtils.ErrorLogging.Write("updateRequestProgress {0}", ode.Message);
                }
            }
            else
            {
                ShowStatusUpdatedEvent(e);
            }
        }

        private void ShowStatusUpdatedEvent(EventArgs e)
        {
        }
        #endregion COM

        #region File Menu
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsNew();
        }


        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.ShowOpenFile();
        }

        private void openSearchToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.OpenSearch();
        }


        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsSave(SelectedSettings);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsSaveAs(SelectedSettings);
        }


        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsClose(SelectedSettings);
        }



        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion


        private void toolStripSplitButtonConnect_ButtonClick(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowCommsSetup();
        }


        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsExport(SelectedSettings, ExportType.Excel);
        }


        private void htmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsExport(SelectedSettings, ExportType.Html);
        }

        private void serviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowSimpleService();
        }


        private void toolStripMenuItem8_Click_1(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormTestOne();
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormActions();
        }

        #region Tools

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormSetupRTC();
        }


        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsDownload(Sydeza.SelvoVel.DoorController.TransferType.DoorAndControl);
        }


        private void retrieveInstallNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsDownload(Sydeza.SelvoVel.DoorController.TransferType.OnlyInstallInformation);
        }

        private void retrieveConfigurationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsDownload(Sydeza.SelvoVel.DoorController.TransferType.DoorInformationOnly);
        }



        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            mainControl.SettingsFaults();
        }



        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsUpload(SelectedSettings, PartialSettings.All);
        }

        private void saveOnlyConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.Configuration);
        }

        private void saveOnlyMovementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.Movement);
        }


        private void saveOnlyInstallNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.InstallInformation);
        }

        private void saveOnlyInputConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.InputConfiguration);
        }

        private void saveOnlyOutputConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.OutputConfiguration);
        }


        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormComms();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowCommsSetup();
        }


        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowProgramSettings();
        }
        #endregion


        #region View
        private void fastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.SetStatusSpeed(StatusSpeed.Fast);
        }


        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.SetStatusSpeed(StatusSpeed.Medium);
        }

        private void slowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.SetStatusSpeed(StatusSpeed.Slow);
        }


        private void toolStripMenuItemNotes_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowNotesView();
        }

        private void toolStripMenuItemComapre_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormCompareView();
        }

        private void toolStripMenuItemData_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormCont();
        }

        #endregion



        #region Help
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowFormAbout();
        }


        private void showErrorLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.ChildForms.ShowErrorLog();
        }


        private void toolStripMenuItemMot_Click(object sender, EventArgs e)
        {
            mainControl.SupportFiles.ShowMot();
        }

        private void toolStripMenuItemDiagram0_Click(object sender, EventArgs e)
        {
            mainControl.Documents.ShowInputWiring();
        }


        private void toolStripMenuItemDiagram1_Click(object sender, EventArgs e)
        {
            mainControl.Documents.ShowPowerWiring();
        }


        private void sMCOverviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainControl.Documents.ShowOverView();
        }


        #endregion


        private void MainView_KeyDown(object sender, KeyEventArgs e)
        {
            {
                if (registerd)
                {
                    System.Diagnostics.Debug.Write(e.KeyCode);
                    if (e.KeyCode == System.Windows.Forms.Keys.VolumeMute) { mainControl.ChildForms.ShowFormSpecialConfig(); ; }
                    if (e.KeyCode == System.Windows.Forms.Keys.Oemtilde && e.Control) { BeginFolderBackup(); }
                    if (e.KeyCode == System.Windows.Forms.Keys.F9)
                    {
                        mainControl.ShowDebugView();

                    }
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F10) { mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Hold, true); mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Hold, false); }
                if (e.KeyCode == System.Windows.Forms.Keys.F11) { mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CloseAuto, true); mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CloseAuto, false); }
                if (e.KeyCode == System.Windows.Forms.Keys.F12) { mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenAuto, true); mainControl.ActivateAction(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenAuto, false); }
            }
        }

        static void BeginFolderBackup()
        {
            Submit.FolderUploader fu = new Sydeza.SmcView.Submit.FolderUploader();
            fu.BeginUpload();
        }



        private void MainView_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void customToolStripButton1_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsNew();
        }

        private void customToolStripButton2_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.ShowOpenFile();
        }

        private void customToolStripButton3_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsSave(SelectedSettings);
        }

        private void customToolStripButton4_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsExport(SelectedSettings, ExportType.Excel);
        }

        private void customToolStripButton5_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            mainControl.SettingsDownload(Sydeza.SelvoVel.DoorController.TransferType.DoorAndControl);
        }

        private void customToolStripButton6_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if(SelectedSettings !=null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.All);
        }

        private void toolStripButtonSaveMovement_Click(object sender, EventArgs e)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.Movement);
        }

        #region Setup new toolbar items
        void setuptoolStripActions()
        {
            // Mode change actions are on the top
            this.toolStripActions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripActions.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripActions.Location = new System.Drawing.Point(220, 0);
            this.toolStripActions.Name = "toolStripActions";
            this.toolStripActions.Size = new System.Drawing.Size(111, 25);
            this.toolStripActions.TabIndex = 3;

            List<Sydeza.SelvoVel.SMCCodes.Code3InputFunction> condes = new List<Sydeza.SelvoVel.SMCCodes.Code3InputFunction>();
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Hold);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Add);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Subtract);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CloseAuto);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenAuto);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Stop);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenCoil);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CollapseCoil);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenClose);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenCloseSpeed);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.ReversingEdgeTest);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.ConsoleButton);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Mode1);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Mode2);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Mode3);

            foreach (var con in condes)
            {
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction csn = con;
                var btn = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
                btn.Image = Properties.Resources.Cycle;
                btn.Image = ViewImages.InputFunctionImage(csn);
                btn.SpecialCode = (int)csn;
                btn.ToolTipText = Sydeza.SelvoVel.SMCCodes.InputFunctionLabelMaster.DescriptionForCode(csn);
                btn.EventButtonDown += new EventHandler<EventArgs>(ActionButton_EventButtonDown);
                btn.EventButtonUp += new EventHandler<EventArgs>(ActionButton_EventButtonUp);
                this.toolStripActions.Items.Add(btn);
            }
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripActions);
        }

        void ActionButton_EventButtonUp(object sender, EventArgs e)
        {
            if (sender is Sydeza.CommonUtils.WinForms.CustomToolStripButton)
            {
                Sydeza.CommonUtils.WinForms.CustomToolStripButton fb = (Sydeza.CommonUtils.WinForms.CustomToolStripButton)sender;
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction tconnect = (Sydeza.SelvoVel.SMCCodes.Code3InputFunction)fb.SpecialCode;
                mainControl.ActivateAction(tconnect, false);
            }
        }
        void ActionButton_EventButtonDown(object sender, EventArgs e)
        {
            if (sender is Sydeza.CommonUtils.WinForms.CustomToolStripButton)
            {
                Sydeza.CommonUtils.WinForms.CustomToolStripButton fb = (Sydeza.CommonUtils.WinForms.CustomToolStripButton)sender;
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction tconnect = (Sydeza.SelvoVel.SMCCodes.Code3InputFunction)fb.SpecialCode;
                mainControl.ActivateAction(tconnect, true);
            }
        }
        /// <summary>Mode change actions are on the top</summary>
        public void SetupToolStripModes()
        {
            this.toolStripModes.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripModes.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripModes.Location = new System.Drawing.Point(660, 0);
            this.toolStripModes.Name = "toolStripModes";
            this.toolStripModes.Size = new System.Drawing.Size(111, 25);
            this.toolStripModes.TabIndex = 4;


            List<Sydeza.SelvoVel.SMCCodes.Code3InputFunction> condes = new List<Sydeza.SelvoVel.SMCCodes.Code3InputFunction>();
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.MakeToStop);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenOnly);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.Stop);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CloseOnly);

            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.HoldToRun);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.CloseToStop);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.OpenToStop);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.ToControls);
            condes.Add(Sydeza.SelvoVel.SMCCodes.Code3InputFunction.RunModeStatus);


            foreach (var con in condes)
            {
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction csn = con;
                var btn = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
                btn.Image = Properties.Resources.Cycle;
                btn.Image = ViewImages.InputFunctionImage(csn);
                btn.SpecialCode = (int)csn;
                btn.ToolTipText = Sydeza.SelvoVel.SMCCodes.InputFunctionLabelMaster.DescriptionForCode(csn);
                btn.EventButtonDown += new EventHandler<EventArgs>(ModeButton_EventButtonDown);
                btn.EventButtonUp += new EventHandler<EventArgs>(ModeButton_EventButtonUp);
                this.toolStripModes.Items.Add(btn);
            }
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripModes);
        }

        void ModeButton_EventButtonUp(object sender, EventArgs e)
        {
            if (sender is Sydeza.CommonUtils.WinForms.CustomToolStripButton)
            {
                Sydeza.CommonUtils.WinForms.CustomToolStripButton fb = (Sydeza.CommonUtils.WinForms.CustomToolStripButton)sender;
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction tconnect = (Sydeza.SelvoVel.SMCCodes.Code3InputFunction)fb.SpecialCode;
                mainControl.ActivateAction(tconnect, false);
            }
        }
        void ModeButton_EventButtonDown(object sender, EventArgs e)
        {
            if (sender is Sydeza.CommonUtils.WinForms.CustomToolStripButton)
            {
                Sydeza.CommonUtils.WinForms.CustomToolStripButton fb = (Sydeza.CommonUtils.WinForms.CustomToolStripButton)sender;
                Sydeza.SelvoVel.SMCCodes.Code3InputFunction tconnect = (Sydeza.SelvoVel.SMCCodes.Code3InputFunction)fb.SpecialCode;
                mainControl.ActivateAction(tconnect, true);
            }
        }


        private void customToolStripButton7_Click(object sender, EventArgs e)
        {
            mainControl.ActivateActionOne(Sydeza.SelvoVel.SMCCodes.CodeActionOne.LearnSafetyBeam, true);
        }

        private void customToolStripButton8_Click(object sender, EventArgs e)
        {
            mainControl.ActivateActionOne(Sydeza.SelvoVel.SMCCodes.CodeActionOne.Learn, true);
        }

        #endregion

        private void customToolStripButton9_EventButtonDown(object sender, EventArgs e)
        {
            mainControl.ActivateActionZero(Sydeza.SelvoVel.SMCCodes.CodeActionZero.ResetSMC);
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            mainControl.SettingsDownload(Sydeza.SelvoVel.DoorController.TransferType.DoorAndControl);
        }

        private void FileTabMenuUpload_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) mainControl.SettingsUpload(SelectedSettings, PartialSettings.All);
        }

        private void copyFromSMCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedToNew(PartialSettings.Configuration);
        }

        private void updateSMCInstallNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectedToNew(PartialSettings.InstallInformation);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            SelectedToNew(PartialSettings.All);
        }

        void SelectedToNew(PartialSettings part)
        {
            if (SelectedSettings != null) mainControl.CopyToNewSettings(SelectedSettings, part);
        }

        private void FileTabMenuSave_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) mainControl.SettingsSave(SelectedSettings);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) mainControl.SettingsReload(SelectedSettings);
        }

        private void FileTabMenuClose_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) mainControl.SettingsClose(SelectedSettings);
        }

        private void FileTabMenuCopyFilePath_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) SystemRun.SettingsCopyFilePath(SelectedSettings.FileLocation);
        }

        private void FileTabMenuOpenFolder_Click(object sender, EventArgs e)
        {
            if (SelectedSettings != null) SystemRun.SettingsOpenFolder(SelectedSettings.FileLocation);
        }

        private void toolStripSplitButtonPkt_ButtonClick(object sender, EventArgs e)
        {
            mainControl.CancelPresentTransfer();
        }


        private void tabControlView_MouseDown(object sender, MouseEventArgs e)
        {// allows the tab control to respond to a rclick
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int index = GetTabPageIndexByPoint(tabControlView, e.Location);
                if (index == -1)
                {
                    // do nothing
                }
                else
                {
                    tabControlView.SelectedIndex = index;
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point point = new Point(e.X, e.Y);
                TabPage tabPage = GetTabPageByPoint(tabControlView, point);
                if (tabPage != null)
                {
                    tabControlView.DoDragDrop(tabPage, DragDropEffects.All);
                }

            }
        }

        private void TabViewOnDragOver(DragEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            pt = tabControlView.PointToClient(pt);
            int index = GetTabPageIndexByPoint(tabControlView, pt);
            if (index > -1)
            {
                // move tabs
                if (e.Data.GetDataPresent(typeof(TabPage)))
                {
                    e.Effect = DragDropEffects.Move;
                    TabPage hoveringTabPage = (TabPage)e.Data.GetData(typeof(TabPage));
                    int tabPageCurrentIndex = tabControlView.TabPages.IndexOf(hoveringTabPage);
                    if (tabPageCurrentIndex == index) return;
                    this.SuspendLayout();
                    tabControlView.SuspendLayout();
                    // Moved by Remove and Insert: under Mono, storing a page through the TabPages
                    // indexer removes the page that was at that index, so a swap lost a tab.
                    tabControlView.TabPages.Remove(hoveringTabPage);
                    tabControlView.TabPages.Insert(index, hoveringTabPage);
                    tabControlView.SelectedIndex = index;
                    tabControlView.ResumeLayout();
                    this.ResumeLayout();
                }
            }
            else if (!VerifyDragDrop(e))
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private int GetTabPageIndexByPoint(System.Windows.Forms.TabControl tabctrl, Point pt)
        {
            for (int i = 0; i < tabctrl.TabCount; i++)
            {
                if (tabControlView.GetTabRect(i).Contains(pt))
                {
                    return i;
                }
            }
            return -1;
        }

        private TabPage GetTabPageByPoint(System.Windows.Forms.TabControl tabctrl, Point pt)
        {
            for (int i = 0; i < tabctrl.TabCount; i++)
            {
                if (tabControlView.GetTabRect(i).Contains(pt))
                {
                    return tabControlView.TabPages[i];
                }
            }
            return null;
        }

        private bool VerifyDragDrop(DragEventArgs e)
        {
            bool returnvalue = false;
            foreach (var item in e.Data.GetFormats())
            {
                if (item == "FileNameW") returnvalue = true;
            }
            return returnvalue;
        }


        private void tabControlView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void tabControlView_DragDrop(object sender, DragEventArgs e)
        {
        }



        private void MainView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void MainView_DragDrop(object sender, DragEventArgs e)
        {
            //if the obj dataformat is an object containing a filename, then process the file
            bool ok = VerifyDragDrop(e);
            if (ok)
            {
                String[] fnames;
                try
                {
                    fnames = (String[])e.Data.GetData("FileNameW");
                }
                catch (Exception ex)
                {
                    if (ex is SystemException) throw;
                    return;
                }
                foreach (string fname in fnames)
                {
                    mainControl.FileOpen(fname);
                }
                e.Effect = DragDropEffects.All;
            }
        }


        private void MainView_DragOver(object sender, DragEventArgs e)
        {
            bool ok = VerifyDragDrop(e);
            if (ok)
            {
                e.Effect = DragDropEffects.All;
            }
            TabViewOnDragOver(e);
        }

        #region Recent Files
        void AddToRecentFilesList()
        {
            toolStripMenuRecent.DropDownItems.Clear();
            if (Sydeza.SmcView.Properties.Settings.Default.RecentOpened == null)
            {
                Properties.Settings.Default.RecentOpened = new System.Collections.Specialized.StringCollection();
                Properties.Settings.Default.Save();
            }
            foreach (string item in Properties.Settings.Default.RecentOpened)
            {
                if (System.IO.File.Exists(item))
                {
                    System.Windows.Forms.ToolStripItem rfItem = new System.Windows.Forms.ToolStripMenuItem();
                    rfItem.Text = System.IO.Path.GetFileNameWithoutExtension(item);
                    rfItem.Tag = item;
                    rfItem.Click += new EventHandler(mi_Click);
                    toolStripMenuRecent.DropDownItems.Add(rfItem);
                }
            }

            System.Windows.Forms.ToolStripItem clearItem = new System.Windows.Forms.ToolStripMenuItem();
            clearItem.Text = "Clear Recent";
            clearItem.Click += new EventHandler(clearToolStripMenuItem_Click);
            toolStripMenuRecent.DropDownItems.Add(clearItem);
        }

        void mi_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem clickedItem = sender as System.Windows.Forms.ToolStripMenuItem;

            if (clickedItem != null)
            {
                string fileName = clickedItem.Tag as string;
                mainControl.FileOpen(fileName);
            }
        }

        void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.RecentOpened.Clear();
            AddToRecentFilesList();
        }
        #endregion

        #region Templates
        /// <summary>Items for procedures</summary>
        ApplyTemplates applyTemplates = new ApplyTemplates();

        void SetupApplyTemplatesMenu()
        {
            toolStripMenuItemApplyTemplates.DropDownItems.Clear();
            foreach (var template in applyTemplates.Templates)
            {
                System.Windows.Forms.ToolStripItem ts = new System.Windows.Forms.ToolStripMenuItem();
                ts.Text = template.Name;
                ts.Tag = template.Key;
                ts.Click += new EventHandler(at_Click);
                toolStripMenuItemApplyTemplates.DropDownItems.Add(ts);
            }
        }

        void at_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem clickedItem = sender as System.Windows.Forms.ToolStripMenuItem;
            if (clickedItem != null)
            {
                int template = Convert.ToInt32(clickedItem.Tag);
                applyTemplates.ApplyTemplateToSettings(template, SelectedSettings);
            }
        }
        #endregion

        private void setupFileAssociationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
            start.FileName = System.Windows.Forms.Application.ExecutablePath;
            start.Arguments = "--ae";
            System.Diagnostics.Process.Start(start);
        }

        #region Make Template
        void UseSettingsToMakeTemplate(PartialSettings logic)
        {
            SettingsView.Select();
            if (SelectedSettings != null) mainControl.MakeTemplate(SelectedSettings, logic);
        }
        private void withMovementSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseSettingsToMakeTemplate(PartialSettings.Movement);
        }

        private void withInputConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseSettingsToMakeTemplate(PartialSettings.InputConfiguration);
        }

        private void withOutputConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseSettingsToMakeTemplate(PartialSettings.OutputConfiguration);
        }

        private void withInstallNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseSettingsToMakeTemplate(PartialSettings.InstallInformation);
        }

        private void withConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UseSettingsToMakeTemplate(PartialSettings.Configuration);
        }
        #endregion Make Template



        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSearchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.makeTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withMovementSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withInputConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withOutputConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withInstallNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.htmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemChangeone = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemComapre = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOnlyConfigurationToolStripMenuItemUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOnlyMovementToolStripMenuItemUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOnlyInstallNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOnlyInputConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveOnlyOutputConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveConfigurationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.retrieveInstallNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemApplyTemplates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.statusRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDiagram0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDiagram1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sMCOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.setupFileAssociationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showErrorLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControlView = new System.Windows.Forms.TabControl();
            this.contextMenuStripFileTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.copyFromSMCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSMCInstallNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.FileTabMenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTabMenuUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTabMenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.FileTabMenuCopyFilePath = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTabMenuOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.customToolStripButton7 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.customToolStripButton8 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.customToolStripButton9 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.customToolStripButton1 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.customToolStripButton5 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.customToolStripButton2 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.customToolStripButton3 = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.customToolStripButtonUpload = new Sydeza.CommonUtils.WinForms.CustomToolStripButton();
            this.toolStripButtonUploadMovement = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSplitButtonConnect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripStatusLabelConfig = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarPkt = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelPkt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButtonPkt = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripStatusLabelPackets = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.contextMenuStripFileTab.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1007, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openSearchToolStripMenuItem1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem13,
            this.toolStripSeparator4,
            this.makeTemplateToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripSeparator5,
            this.toolStripMenuRecent,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::Sydeza.SmcView.Properties.Resources.New_32x32;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::Sydeza.SmcView.Properties.Resources.Open_32x32;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openSearchToolStripMenuItem1
            // 
            this.openSearchToolStripMenuItem1.Name = "openSearchToolStripMenuItem1";
            this.openSearchToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.openSearchToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.openSearchToolStripMenuItem1.Text = "Open Searc&h";
            this.openSearchToolStripMenuItem1.Click += new System.EventHandler(this.openSearchToolStripMenuItem1_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::Sydeza.SmcView.Properties.Resources.Save_32x32;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.toolStripMenuItem13.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem13.Text = "Close";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // makeTemplateToolStripMenuItem
            // 
            this.makeTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withMovementSettingsToolStripMenuItem,
            this.withInputConfigurationToolStripMenuItem,
            this.withOutputConfigurationToolStripMenuItem,
            this.withInstallNotesToolStripMenuItem,
            this.withConfigurationToolStripMenuItem});
            this.makeTemplateToolStripMenuItem.Name = "makeTemplateToolStripMenuItem";
            this.makeTemplateToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.makeTemplateToolStripMenuItem.Text = "Make Template";
            // 
            // withMovementSettingsToolStripMenuItem
            // 
            this.withMovementSettingsToolStripMenuItem.Name = "withMovementSettingsToolStripMenuItem";
            this.withMovementSettingsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.withMovementSettingsToolStripMenuItem.Text = "With movement settings";
            this.withMovementSettingsToolStripMenuItem.Click += new System.EventHandler(this.withMovementSettingsToolStripMenuItem_Click);
            // 
            // withInputConfigurationToolStripMenuItem
            // 
            this.withInputConfigurationToolStripMenuItem.Name = "withInputConfigurationToolStripMenuItem";
            this.withInputConfigurationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.withInputConfigurationToolStripMenuItem.Text = "With input configuration";
            this.withInputConfigurationToolStripMenuItem.Click += new System.EventHandler(this.withInputConfigurationToolStripMenuItem_Click);
            // 
            // withOutputConfigurationToolStripMenuItem
            // 
            this.withOutputConfigurationToolStripMenuItem.Name = "withOutputConfigurationToolStripMenuItem";
            this.withOutputConfigurationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.withOutputConfigurationToolStripMenuItem.Text = "With output configuration";
            this.withOutputConfigurationToolStripMenuItem.Click += new System.EventHandler(this.withOutputConfigurationToolStripMenuItem_Click);
            // 
            // withInstallNotesToolStripMenuItem
            // 
            this.withInstallNotesToolStripMenuItem.Name = "withInstallNotesToolStripMenuItem";
            this.withInstallNotesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.withInstallNotesToolStripMenuItem.Text = "With install notes";
            this.withInstallNotesToolStripMenuItem.Click += new System.EventHandler(this.withInstallNotesToolStripMenuItem_Click);
            // 
            // withConfigurationToolStripMenuItem
            // 
            this.withConfigurationToolStripMenuItem.Name = "withConfigurationToolStripMenuItem";
            this.withConfigurationToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.withConfigurationToolStripMenuItem.Text = "With configuration";
            this.withConfigurationToolStripMenuItem.Click += new System.EventHandler(this.withConfigurationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.htmlToolStripMenuItem});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem4.Text = "Export";
            // 
            // htmlToolStripMenuItem
            // 
            this.htmlToolStripMenuItem.Name = "htmlToolStripMenuItem";
            this.htmlToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.htmlToolStripMenuItem.Text = "Web page (html)";
            this.htmlToolStripMenuItem.Click += new System.EventHandler(this.htmlToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuRecent
            // 
            this.toolStripMenuRecent.Name = "toolStripMenuRecent";
            this.toolStripMenuRecent.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuRecent.Text = "Recent Files";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNotes,
            this.toolStripSeparator9,
            this.toolStripMenuItemChangeone,
            this.serviceToolStripMenuItem,
            this.toolStripMenuItem9,
            new System.Windows.Forms.ToolStripMenuItem("Inter SMC", null, (s, e) => mainControl.ChildForms.ShowiscView()),
            this.toolStripSeparator8,
            this.toolStripMenuItemComapre,
            this.toolStripMenuItemData});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // toolStripMenuItemNotes
            // 
            this.toolStripMenuItemNotes.Name = "toolStripMenuItemNotes";
            this.toolStripMenuItemNotes.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.toolStripMenuItemNotes.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemNotes.Text = "Notes";
            this.toolStripMenuItemNotes.Click += new System.EventHandler(this.toolStripMenuItemNotes_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(211, 6);
            // 
            // toolStripMenuItemChangeone
            // 
            this.toolStripMenuItemChangeone.Name = "toolStripMenuItemChangeone";
            this.toolStripMenuItemChangeone.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.toolStripMenuItemChangeone.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemChangeone.Text = "Change one parameter";
            this.toolStripMenuItemChangeone.Click += new System.EventHandler(this.toolStripMenuItem8_Click_1);
            // 
            // serviceToolStripMenuItem
            // 
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            this.serviceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.serviceToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.serviceToolStripMenuItem.Text = "Service Tool";
            this.serviceToolStripMenuItem.Click += new System.EventHandler(this.serviceToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItem9.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItem9.Text = "Actions";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click_1);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(211, 6);
            // 
            // toolStripMenuItemComapre
            // 
            this.toolStripMenuItemComapre.Name = "toolStripMenuItemComapre";
            this.toolStripMenuItemComapre.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripMenuItemComapre.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemComapre.Text = "Compare Settings";
            this.toolStripMenuItemComapre.Click += new System.EventHandler(this.toolStripMenuItemComapre_Click);
            // 
            // toolStripMenuItemData
            // 
            this.toolStripMenuItemData.Name = "toolStripMenuItemData";
            this.toolStripMenuItemData.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.toolStripMenuItemData.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemData.Text = "Motion Data";
            this.toolStripMenuItemData.Click += new System.EventHandler(this.toolStripMenuItemData_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUpload,
            this.toolStripMenuItem7,
            this.toolStripSeparator6,
            this.toolStripMenuItem6,
            this.toolStripMenuItem3,
            this.toolStripSeparator1,
            this.toolStripMenuItemApplyTemplates,
            this.toolStripSeparator11,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator2,
            this.statusRateToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // toolStripMenuItemUpload
            // 
            this.toolStripMenuItemUpload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveOnlyConfigurationToolStripMenuItemUpload,
            this.saveOnlyMovementToolStripMenuItemUpload,
            this.saveOnlyInstallNotesToolStripMenuItem,
            this.saveOnlyInputConfigurationToolStripMenuItem,
            this.saveOnlyOutputConfigurationToolStripMenuItem});
            this.toolStripMenuItemUpload.Image = global::Sydeza.SmcView.Properties.Resources.SaveToSMC_32x32;
            this.toolStripMenuItemUpload.Name = "toolStripMenuItemUpload";
            this.toolStripMenuItemUpload.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItemUpload.Text = "Save settings to SMC";
            this.toolStripMenuItemUpload.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // saveOnlyConfigurationToolStripMenuItemUpload
            // 
            this.saveOnlyConfigurationToolStripMenuItemUpload.Name = "saveOnlyConfigurationToolStripMenuItemUpload";
            this.saveOnlyConfigurationToolStripMenuItemUpload.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.saveOnlyConfigurationToolStripMenuItemUpload.Size = new System.Drawing.Size(271, 22);
            this.saveOnlyConfigurationToolStripMenuItemUpload.Text = "Save only configuration";
            this.saveOnlyConfigurationToolStripMenuItemUpload.Click += new System.EventHandler(this.saveOnlyConfigurationToolStripMenuItem_Click);
            // 
            // saveOnlyMovementToolStripMenuItemUpload
            // 
            this.saveOnlyMovementToolStripMenuItemUpload.Name = "saveOnlyMovementToolStripMenuItemUpload";
            this.saveOnlyMovementToolStripMenuItemUpload.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.saveOnlyMovementToolStripMenuItemUpload.Size = new System.Drawing.Size(271, 22);
            this.saveOnlyMovementToolStripMenuItemUpload.Text = "Save only movement";
            this.saveOnlyMovementToolStripMenuItemUpload.Click += new System.EventHandler(this.saveOnlyMovementToolStripMenuItem_Click);
            // 
            // saveOnlyInstallNotesToolStripMenuItem
            // 
            this.saveOnlyInstallNotesToolStripMenuItem.Name = "saveOnlyInstallNotesToolStripMenuItem";
            this.saveOnlyInstallNotesToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.saveOnlyInstallNotesToolStripMenuItem.Text = "Save only install notes";
            this.saveOnlyInstallNotesToolStripMenuItem.Click += new System.EventHandler(this.saveOnlyInstallNotesToolStripMenuItem_Click);
            // 
            // saveOnlyInputConfigurationToolStripMenuItem
            // 
            this.saveOnlyInputConfigurationToolStripMenuItem.Name = "saveOnlyInputConfigurationToolStripMenuItem";
            this.saveOnlyInputConfigurationToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.saveOnlyInputConfigurationToolStripMenuItem.Text = "Save only input configuration";
            this.saveOnlyInputConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveOnlyInputConfigurationToolStripMenuItem_Click);
            // 
            // saveOnlyOutputConfigurationToolStripMenuItem
            // 
            this.saveOnlyOutputConfigurationToolStripMenuItem.Name = "saveOnlyOutputConfigurationToolStripMenuItem";
            this.saveOnlyOutputConfigurationToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.saveOnlyOutputConfigurationToolStripMenuItem.Text = "Save only output configuration";
            this.saveOnlyOutputConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveOnlyOutputConfigurationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Image = global::Sydeza.SmcView.Properties.Resources.AlarmClock;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem7.Text = "Change SMC Clock";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(214, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retrieveConfigurationSettingsToolStripMenuItem,
            this.retrieveInstallNotesToolStripMenuItem});
            this.toolStripMenuItem6.Image = global::Sydeza.SmcView.Properties.Resources.Retrieve_32x32;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem6.Text = "Retrieve settings from SMC";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // retrieveConfigurationSettingsToolStripMenuItem
            // 
            this.retrieveConfigurationSettingsToolStripMenuItem.Name = "retrieveConfigurationSettingsToolStripMenuItem";
            this.retrieveConfigurationSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.R)));
            this.retrieveConfigurationSettingsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.retrieveConfigurationSettingsToolStripMenuItem.Text = "Retrieve only configuration";
            this.retrieveConfigurationSettingsToolStripMenuItem.Click += new System.EventHandler(this.retrieveConfigurationSettingsToolStripMenuItem_Click);
            // 
            // retrieveInstallNotesToolStripMenuItem
            // 
            this.retrieveInstallNotesToolStripMenuItem.Name = "retrieveInstallNotesToolStripMenuItem";
            this.retrieveInstallNotesToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.retrieveInstallNotesToolStripMenuItem.Text = "Retrieve only install notes";
            this.retrieveInstallNotesToolStripMenuItem.Click += new System.EventHandler(this.retrieveInstallNotesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem3.Text = "Retrieve faults from SMC";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // toolStripMenuItemApplyTemplates
            // 
            this.toolStripMenuItemApplyTemplates.Name = "toolStripMenuItemApplyTemplates";
            this.toolStripMenuItemApplyTemplates.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItemApplyTemplates.Text = "Apply Template";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(214, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem1.Text = "Comms setup";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 22);
            this.toolStripMenuItem2.Text = "Comms monitor";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(214, 6);
            // 
            // statusRateToolStripMenuItem
            // 
            this.statusRateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fastToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.slowToolStripMenuItem});
            this.statusRateToolStripMenuItem.Name = "statusRateToolStripMenuItem";
            this.statusRateToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.statusRateToolStripMenuItem.Text = "Status Rate";
            // 
            // fastToolStripMenuItem
            // 
            this.fastToolStripMenuItem.Name = "fastToolStripMenuItem";
            this.fastToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.fastToolStripMenuItem.Text = "Fast";
            this.fastToolStripMenuItem.Click += new System.EventHandler(this.fastToolStripMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
            // 
            // slowToolStripMenuItem
            // 
            this.slowToolStripMenuItem.Name = "slowToolStripMenuItem";
            this.slowToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.slowToolStripMenuItem.Text = "Slow";
            this.slowToolStripMenuItem.Click += new System.EventHandler(this.slowToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem14,
            this.toolStripMenuItemMot,
            this.toolStripSeparator13,
            this.setupFileAssociationToolStripMenuItem,
            this.showErrorLogToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDiagram0,
            this.toolStripMenuItemDiagram1,
            this.sMCOverviewToolStripMenuItem});
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItem14.Text = "Diagrams";
            // 
            // toolStripMenuItemDiagram0
            // 
            this.toolStripMenuItemDiagram0.Name = "toolStripMenuItemDiagram0";
            this.toolStripMenuItemDiagram0.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemDiagram0.Text = "SMC Input Wiring";
            this.toolStripMenuItemDiagram0.Click += new System.EventHandler(this.toolStripMenuItemDiagram0_Click);
            // 
            // toolStripMenuItemDiagram1
            // 
            this.toolStripMenuItemDiagram1.Name = "toolStripMenuItemDiagram1";
            this.toolStripMenuItemDiagram1.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemDiagram1.Text = "SMC Power Wiring";
            this.toolStripMenuItemDiagram1.Click += new System.EventHandler(this.toolStripMenuItemDiagram1_Click);
            // 
            // sMCOverviewToolStripMenuItem
            // 
            this.sMCOverviewToolStripMenuItem.Name = "sMCOverviewToolStripMenuItem";
            this.sMCOverviewToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.sMCOverviewToolStripMenuItem.Text = "SMC Overview";
            this.sMCOverviewToolStripMenuItem.Click += new System.EventHandler(this.sMCOverviewToolStripMenuItem_Click);
            // 
            // toolStripMenuItemMot
            // 
            this.toolStripMenuItemMot.Name = "toolStripMenuItemMot";
            this.toolStripMenuItemMot.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItemMot.Text = "Firmware";
            this.toolStripMenuItemMot.Click += new System.EventHandler(this.toolStripMenuItemMot_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(151, 6);
            // 
            // setupFileAssociationToolStripMenuItem
            // 
            this.setupFileAssociationToolStripMenuItem.Name = "setupFileAssociationToolStripMenuItem";
            this.setupFileAssociationToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.setupFileAssociationToolStripMenuItem.Text = "Spawn";
            this.setupFileAssociationToolStripMenuItem.Click += new System.EventHandler(this.setupFileAssociationToolStripMenuItem_Click);
            // 
            // showErrorLogToolStripMenuItem
            // 
            this.showErrorLogToolStripMenuItem.Name = "showErrorLogToolStripMenuItem";
            this.showErrorLogToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.showErrorLogToolStripMenuItem.Text = "Show Error Log";
            this.showErrorLogToolStripMenuItem.Click += new System.EventHandler(this.showErrorLogToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControlView);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1007, 587);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1007, 618);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // tabControlView
            // 
            this.tabControlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlView.ContextMenuStrip = this.contextMenuStripFileTab;
            this.tabControlView.Location = new System.Drawing.Point(3, 3);
            this.tabControlView.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlView.Name = "tabControlView";
            this.tabControlView.SelectedIndex = 0;
            this.tabControlView.Size = new System.Drawing.Size(1004, 581);
            this.tabControlView.TabIndex = 0;
            this.tabControlView.SelectedIndexChanged += new System.EventHandler(this.tabControlView_SelectedIndexChanged);
            this.tabControlView.TabIndexChanged += new System.EventHandler(this.tabControlView_TabIndexChanged);
            this.tabControlView.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabControlView_ControlAdded);
            this.tabControlView.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlView_DragDrop);
            this.tabControlView.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabControlView_DragEnter);
            this.tabControlView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlView_MouseDown);
            // 
            // contextMenuStripFileTab
            // 
            this.contextMenuStripFileTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem12,
            this.toolStripMenuItem11,
            this.toolStripSeparator10,
            this.copyFromSMCToolStripMenuItem,
            this.updateSMCInstallNotesToolStripMenuItem,
            this.toolStripMenuItem10,
            this.toolStripSeparator14,
            this.FileTabMenuSave,
            this.FileTabMenuUpload,
            this.FileTabMenuClose,
            this.toolStripSeparator12,
            this.FileTabMenuCopyFilePath,
            this.FileTabMenuOpenFolder});
            this.contextMenuStripFileTab.Name = "contextMenuStripFileTab";
            this.contextMenuStripFileTab.Size = new System.Drawing.Size(206, 242);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Image = global::Sydeza.SmcView.Properties.Resources.Retrieve_32x32;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItem12.Text = "Retrieve from SMC";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Image = global::Sydeza.SmcView.Properties.Resources.refresh_16x16;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItem11.Text = "Reload";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(202, 6);
            // 
            // copyFromSMCToolStripMenuItem
            // 
            this.copyFromSMCToolStripMenuItem.Image = global::Sydeza.SmcView.Properties.Resources.copy3_32x32;
            this.copyFromSMCToolStripMenuItem.Name = "copyFromSMCToolStripMenuItem";
            this.copyFromSMCToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.copyFromSMCToolStripMenuItem.Text = "Copy settings";
            this.copyFromSMCToolStripMenuItem.Click += new System.EventHandler(this.copyFromSMCToolStripMenuItem_Click);
            // 
            // updateSMCInstallNotesToolStripMenuItem
            // 
            this.updateSMCInstallNotesToolStripMenuItem.Image = global::Sydeza.SmcView.Properties.Resources.copy3_32x32;
            this.updateSMCInstallNotesToolStripMenuItem.Name = "updateSMCInstallNotesToolStripMenuItem";
            this.updateSMCInstallNotesToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.updateSMCInstallNotesToolStripMenuItem.Text = "Copy install notes";
            this.updateSMCInstallNotesToolStripMenuItem.Click += new System.EventHandler(this.updateSMCInstallNotesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Image = global::Sydeza.SmcView.Properties.Resources.copy3_32x32;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItem10.Text = "Copy settings to new tab";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(202, 6);
            // 
            // FileTabMenuSave
            // 
            this.FileTabMenuSave.Image = global::Sydeza.SmcView.Properties.Resources.Save_32x32;
            this.FileTabMenuSave.Name = "FileTabMenuSave";
            this.FileTabMenuSave.Size = new System.Drawing.Size(205, 22);
            this.FileTabMenuSave.Text = "Save";
            this.FileTabMenuSave.Click += new System.EventHandler(this.FileTabMenuSave_Click);
            // 
            // FileTabMenuUpload
            // 
            this.FileTabMenuUpload.Image = global::Sydeza.SmcView.Properties.Resources.SaveToSMC_32x32;
            this.FileTabMenuUpload.Name = "FileTabMenuUpload";
            this.FileTabMenuUpload.Size = new System.Drawing.Size(205, 22);
            this.FileTabMenuUpload.Text = "Save to SMC";
            this.FileTabMenuUpload.Click += new System.EventHandler(this.FileTabMenuUpload_Click);
            // 
            // FileTabMenuClose
            // 
            this.FileTabMenuClose.Name = "FileTabMenuClose";
            this.FileTabMenuClose.Size = new System.Drawing.Size(205, 22);
            this.FileTabMenuClose.Text = "Close";
            this.FileTabMenuClose.Click += new System.EventHandler(this.FileTabMenuClose_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(202, 6);
            // 
            // FileTabMenuCopyFilePath
            // 
            this.FileTabMenuCopyFilePath.Name = "FileTabMenuCopyFilePath";
            this.FileTabMenuCopyFilePath.Size = new System.Drawing.Size(205, 22);
            this.FileTabMenuCopyFilePath.Text = "Copy File Path";
            this.FileTabMenuCopyFilePath.Click += new System.EventHandler(this.FileTabMenuCopyFilePath_Click);
            // 
            // FileTabMenuOpenFolder
            // 
            this.FileTabMenuOpenFolder.Name = "FileTabMenuOpenFolder";
            this.FileTabMenuOpenFolder.Size = new System.Drawing.Size(205, 22);
            this.FileTabMenuOpenFolder.Text = "Open Containing Folder";
            this.FileTabMenuOpenFolder.Click += new System.EventHandler(this.FileTabMenuOpenFolder_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripButton7,
            this.customToolStripButton8,
            this.customToolStripButton9});
            this.toolStrip2.Location = new System.Drawing.Point(191, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(127, 31);
            this.toolStrip2.TabIndex = 5;
            // 
            // customToolStripButton7
            // 
            this.customToolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton7.Image = global::Sydeza.SmcView.Properties.Resources.good;
            this.customToolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton7.Name = "customToolStripButton7";
            this.customToolStripButton7.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton7.Text = "customToolStripButton7";
            this.customToolStripButton7.ToolTipText = "Learn Safety Beams";
            this.customToolStripButton7.Click += new System.EventHandler(this.customToolStripButton7_Click);
            // 
            // customToolStripButton8
            // 
            this.customToolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton8.Image = global::Sydeza.SmcView.Properties.Resources.good;
            this.customToolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton8.Name = "customToolStripButton8";
            this.customToolStripButton8.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton8.Text = "customToolStripButton8";
            this.customToolStripButton8.ToolTipText = "Learn - Forget Open and Closed Position";
            this.customToolStripButton8.Click += new System.EventHandler(this.customToolStripButton8_Click);
            // 
            // customToolStripButton9
            // 
            this.customToolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton9.Image = global::Sydeza.SmcView.Properties.Resources.stop32;
            this.customToolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton9.Name = "customToolStripButton9";
            this.customToolStripButton9.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton9.Text = "customToolStripButton9";
            this.customToolStripButton9.ToolTipText = "Reboot SMC";
            this.customToolStripButton9.EventButtonDown += new System.EventHandler<System.EventArgs>(this.customToolStripButton9_EventButtonDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripButton1,
            this.customToolStripButton5,
            this.customToolStripButton2,
            this.toolStripSeparator7,
            this.customToolStripButton3,
            this.customToolStripButtonUpload,
            this.toolStripButtonUploadMovement});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(186, 31);
            this.toolStrip1.TabIndex = 0;
            // 
            // customToolStripButton1
            // 
            this.customToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton1.Image = global::Sydeza.SmcView.Properties.Resources.New_32x32;
            this.customToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton1.Name = "customToolStripButton1";
            this.customToolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton1.Text = "customToolStripButton1";
            this.customToolStripButton1.ToolTipText = "New Settings";
            this.customToolStripButton1.Click += new System.EventHandler(this.customToolStripButton1_Click);
            // 
            // customToolStripButton5
            // 
            this.customToolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton5.Image = global::Sydeza.SmcView.Properties.Resources.Retrieve_32x32;
            this.customToolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton5.Name = "customToolStripButton5";
            this.customToolStripButton5.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton5.Text = "customToolStripButton5";
            this.customToolStripButton5.ToolTipText = "Retrieve settings from SMC";
            this.customToolStripButton5.Click += new System.EventHandler(this.customToolStripButton5_Click);
            // 
            // customToolStripButton2
            // 
            this.customToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton2.Image = global::Sydeza.SmcView.Properties.Resources.Open_32x32;
            this.customToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton2.Name = "customToolStripButton2";
            this.customToolStripButton2.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton2.Text = "customToolStripButton2";
            this.customToolStripButton2.ToolTipText = "Open Existing Settings";
            this.customToolStripButton2.Click += new System.EventHandler(this.customToolStripButton2_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 31);
            // 
            // customToolStripButton3
            // 
            this.customToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButton3.Image = global::Sydeza.SmcView.Properties.Resources.Save_32x32;
            this.customToolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton3.Name = "customToolStripButton3";
            this.customToolStripButton3.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButton3.Text = "customToolStripButton3";
            this.customToolStripButton3.ToolTipText = "Save Settings";
            this.customToolStripButton3.Click += new System.EventHandler(this.customToolStripButton3_Click);
            // 
            // customToolStripButtonUpload
            // 
            this.customToolStripButtonUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customToolStripButtonUpload.Image = global::Sydeza.SmcView.Properties.Resources.SaveToSMC_32x32;
            this.customToolStripButtonUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButtonUpload.Name = "customToolStripButtonUpload";
            this.customToolStripButtonUpload.Size = new System.Drawing.Size(28, 28);
            this.customToolStripButtonUpload.ToolTipText = "Save settings to SMC";
            this.customToolStripButtonUpload.Click += new System.EventHandler(this.customToolStripButton6_Click);
            // 
            // toolStripButtonUploadMovement
            // 
            this.toolStripButtonUploadMovement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUploadMovement.Image = global::Sydeza.SmcView.Properties.Resources.VinyleSZ_32;
            this.toolStripButtonUploadMovement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUploadMovement.Name = "toolStripButtonUploadMovement";
            this.toolStripButtonUploadMovement.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonUploadMovement.Text = "Save movement settings";
            this.toolStripButtonUploadMovement.Click += new System.EventHandler(this.toolStripButtonSaveMovement_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButtonConnect,
            this.toolStripStatusLabelConfig,
            this.toolStripProgressBarPkt,
            this.toolStripStatusLabelPkt,
            this.toolStripSplitButtonPkt,
            this.toolStripStatusLabelPackets});
            this.statusStrip1.Location = new System.Drawing.Point(0, 645);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1007, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStripView";
            // 
            // toolStripSplitButtonConnect
            // 
            this.toolStripSplitButtonConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonConnect.Image = global::Sydeza.SmcView.Properties.Resources.disconnected;
            this.toolStripSplitButtonConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonConnect.Name = "toolStripSplitButtonConnect";
            this.toolStripSplitButtonConnect.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButtonConnect.Text = "Connect";
            this.toolStripSplitButtonConnect.ToolTipText = "Open Comms Setup";
            this.toolStripSplitButtonConnect.ButtonClick += new System.EventHandler(this.toolStripSplitButtonConnect_ButtonClick);
            // 
            // toolStripStatusLabelConfig
            // 
            this.toolStripStatusLabelConfig.Name = "toolStripStatusLabelConfig";
            this.toolStripStatusLabelConfig.Size = new System.Drawing.Size(80, 17);
            this.toolStripStatusLabelConfig.Text = "Unconfigured";
            this.toolStripStatusLabelConfig.ToolTipText = "Comms status";
            // 
            // toolStripProgressBarPkt
            // 
            this.toolStripProgressBarPkt.Name = "toolStripProgressBarPkt";
            this.toolStripProgressBarPkt.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBarPkt.ToolTipText = "Transfer progress";
            this.toolStripProgressBarPkt.Visible = false;
            // 
            // toolStripStatusLabelPkt
            // 
            this.toolStripStatusLabelPkt.Name = "toolStripStatusLabelPkt";
            this.toolStripStatusLabelPkt.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelPkt.ToolTipText = "Transfer status";
            // 
            // toolStripSplitButtonPkt
            // 
            this.toolStripSplitButtonPkt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonPkt.Image = global::Sydeza.SmcView.Properties.Resources.stop32;
            this.toolStripSplitButtonPkt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonPkt.Name = "toolStripSplitButtonPkt";
            this.toolStripSplitButtonPkt.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButtonPkt.Text = "toolStripSplitButton1";
            this.toolStripSplitButtonPkt.ToolTipText = "Open Transfer Dialog";
            this.toolStripSplitButtonPkt.Visible = false;
            this.toolStripSplitButtonPkt.ButtonClick += new System.EventHandler(this.toolStripSplitButtonPkt_ButtonClick);
            // 
            // toolStripStatusLabelPackets
            // 
            this.toolStripStatusLabelPackets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabelPackets.Name = "toolStripStatusLabelPackets";
            this.toolStripStatusLabelPackets.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelPackets.ToolTipText = "Blinking is good";
            // 
            // MainView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 667);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMCView";
            this.Load += new System.EventHandler(this.MainView_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MainView_DragOver);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainView_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainView_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.contextMenuStripFileTab.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton1;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton2;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonConnect;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConfig;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControlView;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem htmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUpload;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarPkt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPkt;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonPkt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFileTab;
        private System.Windows.Forms.ToolStripMenuItem FileTabMenuUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem copyFromSMCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateSMCInstallNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem FileTabMenuSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem FileTabMenuClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem FileTabMenuCopyFilePath;
        private System.Windows.Forms.ToolStripMenuItem FileTabMenuOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelPackets;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton5;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButtonUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton7;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton8;
        private System.Windows.Forms.ToolStripMenuItem saveOnlyConfigurationToolStripMenuItemUpload;
        private System.Windows.Forms.ToolStripMenuItem retrieveInstallNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retrieveConfigurationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private Sydeza.CommonUtils.WinForms.CustomToolStripButton customToolStripButton9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDiagram0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDiagram1;
        private System.Windows.Forms.ToolStripMenuItem setupFileAssociationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusRateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showErrorLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sMCOverviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveOnlyMovementToolStripMenuItemUpload;
        private System.Windows.Forms.ToolStripButton toolStripButtonUploadMovement;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeone;
        private System.Windows.Forms.ToolStripMenuItem serviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRecent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem openSearchToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNotes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemComapre;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemData;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApplyTemplates;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMot;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem saveOnlyInstallNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveOnlyInputConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveOnlyOutputConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withMovementSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withInputConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withOutputConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withInstallNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withConfigurationToolStripMenuItem;


    }
}
