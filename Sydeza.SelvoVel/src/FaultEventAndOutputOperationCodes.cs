/*
 * Fault-change event codes, and output logic operations where None is 0xff, apart from 0 to 4.
 */
namespace Sydeza.SelvoVel
{
	public enum FaultEventCode { none = 0, faultChanged = 1, faultDownloaded = 2, faultsLoaded = 3, faultsSaved = 4, faultCountChanged = 5 };
}
namespace Sydeza.SelvoVel.SMCCodes
{
	public enum Code10OutputOperation : int { AND = 0, OR = 1, NAND = 2, NOR = 3, XOR = 4, None = 0xff };
}
