using System.CodeDom.Compiler;
using Sydeza.SelvoVel;
namespace Sydeza.SelvoVel{
	/// <summary>
	/// Implicit values from zero, so Packet is the default reason.
	/// Gui is an edit made on the PC: only it raises an event for each key. Uid and Data are never
	/// raised by the library.
	/// </summary>
	public enum UpdateReason { Packet, StatusPacket, Gui, Loaded,saved,AutoLoad,ResetToDefaults, Uid, Data,
		Update = Packet, Connected = StatusPacket, UserInput = Gui, UserEdit = Gui, FormEdit = Gui, PCUpdate = Gui,
		CopiedFrom = Loaded, Template = Loaded, MetaDataKeys = Loaded, MasterViewed = ResetToDefaults }
	public enum SaveReason { uploaded, downloaded, closed, userSave }
	public enum ShowFilter { AllData, Descriptions, Errors, Header }
	public enum SnapshotReason { closed, user, upload, download }
	public enum InputState { disconnected, connected, active, Off = disconnected, FwdLmt = connected, RevLmt = active }
}
