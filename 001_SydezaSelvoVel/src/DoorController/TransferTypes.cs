using System;
namespace Sydeza.SelvoVel.DoorController
{
	/// <summary>
	/// None is first, so it is the default value of an unset TransferType.
	/// </summary>
	public enum TransferType { None, RequestAll, RequestFaults, RequestInstallNotes, RequestConfig, SendAll,SendInstallNotes,SendConfig,SendInputConfig,SendOutputConfig };
	public enum TransferProgress { Begin, Progress, Failed, Canceled, Success };

	public enum PacketSentStatus { Success, Failure, Retry };

	public enum ActionButton { Up, Down };
}
