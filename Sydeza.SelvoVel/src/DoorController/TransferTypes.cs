using System;
namespace Sydeza.SelvoVel.DoorController
{
	/// <summary>
	/// None is first, so it is the default value of an unset TransferType.
	/// </summary>
	public enum TransferType { None, RequestAll, RequestFaults, RequestInstallNotes, RequestConfig, SendAll,SendInstallNotes,SendConfig,SendInputConfig,SendOutputConfig,
		// The names the app uses for the transfers above, with the same values.
		All = RequestAll, DoorAndControl = RequestAll, Faults = RequestFaults, OnlyInstallInformation = RequestInstallNotes, DoorInformationOnly = RequestConfig,
		Defaults = SendAll, UploadSMCSettings1toSMCFromXml = SendAll, InstallInformation = SendInstallNotes, Configuration = SendConfig, Inputs = SendInputConfig, Outputs = SendOutputConfig };
	/// <summary>
	/// The library never raises Idle.
	/// </summary>
	public enum TransferProgress { Begin, Progress, Failed, Canceled, Success, Idle,
		Initializing = Begin, Transferring = Progress, Communicating = Progress, Error = Failed, Complete = Success };

	/// <summary>
	/// The library never raises Canceled.
	/// </summary>
	public enum PacketSentStatus { Success, Failure, Retry, Canceled, Successful = Success, Error = Failure };

	public enum ActionButton { Up, Down };
}
