/*
 * Tracks one modeless window per kind of child view and opens each on request. Every Show method
 * follows the same cycle: if the window's flag is clear, it builds the window from the main
 * window's current controller, communicator or settings, shows it, sets the flag and hooks
 * Disposed. If the flag is set, it brings the existing window forward instead. Each Disposed
 * handler clears its flag, so the next Show call builds a new instance. The special configuration
 * window also needs an allowed service name. Notes-view selection changes are forwarded only while
 * that window is open.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SmcView;

namespace Sydeza.SmcView.ChildViews
{
  public class ShowChildForms
  {
    #region needed devices
    /// <summary>
    /// Every dependency comes from here; the properties below read it on each access, so a new
    /// window gets whatever controller, communicator or settings the main window holds at the
    /// moment it is created.
    /// </summary>
    IMainCont mainCont;

    private DoorControl doorCont
    {
      get { return mainCont.Controller; }
    }
    private ICommunicate asp
    {
      get
      {
        return mainCont.Communicator;
      }
    }
    private ISmcViewSettings progSettings
    {
      get { return mainCont.ProgramSettings; }
    }
    #endregion

    #region open windows
    /// <summary>
    /// Each window field pairs with a bool flag below; the field only refers to a live window while
    /// its flag is true.
    /// </summary>
    private InterSMCControlView iscView;
    private CommunicationWatcher formComms;
    private FormActions formActions;
    private FormAbout aboutFormAbout;
    private SMCViewOptionsTab theFormOptions;
    private ChangeOneValueView aformTestOne;
    private FormSpecialConfig formSpecialConfig;
    private ErrorLogView formErrorLogView;
    private FormSetupRTC formSetupRTC;
    private CompareView formCompareView;
    private FormCont aformCont;
    private SimpleService simpleService;
    private NotesView notesView;

    private bool iscViewOpen = false;
    private bool formcommsOpen = false;
    private bool formActionsOpen = false;
    private bool aboutFormAboutOpen = false;
    private bool theFormOptionsIsOpen = false;
    private bool aformTestOneOpen = false;
    private bool formSpecialConfigOpen = false;
    /// <summary>
    /// Only these two service names may open the special configuration window; List.Contains
    /// compares them exactly, including case.
    /// </summary>
    private List<String> validNames = new List<String>(){ "jmarlow" , "Quentin" };
    private bool formErrorLogViewOpen = false;
    private bool formSetupRTCOpen = false;
    private bool formCompareViewOpen = false;
    private bool theFormContOpen = false;
    private bool isSimpleServiceOpen = false;
    private bool isNotesViewOpen = false;
    #endregion

    #region con and des
    public ShowChildForms(IMainCont mainCont)
    {
      this.mainCont = mainCont;
    }
    #endregion

    #region method to show orbiter form

  /// <summary>
  /// The first call creates, shows and tracks the window; while it still exists, later calls only
  /// raise it instead of opening a second copy.
  /// </summary>
  public void ShowiscView()
  {
    if (!iscViewOpen)
    {
      iscView = new InterSMCControlView(doorCont);
      iscView.Show();
      iscViewOpen = true;
      // Clearing the flag on Disposed matters because a closed modeless form is disposed and
      // cannot be shown again; the next call then builds a fresh instance.
      iscView.Disposed += iscView_Disposed;
    }
    else
    {
      iscView.BringToFront();
    }
  }

  void iscView_Disposed(object sender, EventArgs e)
  {
    iscViewOpen = false;
  }
  #endregion

  #region method to show comms form
  public void ShowFormComms()
  {
    if (!formcommsOpen)
    {
      formComms = new CommunicationWatcher(asp);
      formComms.Show();
      formcommsOpen = true;
      formComms.Disposed += formcomms_Disposed;
    }
    else
    {
      formComms.BringToFront();
    }
  }

    void formcomms_Disposed(object sender, EventArgs e)
  {
    formcommsOpen = false;
  }
    #endregion
  
  #region method to show actions
    private void actionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowFormActions();
    }
    public void ShowFormActions()
    {
      if (!formActionsOpen)
      {
        formActions = new FormActions(doorCont);
        formActions.Show();
        formActionsOpen = true;
        formActions.Disposed += formActions_Disposed;
      }
      else
      {
        formActions.BringToFront();
      }
    }

    void formActions_Disposed(object sender, EventArgs e)
    {
      formActionsOpen = false;
    }
    #endregion

  #region method to show about form

    public void ShowFormAbout()
  {
    if (!aboutFormAboutOpen)
    {
      aboutFormAbout = new FormAbout();
      aboutFormAbout.Show();
      aboutFormAboutOpen = true;
      aboutFormAbout.Disposed += formAbout_Disposed;
    }
    else
    {
      aboutFormAbout.BringToFront();
    }
  }

    void formAbout_Disposed(object sender, EventArgs e)
  {
    aboutFormAboutOpen = false;
  }
    #endregion

  #region method to open options form

    public void ShowProgramSettings()
    {
      if (!theFormOptionsIsOpen)
      {
        // The options window edits the shared settings object that the other Show methods read
        // from.
        theFormOptions = new SMCViewOptionsTab(progSettings);
        theFormOptions.Show();
        theFormOptionsIsOpen = true;
        theFormOptions.Disposed += formOptions_Disposed;
      }
      else
      {
        theFormOptions.BringToFront();
      }
    }

    void formOptions_Disposed(object sender, EventArgs e)
    {
      theFormOptionsIsOpen = false;
      // Reloads the shared settings each time the options window goes away, so later calls such as
      // ShowFormSpecialConfig and ShowFormCont read the stored values.
      progSettings.Load();
    }
    #endregion
  
  #region method to test each value

    public void ShowFormTestOne()
    {
      if (!aformTestOneOpen)
      {
        aformTestOne = new ChangeOneValueView(doorCont);
        aformTestOne.Show();
        aformTestOneOpen = true;
        aformTestOne.Disposed += aformTestOne_Disposed;
      }
      else
      {
        aformTestOne.BringToFront();
      }
    }

    void aformTestOne_Disposed(object sender, EventArgs e)
    {
      aformTestOneOpen = false;
    }

    #endregion

  #region method to configure special functions

    private void setUniqueIDToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowFormSpecialConfig();
    }

    public void ShowFormSpecialConfig()
    {
      // Returns without any feedback when the current ServiceName is not allowed; the name is
      // checked on every call, so a change made through the options window applies on the next
      // attempt.
      if( !validNames.Contains( progSettings.ServiceName ) ) return;
      if (!formSpecialConfigOpen)
      {
        formSpecialConfig = new FormSpecialConfig(doorCont);
        formSpecialConfig.Show();
        formSpecialConfigOpen = true;
        formSpecialConfig.Disposed += formSpecialConfigOpen_Disposed;
      }
      else
      {
        formSpecialConfig.BringToFront();
      }
    }

    void formSpecialConfigOpen_Disposed(object sender, EventArgs e)
    {
      formSpecialConfigOpen = false;
    }

    #endregion


    internal void ShowErrorLog()
    {
      if (!formErrorLogViewOpen)
      {
        formErrorLogView = new ErrorLogView();
        formErrorLogView.Show();
        formErrorLogViewOpen = true;
        formErrorLogView.Disposed += formErrorLogView_Disposed;
      }
      else
      {
        formErrorLogView.BringToFront();
      }
    }

    void formErrorLogView_Disposed(object sender, EventArgs e)
    {
      formErrorLogViewOpen = false;
    }

    public void ShowFormSetupRTC()
    {
      if (!formSetupRTCOpen)
      {
        formSetupRTC = new FormSetupRTC(doorCont);
        formSetupRTC.Show();
        formSetupRTCOpen = true;
        formSetupRTC.Disposed += formSetupRTC_Disposed;
      }
      else
      {
        formSetupRTC.BringToFront();
      }
    }

    void formSetupRTC_Disposed(object sender, EventArgs e)
    {
      formSetupRTCOpen = false;
    }

    private void changeSMCClockToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      ShowFormSetupRTC();
    }

    public void ShowFormCompareView()
    {
      if (!formCompareViewOpen)
      {
        // Copies the currently open settings into a new list, so settings opened or closed later
        // do not change the set this compare window was built with; the items themselves are
        // shared references.
        List<ISMCSettings> asmcs = new List<ISMCSettings>( mainCont.OpenSettings );
        formCompareView = new CompareView(asmcs);
        formCompareView.Show();
        formCompareViewOpen = true;
        formCompareView.Disposed += formFormCompareView_Disposed;
      }
      else
      {
        formCompareView.BringToFront();
      }
    }

    void formFormCompareView_Disposed(object sender, EventArgs e)
    {
      formCompareViewOpen = false;
    }

    public void ShowFormCont()
    {
      if (!theFormContOpen)
      {
        // The exports folder is read once, here, so this window keeps the folder that was
        // configured when it opened.
        aformCont = new FormCont(doorCont,asp,progSettings.ExportsFolder);
        aformCont.Show();
        theFormContOpen = true;
        aformCont.Disposed += TheFormCont_Disposed;
      }
      else
      {
        aformCont.BringToFront();
      }
    }

    void TheFormCont_Disposed(object sender, EventArgs e)
    {
      theFormContOpen = false;
    }

    public void ShowCommsSetup()
    {
      // The communicator shows its own configuration GUI; this class does not track whether it is
      // open.
      asp.ShowConfigureGui();
    }

    public void ShowSimpleService()
    {
      if (isSimpleServiceOpen)
      {
        // Unlike the windows above, an existing instance is raised with Activate, which also gives
        // it focus.
        simpleService.Activate();
      }
      else
      {
        simpleService = new SimpleService(doorCont);
        simpleService.Show();
        isSimpleServiceOpen = true;
        simpleService.Disposed += simpleService_Disposed;
      }
    }

    void simpleService_Disposed(object sender, EventArgs e)
    {
      isSimpleServiceOpen = false;
    }

    public void ShowNotesView()
    {
      if (isNotesViewOpen)
      {
        notesView.Activate();
      }
      else
      {
        notesView = new NotesView();
        notesView.Show();
        isNotesViewOpen = true;
        // A new notes window starts on the unique ID of the controller's current settings; later
        // changes reach it through LookingAt.
        notesView.LookingAt(doorCont.SmcSettings.uid);
        notesView.Disposed += notesView_Disposed;
      }
    }

    void notesView_Disposed(object sender, EventArgs e)
    {
      isNotesViewOpen = false;
    }

    /// <summary>
    /// Forwards a new unique ID to the notes window only while it is open; while it is closed the
    /// call is ignored, and the next ShowNotesView reads the ID from the controller instead.
    /// </summary>
    internal void LookingAt(SelvoVel.SMCCodes.SMCUniqueID sMCUniqueID)
    {
      if (isNotesViewOpen)
      {
        notesView.LookingAt(sMCUniqueID);
      }
    }
  }




}
