using System.CodeDom.Compiler;
using Sydeza.SelvoVel;
namespace Sydeza.SelvoVel{
	/// <summary>
	/// Implicit values from zero, so Packet is the default reason.
	/// </summary>
	public enum UpdateReason { Packet, StatusPacket, Gui, Loaded,saved,AutoLoad,ResetToDefaults }
	public enum SaveReason { uploaded, downloaded, closed, userSave }
	public enum ShowFilter { AllData, Descriptions, Errors, Header }
	public enum SnapshotReason { closed, user, upload, download }
	public enum InputState { disconnected, connected, active }
}
