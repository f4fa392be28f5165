namespace Sydeza.SelvoVel
{
	/// <summary>
	/// Mainly used to indicate panels required by the gui
	/// </summary>
	public enum SettingsViews {InstallNotes, HoldEntry, HoldExit, HoldAux, LockMode1, LockMode2,LockMode3, Movement2,MovementSettings,
		/// <summary>
		/// Values are implicit from zero in declaration order, so inserting a view renumbers all
		/// the views after it.
		/// </summary>
		MovementGraphView, Inputs, Faults, Status, OverView,Debug, OutputsAdvanced, CustomDisplayOption,CustomOutputFunction,InstallNotesOnly,
		ContDataView, ActionSettings, AccessModes, LearnSettings,NodeNewStatus,Movement3Control,Frankenstein,Movement3Profile,Movement2Secondary,
		/// <summary>
		/// The view a newly opened settings tab is set to. It shows the install page.
		/// </summary>
		Main,
		/// <summary>
		/// The names the settings view uses for the views above, with the same values.
		/// </summary>
		SMCView_Install = InstallNotes, SMCView_HoldEntry = HoldEntry, SMCView_HoldExit = HoldExit, SMCView_HoldAux = HoldAux,
		SMCView_LockMode1 = LockMode1, SMCView_LockMode2 = LockMode2, SMCView_LockMode3 = LockMode3,
		SMCView_MovementSettingsPrimary = Movement2, SMCView_MovementSettings = MovementSettings, SMC_MovementView = MovementGraphView,
		SMCView_Inputs = Inputs, SMC_Faults = Faults, SMCView_newStatus = Status, SMCView_StatusFaults = OverView, SMCView_Debug = Debug,
		SMCView_Outputs = OutputsAdvanced, SMCView_CustomOutputsDisplay = CustomDisplayOption, SMCView_CustomOutputsFunction = CustomOutputFunction,
		SMCView_InstallNotesOnly = InstallNotesOnly, SMCView_ContData = ContDataView, SMCView_Action = ActionSettings, SMCView_Access = AccessModes,
		SMCView_LearnSettings = LearnSettings, SMCView_NewStatus = NodeNewStatus, SMCView_MovementSettingsThreeControl = Movement3Control,
		SmcView_Frankenstein = Frankenstein, SMCView_MovementSettingsThreeProfile = Movement3Profile, SMCView_MovementSettingsSecondary = Movement2Secondary };
}
