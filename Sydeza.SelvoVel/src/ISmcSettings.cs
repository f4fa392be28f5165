/*
 * Contract for one controller's settings: a store of IMetadata values by string key, plus typed
 * accessors for inputs, outputs, flags, install notes and fault records, along with file details
 * and change events. Every setter takes an UpdateReason, so implementations can tell packet, load
 * and user changes apart.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
namespace Sydeza.SelvoVel
{
	public interface ISMCSettings
	{
		bool UploadedToSmc { get; set; }
		int UploadedBy { get; set; }
		void ResetToDefaults();
		/// <summary>
		/// Raw reads go by key. getBytes also takes a TypeCode, while getByte, getValue and
		/// getDecimal each return a single value for the key.
		/// </summary>
		byte[] getBytes(string key, TypeCode tc);
		byte getByte(string key);
		IMetadata getValue(string key);
	    decimal getDecimal(string key);
		void setValue(string key, IMetadata val, UpdateReason reason);
		void setDecimal(string key, decimal val, UpdateReason reason);
		/// <summary>
		/// DataKeys lists the keys held, and DataContainsKey checks a single key before it is read.
		/// </summary>
		ICollection<string> DataKeys();
		bool DataContainsKey(string key);
		void UpdateConnectedTime();
		SmcVersion Version { get; }
		/// <summary>
		/// The two bulk updates take a whole dictionary or another settings object and return a
		/// bool. The install-notes and configuration variants copy only part of another instance.
		/// </summary>
		bool UpdateWithDictionary(Dictionary<string, IMetadata> inDict, UpdateReason reason);
		bool UpdateWithISMCSettings(ISMCSettings settings, UpdateReason reason);
		void UpdateInstallNotes(ISMCSettings settings, UpdateReason updateReason);
		void UpdateConfigurationWithSettings(ISMCSettings sel, UpdateReason updateReason);
		void SetCustomOutputCodeConfig(int cde, CustomOutputCodeConfig cfg, UpdateReason reason);
		void SetInputConfig(CodeInput inp, InputConfig inpCfg, UpdateReason reason);
		void setOutputConfig(CodeOutput opt, OutputConfig outCfg, UpdateReason reason);
		void SetCustomFlashConfig(int num, CustomDisplayOptionConfig cfg, UpdateReason reason);
		void SetGlobalConfigurationFlag(Flag323GlobalConfiguration x, bool val, UpdateReason reason);
		/// <summary>
		/// Lock-mode flags take an extra integer that picks which lock mode, while the global and
		/// status flags have none.
		/// </summary>
		void SetLockModeFlag(int c, Flag322LockModeConfiguration x, bool val, UpdateReason reason);
		void SetStatusFlag(Flag324SMCStatus chg, bool val, UpdateReason reason);
		void SetInstallInformation(string key, string val, UpdateReason reason);
		bool Xaxis { get; set; }
		InputState GetInputState(Flag1InputStatus inp);
		string GetInstallInformation(string key);
		InputConfig GetInputConfig(CodeInput inp);
		OutputConfig getOutputConfig(CodeOutput opt);
		CustomOutputCodeConfig GetCustomOutputCodeConfig(int cde);
		CustomDisplayOptionConfig GetCustomFlashConfig(int num);
		bool GetGlobalConfigurationFlag(Flag323GlobalConfiguration x);
		bool GetLockModeFlag(int n, Flag322LockModeConfiguration x);
		bool GetStatusFlag(Flag324SMCStatus x);
		bool GetDipSwitch(Flag11DipSwitch x);
		PSUStatus GetPSUStatus();
		IEnumerable<SMCFaultRecordN> FaultRecords { get; }
		/// <summary>
		/// Fault records are read by unsigned index and counted by FaultCount. isFaultNull tests
		/// one index, and ResetFaults clears the set.
		/// </summary>
		SMCFaultRecordN GetFaultAt(uint ind);
		uint FaultCount { get; }
		void ResetFaults();
		bool isFaultNull(uint x);
		string SuggestedFilename { get; }
		string SuggestedBackupFileName { get; }
		bool isSaved { get; set; }
		SMCUniqueID uid { get; }
		string Description { get; }
		string FileLocation { get; set; }
		DateTime FileModified { get; set; }
		int SettingsID { get; }
		int eventDebug { get; }
		/// <summary>
		/// Each On method sits on the same line as the event it pairs with.
		/// </summary>
		void OnAwesomeChanged(AwesomeEventArgs e); event EventHandler<AwesomeEventArgs> EventAwesomeData;
		void OnTaskDataReceived(TaskDataEventArgs e); event EventHandler<TaskDataEventArgs> TaskDataRecieved;
		event EventHandler<SettingsChangedEventArgs> EventSMCSettingsChanged;
		event EventHandler<FaultEventArgs> EventFaultsChanged;
		List<MotionPoint> MotionData { get; set; }
		List<Cdt> ContTwoData { get; set; }
		void AddContDataTwo(List<Cdt> list); event EventHandler<ContTwoEventArgs> ContTwoReceived; // Called when anything has been added
		void SetupPacketCounterCopy();
		List<InputEvent> InputEvents { get; set; }
		event EventHandler<InputEventArgs> InputEventOccured;
		void ClearInstallNotes();
		string SerialNumber { get; }
		DateTime LastConnected { get; }
		void PrimaryToSecondary();
		void SecondaryToPrimary();


	}
}
