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
		ContDataView, ActionSettings, AccessModes, LearnSettings,NodeNewStatus,Movement3Control,Frankenstein,Movement3Profile,Movement2Secondary };
}
