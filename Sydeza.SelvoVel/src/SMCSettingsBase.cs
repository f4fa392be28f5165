/*
 * Keeps one device's settings and live status in a dictionary that maps key names to typed
 * metadata values. The constructor seeds the dictionary with defaults, and events tell listeners
 * when settings, faults, input states or streamed samples change. Values are stored through
 * setValue, which clears the saved flag outside default loading and, for Gui updates, marks the
 * settings as not uploaded and raises a change event for that key. Many readers unbox with exact
 * casts, so they rely on the value types chosen in LoadDefaults. Packet dictionaries also add to
 * the motion history, track the fault count and turn input-bit edges into InputEvents.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Globalization;
using CommonUtils;
using System.Text.RegularExpressions;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.PacketInformation;
#endregion
namespace Sydeza.SelvoVel {
    /// <summary>
    /// Abstract base for settings objects. All state lives in SMCData and a few lists, and the
    /// getters read it back with casts that match the Metadata types written in LoadDefaults.
    /// Storing a key with another type makes those casts throw InvalidCastException.
    /// </summary>
    public abstract class SMCSettingsBase : ISMCSettings  {

        /// <summary>
        /// Backing list for ContTwoData. LoadDefaults assigns it, and the constructor calls
        /// LoadDefaults, so it is non-null after construction unless a caller sets it to null.
        /// </summary>
        List<Cdt> _ContTwoData;

        public bool Xaxis { get;  set; }

        /// <summary>
        /// Counts the delegates subscribed to EventSMCSettingsChanged by reading the invocation
        /// list. It returns 0 when there are none.
        /// </summary>
        public int eventDebug {
            get {
                int count = 0;
                if (EventSMCSettingsChanged != null)
                    count = EventSMCSettingsChanged.GetInvocationList().Length;
                return count;
            }
        }
        /// <summary>
        /// Unboxes the stored DateTime. This stays DateTime.MinValue from the defaults until
        /// UpdateConnectedTime runs, and a missing key makes getValue return null, so .Data throws.
        /// </summary>
        public DateTime LastConnected {
            get {
                return (DateTime)getValue("LastConnectedDateTime").Data;
            }
        }

        /// <summary>
        /// The constructor sets this true. setValue clears it on each Gui-reason write, and nothing
        /// in this class sets it true again.
        /// </summary>
        public bool UploadedToSmc { get; set; }

        #region EVENTS
            /// <summary>
            /// Raised by AddContDataTwo after each batch of samples, carrying the whole incoming
            /// list.
            /// </summary>
            public event EventHandler<ContTwoEventArgs> ContTwoReceived;

            //event raised when a task is recieved
            public event EventHandler<TaskDataEventArgs> TaskDataRecieved;
            
            //event raised when settings changed
            public event EventHandler<SettingsChangedEventArgs> EventSMCSettingsChanged;
            
            //event raised when faults changed
            public event EventHandler<FaultEventArgs> EventFaultsChanged;

            //event raised when awesome data arrives
            public event EventHandler<AwesomeEventArgs> EventAwesomeData;
            /// <summary>
            /// The handler is copied to a local first, so an unsubscribe between the null check and
            /// the call cannot lead to invoking null. The other On* raisers here use the same
            /// pattern.
            /// </summary>
            public virtual void OnAwesomeChanged(AwesomeEventArgs e) {
                EventHandler<AwesomeEventArgs> handler = EventAwesomeData;
                if (handler != null) {
                    handler(this, e);
                }
            }


            /// <summary>
            /// Wraps the raw batch in event args and passes it to the overridable raiser.
            /// </summary>
            private void OnEventContTwoReceived(List<Cdt> contData) {
                OnEventContTwoReceived(new ContTwoEventArgs(contData));
            }
            /// <summary>
            /// Protected and virtual so a derived class can intercept or extend the notification.
            /// </summary>
            protected virtual void OnEventContTwoReceived(ContTwoEventArgs e) {
                EventHandler<ContTwoEventArgs> handler = ContTwoReceived;
                if (handler != null)
                {
                    handler(this, e);    
                }
                
            }

            //raises the task data received event
            public virtual void OnTaskDataReceived(TaskDataEventArgs e) {
                EventHandler<TaskDataEventArgs> handler = TaskDataRecieved;
                if (handler != null) {
                    handler(this, e);
                }
            }
            //raises the settings changed event
            public virtual void OnSMCSettingsChanged(SettingsChangedEventArgs e) {
                // Handlers run synchronously on the caller's thread, so for Gui writes every
                // subscriber finishes before setValue returns.
                EventHandler<SettingsChangedEventArgs> handler = EventSMCSettingsChanged;
                if (handler != null) {
                    handler(this, e);
                }
            }
            //raises the faults changed event
            public virtual void OnFaultsChanged(FaultEventArgs e) {
                EventHandler<FaultEventArgs> handler = EventFaultsChanged;
                if (handler != null) {
                    handler(this, e);
                }
            }   
        #endregion

        /// <summary>
        /// Motion history. UpdateWithDictionary appends to it, skipping consecutive duplicates, and
        /// LoadDefaults replaces it with an empty list.
        /// </summary>
        public List<MotionPoint> MotionData { get; set; }
        /// <summary>
        /// Reports true whenever FileLocation is empty, whatever the saved flag holds. The setter
        /// still records the value, and it shows only once a location is set.
        /// </summary>
        public bool isSaved {
            get {
                // FileLocation must not be null here, because Length on null throws
                // NullReferenceException.
                if (fileLocationVar.Length == 0) { // if we have no filename locaiton then we must be saved (i.e. we have never been saved?)
                    return true;
                }
                return saved;
            }
            set { saved = value; }
        }

        /// <summary>
        /// Starts true. setValue sets it false for any write made outside LoadDefaults, and
        /// LoadDefaults sets it back to true when it finishes.
        /// </summary>
        private bool saved = true;
        private string fileLocationVar = string.Empty;

        //used to supress the saved/notsaved events while settings are being loaded from a file
        private bool settingDefaults = false;

        /// <summary>
        /// Gives only the file-name part of FileLocation, so an empty location gives an empty
        /// string. A null FileLocation makes Path.GetFileName return null, and retVal.Length then
        /// throws.
        /// </summary>
        public string Description {
            get {
                string retVal = Path.GetFileName(FileLocation);
                if (retVal.Length > 0) {
                    return retVal;
                } else {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Unboxes an Int32. The default is 0 from LoadDefaults.
        /// </summary>
        public int SettingsID { get { return (int)getValue("SettingsID").Data;}}

        /// <summary>
        /// The single store for every setting and status value, keyed by name. Each value is an
        /// IMetadata that wraps typed data and reports its DataType.
        /// </summary>
        protected Dictionary<string, IMetadata> SMCData = new Dictionary<string, IMetadata>();


        /// <summary>
        /// Sets the fields before LoadDefaults runs. LoadDefaults writes with the ResetToDefaults
        /// reason, so UploadedToSmc stays true and no change events fire while the object is being
        /// built.
        /// </summary>
        public SMCSettingsBase() {
            UploadedToSmc = true;   //we allow here for creation of an empty object that will not expect to match a smc
            PreviousInputStatus = Flag1InputStatus.None;
            FileModified = DateTime.Now;
            LoadDefaults();
        }
        //filename & location of settings
        public string FileLocation {
            // Kept as a plain field. isSaved and Description both read it.
            get { return fileLocationVar; }
            set { fileLocationVar = value; }
        }

        /// <summary>
        /// Uses the Packet reason, so no change event is raised, but the object is still marked
        /// unsaved because this is not a default load.
        /// </summary>
        public void UpdateConnectedTime() {
            setValue("LastConnectedDateTime",
                     new Metadata<DateTime>(DateTime.Now),
                     UpdateReason.Packet);
        }

        /// <summary>
        /// For each pair in the map, stores under the secondary key (the value) the exact IMetadata
        /// object held under the primary key. A missing primary key stores null. The Loaded reason
        /// suppresses per-key events, and a single Changed call follows the whole copy.
        /// </summary>
        public void PrimaryToSecondary() {
            Dictionary<string, string> priSec = KeyMovement.PrimarySecondary();
            foreach (KeyValuePair<string, string> kvp in priSec) {
                setValue(kvp.Value,
                         getValue(kvp.Key),
                         UpdateReason.Loaded);
            }
            Changed(UpdateReason.Loaded);
        }

        /// <summary>
        /// Mirror of PrimaryToSecondary: each primary key receives the object held under its paired
        /// secondary key, followed by one Loaded notification.
        /// </summary>
        public void SecondaryToPrimary() {
            Dictionary<string, string> priSec = KeyMovement.PrimarySecondary();
            foreach (KeyValuePair<string, string> kvp in priSec) {
                setValue(kvp.Key,
                         getValue(kvp.Value),
                         UpdateReason.Loaded);
            }
            Changed(UpdateReason.Loaded);
        }

        /// <summary>
        /// Raises the general settings-changed event without naming a key.
        /// </summary>
        public void Changed(UpdateReason reason) {
            OnSMCSettingsChanged(new SettingsChangedEventArgs(reason));
        }


        // update from the others settings class like ClipboardSettings for example.
        public bool UpdateWithISMCSettings(ISMCSettings settings, UpdateReason reason) {
            // copy settings and do not fire the changed event...
            foreach (string k in settings.DataKeys()) {
                // Copies every key of the source, including keys this object lacks, which are
                // added. With the Gui reason, setValue also raises one event per key before the
                // final event below.
                setValue(k, settings.getValue(k),reason);
            }
            //fire a loaded event for anyone watching us...
            OnSMCSettingsChanged(new SettingsChangedEventArgs(reason));
            // Always returns true. Failures show up as exceptions, not as a false result.
            return true;
        }

        // update from the others settings class like ClipboardSettings for example.
        public void UpdateInstallNotes(ISMCSettings settings, UpdateReason updateReason) {
            // copy settings and do not fire the changed event...
            foreach (string k in KeyName.InstallNoteKeys) {
                // Copies only the install-note keys that the source actually holds, so notes
                // missing in the source keep their current value. The closing event reports Loaded
                // whatever updateReason was passed.
                if (settings.DataContainsKey(k)) {
                    setValue(k, settings.getValue(k), updateReason);
                }
            }
            //fire a loaded event for anyone watching us...
            OnSMCSettingsChanged(new SettingsChangedEventArgs(UpdateReason.Loaded));
        }

        // update from the others settings class like ClipboardSettings for example.
        public void UpdateConfigurationWithSettings(ISMCSettings sel, UpdateReason updateReason) {
            // copy settings and do not fire the changed event...
            foreach (string k in KeyName.ConfigurationKeys) {
                // Same pattern as UpdateInstallNotes, limited to KeyName.ConfigurationKeys, again
                // closing with a Loaded event.
                if (sel.DataContainsKey(k)) {
                    setValue(k, sel.getValue(k), updateReason);
                }
            }
            //fire a loaded event for anyone watching us...
            OnSMCSettingsChanged(new SettingsChangedEventArgs(UpdateReason.Loaded));
        }


        //returns a list of the keys to our SMCData dictionary
        public ICollection<string> DataKeys() {
            // Returns a new list rather than the live key collection. This lets a caller such as
            // ResetFaults remove keys from SMCData while looping over the result.
            List<string> retVal = new List<string>();
            foreach (string k in SMCData.Keys.ToList()) {
                retVal.Add(k);
            }
            return retVal;
        }

        //returns true if our SMCData dictionary has specified key
        public bool DataContainsKey(string key) {
            return SMCData.ContainsKey(key);
        }

        //returns the data of the specified key as a string
        public string GetInstallInformation(string key) {
            // Calls ToString on the stored data. A missing key yields a null metadata, so this
            // throws NullReferenceException.
            return getValue(key).Data.ToString();
        }

        //returns IMetaData from the specified key
        public IMetadata getValue(string key) {
            // On a missing key this logs the name and returns null instead of throwing. Callers
            // that read .Data straight away still fail with NullReferenceException.
            IMetadata retVal;
            if (SMCData.ContainsKey(key)) {
                retVal = SMCData[key];
            } else {
                ErrorLogging.WriteLine("NO KEY  {0}!!!", key);
                retVal = null;
            }
            return retVal;
        }

        /// <summary>
        /// Converts the stored value to the requested width, then to raw bytes in the machine's
        /// byte order via BitConverter. String data is parsed with the invariant culture. On a
        /// little-endian machine an Int16 of 300 gives the bytes 0x2C, 0x01. Values out of range
        /// for the chosen type throw OverflowException.
        /// </summary>
        public byte[] getBytes(string key, TypeCode tc) {
            switch (tc) {
                case TypeCode.Int16:
                    return BitConverter.GetBytes(Convert.ToInt16(getValue(key).Data, CultureInfo.InvariantCulture));
                case TypeCode.Int32:
                    return BitConverter.GetBytes(Convert.ToInt32(getValue(key).Data, CultureInfo.InvariantCulture));
                case TypeCode.Single:
                    return BitConverter.GetBytes(Convert.ToSingle(getValue(key).Data, CultureInfo.InvariantCulture));
                case TypeCode.UInt16:
                    return BitConverter.GetBytes(Convert.ToUInt16(getValue(key).Data, CultureInfo.InvariantCulture));
                case TypeCode.UInt32:
                    return BitConverter.GetBytes(Convert.ToUInt32(getValue(key).Data, CultureInfo.InvariantCulture));

                // Any other TypeCode, such as Byte or Int64, is rejected with ArgumentException.
                default:
                    throw new ArgumentException("Unsupported type code, try: Int16, Int32, UInt16, UInt32, Single", "tc");
            }
        }

        /// <summary>
        /// The first three casts need the stored data to be exactly byte and the build number
        /// exactly UInt16, as LoadDefaults writes them. Any other stored type throws
        /// InvalidCastException.
        /// </summary>
        public SmcVersion Version {
            get {
                int upper = (byte)getValue("SMCFirmwareUpper").Data;
                int middle = (byte)getValue("SMCFirmwareMiddle").Data;
                int lower = (byte)getValue("SMCFirmwareLower").Data;
                int build = (UInt16)getValue("SMCFirmwareBuild").Data;
                return new SmcVersion(upper, middle, lower, build);
            }
        }
        //returns IMetaData's data as a byte from the specified key
        public byte getByte(string key) {
            IMetadata val = getValue(key);
            if (val == null)
                return 0;
            return Convert.ToByte(getValue(key).Data);
        }

        /// <summary>
        /// Returns 0 for a missing key or for data that is not IConvertible. An IConvertible that
        /// cannot become a decimal, such as a DateTime, still makes Convert.ToDecimal throw, and
        /// strings are parsed with the current culture.
        /// </summary>
        public decimal getDecimal(string key) {
            decimal retVal = 0;
            IMetadata val = getValue(key);
            if (val == null) return retVal;
            IConvertible cvtible = val.Data as IConvertible;
            if (cvtible != null) {
                retVal = Convert.ToDecimal(cvtible);
            }
            return retVal;
        }

        /// <summary>
        /// Wraps val into the integer type that the existing key already stores, so the stored type
        /// never changes. A key not yet present is stored as Int32, where Convert.ToInt32 rounds
        /// halves to even and throws OverflowException beyond the Int32 range.
        /// </summary>
        public void setDecimal(string key, decimal val, UpdateReason reason) {
            if (SMCData.ContainsKey(key)) {
                // lookup the IMetaData -> Data.Type;
                Type t = SMCData[key].DataType;
                // Dispatches on the type's full name. Keys holding any type not listed below, such
                // as string or DateTime, are left unchanged without an error.
                switch (t.ToString()) {
                    case ("System.Byte"):
                        // Uses a modulus, not a clamp: 300 becomes 44, while 0 to 255 are kept. A
                        // negative input keeps its sign after the modulus and makes
                        // Convert.ToByte throw an OverflowException.
                        setValue(key, new Metadata<byte>(Convert.ToByte(val % 256)), reason);
                        break;
                    case ("System.Int16"):
                        // 40000 becomes 7232. A value keeps its sign, so -32768 itself becomes 0.
                        setValue(key, new Metadata<Int16>(Convert.ToInt16(val % 32768)), reason);
                        break;
                    case ("System.UInt16"):
                        // 70000 becomes 4464. A negative input, or one that rounds up to 65536,
                        // makes Convert.ToUInt16 throw.
                        setValue(key, new Metadata<UInt16>(Convert.ToUInt16(val % 65536)), reason);
                        break;
                    case ("System.Int32"):
                        // Int32.MinValue itself becomes 0. Convert.ToInt32 rounds any fractional
                        // part to the nearest even integer.
                        setValue(key, new Metadata<Int32>(Convert.ToInt32(val % ((decimal)Int32.MaxValue + 1))), reason);
                        break;
                    case ("System.UInt32"):
                        // A negative input makes Convert.ToUInt32 throw.
                        setValue(key, new Metadata<UInt32>(Convert.ToUInt32(val % ((decimal)UInt32.MaxValue + 1))), reason);
                        break;
                }

            } else {
                // not sure it is already there, so just set it as a 32 bit number
                setValue(key, new Metadata<Int32>(Convert.ToInt32(val)), reason);
            }
        }
        //stores the specified data
        public void setValue(string key, IMetadata val, UpdateReason reason) {
            // Overwrites an existing entry or adds a new one, storing the given IMetadata object
            // itself.
            if (SMCData.ContainsKey(key)) {
                SMCData[key] = val;
            } else {
                SMCData.Add(key, val);
            }
            // Suppressed only while LoadDefaults runs, so ResetValue and clearKeyString calls made
            // at any other time still mark the object unsaved.
            if (!settingDefaults) {
                saved = false;
            }
            // if a GUI update...nofity event is used to nofity the packet handler that the changed
            // values should be sent to the SMC....
            if (reason == UpdateReason.Gui) {
                // Only Gui writes flag the settings as not yet on the device and raise a change
                // event naming the key. Packet, Loaded and other reasons store the value quietly.
                UploadedToSmc = false;
                OnSMCSettingsChanged(new SettingsChangedEventArgs(reason, key));
            }
        }

        /// <summary>
        /// Stores every entry of a received or loaded dictionary. Before each store it reacts to a
        /// few special keys, then raises one settings-changed event at the end, plus a fault event
        /// for packets that carried fault records.
        /// </summary>
        public bool UpdateWithDictionary(Dictionary<string, IMetadata> inDict, UpdateReason reason) {
            bool processFaults = false;
            uint faultIndex = 0;
            //copying from a dictionary results in this event not being raised (Metadata does not)
            foreach (KeyValuePair<string, IMetadata> kvp in inDict) {
                // MotionData must be non-null here. LoadDefaults guarantees that unless a caller
                // has set it to null.
                if (kvp.Key == "PresentMotionPoint") {
                    MotionPoint m = (MotionPoint)inDict["PresentMotionPoint"].Data;
                    if (MotionData.Count < 1) {
                        MotionData.Add(m);
                    } else {
                        // Appends the point only when it differs from the latest one by
                        // MotionPoint.Equals, so repeated identical samples are kept once.
                        if (!m.Equals(MotionData[MotionData.Count - 1])) {
                            MotionData.Add(m);
                        }
                    }
                } else if (kvp.Key == "TotalNumberOfFaults") {
                    // The cast needs a ushort payload. FaultCount still reads the old stored value
                    // at this point, because this key is only stored further down in the loop
                    // body.
                    ushort newFC = (ushort)kvp.Value.Data;
                    // If the count was 5 and 3 arrives, the fault-record keys are removed, then
                    // FaultCountChanged runs. Listeners therefore get two faultCountChanged events
                    // in that case, and one when the count rises.
                    if (newFC != FaultCount) {
                        if (newFC < FaultCount) {
                            // we cleared the faults...
                            ResetFaults();
                        }
                        FaultCountChanged();
                    }
                }

                // Compares the new bitmask with the last one CheckInputStatus saw, not with the
                // stored CurrentInputStatus value, so edges are reported once per change.
                if (kvp.Key == "CurrentInputStatus") {
                    Flag1InputStatus inC = (Flag1InputStatus)(byte)kvp.Value.Data;
                    if (PreviousInputStatus != inC)
                        CheckInputStatus(inC);
                }



                // Matches any key containing the text. When a batch holds several fault records,
                // only the index of the last one enumerated reaches the event below.
                if (kvp.Key.Contains("FaultIndex")) {
                    processFaults = true;
                    faultIndex = (new SMCFaultRecordN((string)kvp.Value.Data)).Index;
                }

                // Stores the value after the special handling, which is what lets the checks above
                // compare against the previous values.
                setValue(kvp.Key, kvp.Value, reason);

            }
            // The fault-downloaded event fires only for Packet updates that included at least one
            // fault record. Both operands are plain bools, so the single & gives the same result
            // as &&.
            if (reason == UpdateReason.Packet & processFaults) {
                OnFaultsChanged(new FaultEventArgs(FaultEventCode.faultDownloaded, faultIndex));
            }

            //fire off settings changed event...
            OnSMCSettingsChanged(new SettingsChangedEventArgs(reason));
            // Always returns true.
            return true;
        }


        #region ATTRIBUTES
            /// <summary>
            /// Builds a name from the two install-note strings, separated by a space. If either is
            /// empty the result is empty, and a null value makes .Length throw.
            /// </summary>
            public string SuggestedFilename {
                get { //Suggested filename is SASite - CustomerName
                    string suggestedFilename;
                    string sitename = (string)getValue("InstNotesSANumber").Data;
                    string customername = (string)getValue("InstNotesCustomerName").Data;


                    if (sitename.Length == 0 || customername.Length == 0) {
                        suggestedFilename = string.Empty;
                    } else {
                        suggestedFilename = string.Format(CultureInfo.InvariantCulture,
                                                        "{0} {1}",
                                                        sitename,
                                                        customername);
                    }
                    // In this regex the doubled backslash escapes the forward slash, so the
                    // characters removed are ? : / * " < > and |. For example, "SA12 Door/East"
                    // becomes "SA12 DoorEast".
                    suggestedFilename = Regex.Replace(suggestedFilename, "[?:\\/*\"<>|]", "");
                    return suggestedFilename;
                }
            }

            /// <summary>
            /// The device id, a spaced hyphen, the local time formatted as two-digit year, month
            /// and day, then a hyphen and 24-hour hours, minutes and seconds, and finally the .smc
            /// extension. A new unique id from a default reload changes the prefix.
            /// </summary>
            public string SuggestedBackupFileName {
                get {
                    return uid.ToString()+" - "+DateTime.Now.ToString("yyMMdd-HHmmss", CultureInfo.InvariantCulture) + ".smc";
                }
            }

            /// <summary>
            /// Removes every key that SMCFaultRecordN recognises as a fault record, looping over
            /// the DataKeys snapshot so the dictionary can be changed mid-loop. TotalNumberOfFaults
            /// itself is left as it is.
            /// </summary>
            public void ResetFaults() {
                foreach (string k in DataKeys()) {
                    if (SMCFaultRecordN.isFaultKeyName(k))
                        SMCData.Remove(k);
                }
                OnFaultsChanged(new FaultEventArgs(FaultEventCode.faultCountChanged));
            }

            /// <summary>
            /// Widens the stored UInt16 count. A missing key makes .Data throw.
            /// </summary>
            public uint FaultCount {
                get {
                    return Convert.ToUInt32(getValue("TotalNumberOfFaults").Data);
                }
            }

            private void FaultCountChanged() {
                OnFaultsChanged(new FaultEventArgs(FaultEventCode.faultCountChanged));
            }

            /// <summary>
            /// Lazily yields one record per index from 0 up to FaultCount, rereading the count on
            /// each step. An absent index yields an empty record, and a key holding non-string data
            /// yields null from GetFaultAt.
            /// </summary>
            public IEnumerable<SMCFaultRecordN> FaultRecords {
                get {
                    for (uint c = 0; c < FaultCount; c++) {
                        if (isFaultNull(c)) {
                            yield return new SMCFaultRecordN();
                        } else {
                            yield return GetFaultAt(c);
                        }
                    }
                }
            }

            /// <summary>
            /// Returns null when the key is missing or its data is not a string. Otherwise it
            /// parses the stored string into a record. The index is cast to ushort when the key is
            /// built.
            /// </summary>
            public SMCFaultRecordN GetFaultAt(uint x) {
                SMCFaultRecordN retVal = null;
                string key = SMCFaultRecordN.KeyStringForIndex((ushort)x);
                if (DataContainsKey(key)) {
                    IMetadata md = getValue(key);
                    if (md.DataType == typeof(string)) {
                        retVal = new SMCFaultRecordN((string)md.Data);
                    }
                }
                return retVal;
            }

            /// <summary>
            /// True exactly when no key exists for the index, whatever the key holds.
            /// </summary>
            public bool isFaultNull(uint x) {
                string key = SMCFaultRecordN.KeyStringForIndex((ushort)x);
                if (DataContainsKey(key)) {
                    return false;
                }
                return true;
            }

        #endregion

        /// <summary>
        /// Overwrites the default keys and replaces the history lists. Keys that LoadDefaults does
        /// not write, such as stored fault records or UploadedBy, survive, and PreviousInputStatus
        /// is not reset.
        /// </summary>
        public void ResetToDefaults() {
            LoadDefaults();
        }

        /// <summary>
        /// Raising settingDefaults first keeps every write in this method from marking the object
        /// unsaved. The ResetToDefaults reason keeps setValue from raising per-key events.
        /// </summary>
        public void LoadDefaults() {            
            // load the default values
            // when settings changes this flag is used to supress the registration of the 'not saved' flag
            settingDefaults = true;

            #region NonHardware
                // The Metadata type given to each key here fixes the type that later casts and
                // setDecimal expect. For example, the flag words are UInt32, CurrentInputStatus is
                // byte and TotalNumberOfFaults is UInt16.
                ResetValue("Address", new Metadata<byte>(0x00));
                ResetValue("StpFuncOpenHoldTimer", new Metadata<byte>(20));
                ResetValue("DemagTime", new Metadata<byte>(20));
                ResetValue("DisabledDoorUseTime", new Metadata<byte>(10));
                ResetValue("FireTime", new Metadata<byte>(0));
                ResetValue("BitFlagsGlobalConfig", new Metadata<UInt32>((UInt32)(
                    Flag323GlobalConfiguration.HoldPosition | Flag323GlobalConfiguration.SafetyBeamFunction)));
                //IndependentHoldEnableFlags
                ResetValue("HoldAuxEnableRelease", new Metadata<UInt32>((UInt32)(
                    Flag321HaltandHoldRelease.Halt |
                    Flag321HaltandHoldRelease.HoldOpenEntry |
                    Flag321HaltandHoldRelease.HoldOpenExit |
                    Flag321HaltandHoldRelease.HoldOpenAux |
                    Flag321HaltandHoldRelease.CloseOnly
                    )));
                ResetValue("HoldEntryEnableRelease", new Metadata<UInt32>((UInt32)(
                    Flag321HaltandHoldRelease.Halt |
                    Flag321HaltandHoldRelease.HoldOpenEntry |
                    Flag321HaltandHoldRelease.HoldOpenExit |
                    Flag321HaltandHoldRelease.HoldOpenAux |
                    Flag321HaltandHoldRelease.CloseOnly
                    )));
                ResetValue("HoldExitEnableRelease", new Metadata<UInt32>((UInt32)(
                    Flag321HaltandHoldRelease.Halt |
                    Flag321HaltandHoldRelease.HoldOpenEntry |
                    Flag321HaltandHoldRelease.HoldOpenExit |
                    Flag321HaltandHoldRelease.HoldOpenAux |
                    Flag321HaltandHoldRelease.CloseOnly
                    )));
                ResetValue("LockMode1", new Metadata<UInt32>((UInt32)(
                    Flag322LockModeConfiguration.LockonClose |
                    Flag322LockModeConfiguration.IgnoreActionFunctions)));
                ResetValue("LockMode2", new Metadata<UInt32>((UInt32)(
                    Flag322LockModeConfiguration.LockonClose |
                    Flag322LockModeConfiguration.AllowOpenCycleAux)));
                ResetValue("LockMode3", new Metadata<UInt32>((UInt32)(
                    Flag322LockModeConfiguration.Momentary |
                    Flag322LockModeConfiguration.LockonClose |
                    Flag322LockModeConfiguration.AllowOpenCycleEntry |
                    Flag322LockModeConfiguration.AllowOpenCycleExit |
                    Flag322LockModeConfiguration.AllowOpenCycleAux)));
                ResetValue("PartialMode", new Metadata<byte>(0));
                ResetValue("SettingsID", new Metadata<Int32>(0));
                ResetValue("LockModePWM", new Metadata<byte>(0x18));
                ResetValue("SoftStartPWM", new Metadata<byte>(0x18));
                ResetValue("FixedLearnSize", new Metadata<Int32>(1000));
                ResetValue("OpenCloseTolerenceA", new Metadata<Int32>(25));
                ResetValue("OpenCloseTolerenceB", new Metadata<Int32>(50));
                ResetValue("PercentageOpen", new Metadata<byte>(50));
                // A fresh SMCUniqueID is generated on every default load, so resetting to defaults
                // also changes uid and the backup file name.
                ResetValue("UniqueID", new Metadata<string>(new SMCUniqueID().ToString()));

                ResetValue("SMCAddress", new Metadata<byte>(255));
            #endregion

            #region Cascade_A6_4
                // cascade settings
                ResetValue("CascadeSpeedKi", new Metadata<ushort>(50));
                ResetValue("CascadeSpeedKp", new Metadata<ushort>(0));
                ResetValue("CascadeCurrentKi", new Metadata<ushort>(0xc8));
                ResetValue("CascadeCurrentKp", new Metadata<ushort>(0));
                ResetValue("CascadeMinimumPWM", new Metadata<byte>(0x18));
                ResetValue("CascadeMinimumIref", new Metadata<byte>(3));
                ResetValue("CascadeControlFlag",    new Metadata<byte>(0x16));
                ResetValue("CascadeSetIref", new Metadata<byte>(0x0A));
                ResetValue("CascadeMaxSpeed", new Metadata<ushort>(6000));
                ResetValue("CascadeMinSpeed", new Metadata<ushort>(250));
                ResetValue("CascadeParameterA", new Metadata<ushort>(0x1f4));
                ResetValue("CascadeParameterB", new Metadata<ushort>(0x00));

                ResetValue("Cascade_A6_18_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_20_u16", new Metadata<ushort>(0x00)); //not supported in DCU.

            #endregion

            #region Motion_A7
                //motion stuff.
                ResetValue("CasMvtOpenSpeed", new Metadata<ushort>(4000));
                ResetValue("CasMvtOpenAcceleration", new Metadata<ushort>(500));
                ResetValue("CasMvtOpenDeceleration", new Metadata<ushort>(587));
                ResetValue("CasMvtOpenCreepDistance", new Metadata<ushort>(146));

                ResetValue("CasMvtCloseSpeed", new Metadata<ushort>(2000));
                ResetValue("CasMvtCloseAcceleration", new Metadata<ushort>(70));
                ResetValue("CasMvtCloseDeceleration", new Metadata<ushort>(587));
                ResetValue("CasMvtCloseCreepDistance", new Metadata<ushort>(146));

                ResetValue("CasMvtOpenTime", new Metadata<byte>(30));
                ResetValue("CasMvtHighLimit", new Metadata<ushort>(250));
                ResetValue("CasMvtOpenSoftLimit", new Metadata<ushort>(0x55));
                ResetValue("CasMvtCloseSoftLimit", new Metadata<ushort>(50));
                ResetValue("CasMvtCrashCurrent", new Metadata<byte>(0x14));
                ResetValue("CasMvtPercentageOpen", new Metadata<byte>(0x64));
                ResetValue("CasMvtLearnForce", new Metadata<byte>(125));
                ResetValue("CasMvtEOpenTime", new Metadata<byte>(0));
                ResetValue("CasMvtLoopDelay", new Metadata<byte>(1));

                // These keys were already written in the cascade block above. The later call
                // simply replaces the earlier entry with the same zero value.
                ResetValue("Cascade_A6_18_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_20_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_22_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_24_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_26_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_28_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_30_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
                ResetValue("Cascade_A6_32_u16", new Metadata<ushort>(0x00)); //not supported in DCU.
            #endregion

            #region Cascade2_A8  
                ResetValue("CascadeSpeedKiSecondary", new Metadata<ushort>(50));
                ResetValue("CascadeSpeedKpSecondary", new Metadata<ushort>(0));
                ResetValue("CascadeCurrentKiSecondary", new Metadata<ushort>(0xc8));
                ResetValue("CascadeCurrentKpSecondary", new Metadata<ushort>(0));
                ResetValue("CascadeMinimumPWMSecondary", new Metadata<byte>(0x18));
                ResetValue("CascadeMinimumIrefSecondary", new Metadata<byte>(3));
                ResetValue("CascadeControlFlagSecondary", new Metadata<byte>(0x16));
                ResetValue("CascadeSetIrefSecondary", new Metadata<byte>(0x0A));
                ResetValue("CascadeMaxSpeedSecondary", new Metadata<ushort>(6000));
                ResetValue("CascadeMinSpeedSecondary", new Metadata<ushort>(250));
                ResetValue("CascadeParameterASecondary", new Metadata<ushort>(0x00));
                ResetValue("CascadeParameterBSecondary", new Metadata<ushort>(0x00));
                ResetValue("CasMvtOpenSpeedSecondary", new Metadata<ushort>(4000));
                ResetValue("CasMvtOpenAccelerationSecondary", new Metadata<ushort>(500));
                ResetValue("CasMvtOpenDecelerationSecondary", new Metadata<ushort>(587));
                ResetValue("CasMvtOpenCreepDistanceSecondary", new Metadata<ushort>(146));

                ResetValue("CasMvtCloseSpeedSecondary", new Metadata<ushort>(2000));
                ResetValue("CasMvtCloseAccelerationSecondary", new Metadata<ushort>(70));
                ResetValue("CasMvtCloseDecelerationSecondary", new Metadata<ushort>(587));
                ResetValue("CasMvtCloseCreepDistanceSecondary", new Metadata<ushort>(146));
                ResetValue("CasMvtOpenTimeSecondary", new Metadata<byte>(30));
                ResetValue("CasMvtHighLimitSecondary", new Metadata<ushort>(250));

                ResetValue("CasMvtOpenSoftLimitSecondary", new Metadata<ushort>(0x55));
                ResetValue("CasMvtCloseSoftLimitSecondary", new Metadata<ushort>(50));
                ResetValue("CasMvtCrashCurrentSecondary", new Metadata<byte>(0x14));
                ResetValue("CasMvtPercentageOpenSecondary", new Metadata<byte>(0x64));
                ResetValue("CasMvtLearnForceSecondary", new Metadata<byte>(125));
                ResetValue("CasMvtEOpenTimeSecondary", new Metadata<byte>(0));
                ResetValue("CasMvtLoopDelaySecondary", new Metadata<byte>(1));
            #endregion

            #region InstallInformation
                // Blanks install-note slots 0 to 63 first. The three writes below must come after
                // this loop, or the loop would erase their lock-mode labels.
                for (int n = 0; n < 64; n++) {
                    ResetValue(InstallInformation.InstNoteKey(n), new Metadata<String>(string.Empty));
                }

                ResetValue(InstallInformation.InstNoteKey(61), new Metadata<String>("Lock Mode 1"));
                ResetValue(InstallInformation.InstNoteKey(62), new Metadata<String>("Lock Mode 2"));
                ResetValue(InstallInformation.InstNoteKey(63), new Metadata<String>("Lock Mode 3"));

                ResetValue("InstNotesGeneralNotes", new Metadata<String>(string.Empty));
                // Stores the local time of the default load as an ISO 8601 round-trip string. The
                // composite format only passes that string through.
                ResetValue("InstNotesCommisionedDateTimeStr", new Metadata<String>(string.Format(CultureInfo.InvariantCulture,
                                                    "{0}",
                                                    DateTime.Now.ToString("o"))));

            #endregion

            #region Inputs
                // Every value of the CodeInput enum gets a freshly built default config, handed
                // over with the ResetToDefaults reason.
                foreach (CodeInput ci in Enum.GetValues(typeof(CodeInput))) {
                    SetInputConfig(ci, new InputConfig(ci), UpdateReason.ResetToDefaults);
                }
            #endregion

            #region Outputs
                // Likewise one default output config for each CodeOutput value.
                foreach (CodeOutput co in Enum.GetValues(typeof(CodeOutput))) {
                    setOutputConfig(co, new OutputConfig(co), UpdateReason.ResetToDefaults);
                }
            #endregion

            #region Custom


                // Sixteen custom display slots, indexed 0 to 15, followed by sixteen custom
                // output-code slots.
                for (int i = 0; i < 16; i++) {
                    SetCustomFlashConfig(i, new CustomDisplayOptionConfig(i), UpdateReason.ResetToDefaults);
                }

                for (int i = 0; i < 16; i++) {
                    SetCustomOutputCodeConfig(i, new CustomOutputCodeConfig(i), UpdateReason.ResetToDefaults);
                }

            #endregion

            #region Status

                ResetValue("PSUMainVoltage", new Metadata<Int16>(0));
                ResetValue("PSUBatteryVoltage", new Metadata<Int16>(0));
                ResetValue("PSUTemperature", new Metadata<byte>(0));
                ResetValue("PSUStatus", new Metadata<byte>(0));
                ResetValue("StatusOutputStates", new Metadata<uint>(0x00));
                ResetValue("StatusInputActions", new Metadata<uint>(0x00));
                ResetValue("StatusFaultsActive", new Metadata<uint>(0x00));
                ResetValue("StatusMotorPosition", new Metadata<Int32>(0));
                ResetValue("StatusLearntSize", new Metadata<Int32>(0));
                ResetValue("StatusMotorSpeed", new Metadata<Int32>(0));
                ResetValue("StatusMotorCurrent", new Metadata<Int32>(0));
                ResetValue("StatusMotorPWM", new Metadata<Int32>(0));
                ResetValue("StatusPresentAction", new Metadata<byte>(0));
                ResetValue("StatusMotionCtrlState", new Metadata<byte>(0));
                ResetValue("StatusControlLoopState", new Metadata<byte>(0));
                ResetValue("StatusExpiryMode", new Metadata<byte>(0));
                ResetValue("StatusExpiryTime", new Metadata<Int32>(100));
                ResetValue("CurrentFaultStatus", new Metadata<byte>(0x00));
                ResetValue("CurrentInputStatus", new Metadata<byte>(0x00));
                ResetValue("CurrentOutputStatus", new Metadata<byte>(0x00));
                ResetValue("CurrentSMCStatus", new Metadata<uint>(0x00));
                ResetValue("CurrentFakeOutputStatus", new Metadata<byte>(0x00));
                ResetValue("AmbientTemperature", new Metadata<byte>(0x00));
                ResetValue("CaseTemperature", new Metadata<byte>(0x00));
                ResetValue("StatusDipSwitch", new Metadata<byte>(128));
                ResetValue("StatusMotorVoltage", new Metadata<Int32>(0x00));
                ResetValue("GearBoxTemperature", new Metadata<byte>(0x00));


                ResetValue("DoorSize", new Metadata<UInt16>(0x00));
                ResetValue("DoorCurrentPosition", new Metadata<Int16>(0x00));
                ResetValue("StatusRTCDateTime", new Metadata<DateTime>(DateTime.MinValue));
                ResetValue("SafetyBeamState", new Metadata<byte>(0));
                ResetValue("SafetyBeam0Signal", new Metadata<byte>(0));
                ResetValue("SafetyBeam1Signal", new Metadata<byte>(0));
                // This must stay UInt16, because UpdateWithDictionary unboxes the incoming value
                // as ushort before comparing it with FaultCount.
                ResetValue("TotalNumberOfFaults", new Metadata<UInt16>(0x00));
                ResetValue("CyclesSinceService", new Metadata<UInt16>(0x00));
                ResetValue("CyclesSinceInstall", new Metadata<UInt32>(0x00));
                ResetValue("PowerOnTime", new Metadata<UInt32>(0x00));
                ResetValue("LinearDistanceTraveled", new Metadata<UInt32>(0x00));

                ResetValue("FaultsResetRTCDateTime", new Metadata<DateTime>(DateTime.MinValue));
                ResetValue("LastServiceRTCDateTime", new Metadata<DateTime>(DateTime.MinValue));
                // Stays DateTime.MinValue until UpdateConnectedTime stores the current time.
                ResetValue("LastConnectedDateTime", new Metadata<DateTime>(DateTime.MinValue));
            #endregion

            #region Version
                ResetValue("FittedHardware", new Metadata<byte>(0));
                ResetValue("SMCFirmwareUpper", new Metadata<byte>(0));
                ResetValue("SMCFirmwareMiddle", new Metadata<byte>(0));
                ResetValue("SMCFirmwareLower", new Metadata<byte>(0));
                ResetValue("SMCFirmwareBuild", new Metadata<UInt16>(0));
                ResetValue("LCDFirmwareUpper", new Metadata<byte>(0));
                ResetValue("LCDFirmwareMiddle", new Metadata<byte>(0));
                ResetValue("LCDFirmwareLower", new Metadata<byte>(0));
                ResetValue("LCDFirmwareBuild", new Metadata<UInt16>(0));
                ResetValue("ExpansionFirmwareUpper", new Metadata<byte>(0));
                ResetValue("ExpansionFirmwareMiddle", new Metadata<byte>(0));
                ResetValue("ExpansionFirmwareLower", new Metadata<byte>(0));
                ResetValue("ExpansionFirmwareBuild", new Metadata<UInt16>(0));
            #endregion

            #region Utilities
                ResetValue("CasUtility1", new Metadata<Int32>(0));
                ResetValue("CasUtility2", new Metadata<Int32>(0));
                ResetValue("CasUtility3", new Metadata<Int32>(0));
                ResetValue("CasUtility4", new Metadata<Int32>(0));
                ResetValue("CasUtility5", new Metadata<Int32>(0));

                ResetValue("FrankensteinStart", new Metadata<Int32>(0));
                ResetValue("FrankensteinEnd", new Metadata<Int32>(0));
            #endregion

            #region Packetstuff
                ResetValue("SetupPacketCounter", new Metadata<Int32>(0));
                // Starts at -1 while SetupPacketCounter starts at 0, so the two differ until
                // SetupPacketCounterCopy runs.
                ResetValue("SetupPacketCounterAtDownload", new Metadata<Int32>(-1));
            #endregion

            #region gen notes thing
                ResetValue("GeneralNotesCount", new Metadata<Int32>(0));
            #endregion
            // New empty lists replace the old ones. Any code still holding a reference to the
            // previous lists keeps the old data.
            MotionData = new List<MotionPoint>();
            ContTwoData = new List<Cdt>();
            InputEvents = new List<InputEvent>();
            // Resets the saved flag before lowering settingDefaults, so the object reads as saved
            // right after a default load.
            saved = true;
            settingDefaults = false;
        }

        /// <summary>
        /// Unboxes a string, so a missing key or non-string data throws.
        /// </summary>
        public string SerialNumber {
            get {
                return (string)getValue("InstNotesSMCSerialNumber").Data;
            }
        }

        /// <summary>
        /// Stores the same IMetadata object under the second key. The Packet reason raises no
        /// event.
        /// </summary>
        public void SetupPacketCounterCopy() {
            setValue("SetupPacketCounterAtDownload",
                     getValue("SetupPacketCounter"),
                     UpdateReason.Packet);
        }

        /// <summary>
        /// Used by LoadDefaults. Calls made outside it would still mark the object unsaved, as
        /// noted in setValue.
        /// </summary>
        private void ResetValue(string key, IMetadata val) {
            setValue(key, val, UpdateReason.ResetToDefaults);
        }

        /// <summary>
        /// Writes only keys that InstallInformation recognises, indicated by a non-negative index.
        /// Any other key is ignored without error.
        /// </summary>
        public void SetInstallInformation(string key, string val, UpdateReason reason) {
            if (InstallInformation.NForInstNotesString(key) >= 0) {
                setValue(key, new Metadata<string>(val), reason);
            }
        }

        /// <summary>
        /// Builds a PSUStatus view from this object on each call.
        /// </summary>
        public PSUStatus GetPSUStatus() {
            return new PSUStatus(this);
        }

        /// <summary>
        /// Parses the stored UniqueID string into a new SMCUniqueID each time it is read.
        /// </summary>
        public SMCUniqueID uid {
            get {
                return new SMCUniqueID((string)getValue("UniqueID").Data);
            }
        }

        /// <summary>
        /// Unboxes the stored uint, then tests whether all bits of x are set. Asking for several
        /// flags needs all of them, and x equal to zero is always true. With the LockMode1 default,
        /// LockonClose alone returns true.
        /// </summary>
        public bool GetLockModeFlag(int n, Flag322LockModeConfiguration x) {
            Flag322LockModeConfiguration t = (Flag322LockModeConfiguration)(int)(uint)(getValue(KeyName.LockModeConfig(n)).Data);
            return (t & x) == x;
        }

        /// <summary>
        /// Same all-bits test, on the byte-typed dip-switch status.
        /// </summary>
        public bool GetDipSwitch(Flag11DipSwitch x) {
            Flag11DipSwitch t = (Flag11DipSwitch)(byte)getValue("StatusDipSwitch").Data;
            return (t & x) == x;
        }

        /// <summary>
        /// Reads the current word, sets or clears the given bits, then writes back a new uint
        /// Metadata. A Gui reason therefore raises a change event for that lock-mode key.
        /// </summary>
        public void SetLockModeFlag(int n, Flag322LockModeConfiguration chg, bool val, UpdateReason reason) {
            Flag322LockModeConfiguration x = (Flag322LockModeConfiguration)(int)(uint)(getValue(KeyName.LockModeConfig(n)).Data);
            if (val) x |= chg;
            else x = x & ~chg;
            setValue(KeyName.LockModeConfig(n), new Metadata<uint>((uint)x), reason);
        }

        /// <summary>
        /// True only when every bit of x is set in the global configuration word.
        /// </summary>
        public bool GetGlobalConfigurationFlag(Flag323GlobalConfiguration x) {
            var t = (Flag323GlobalConfiguration)(uint)(getValue("BitFlagsGlobalConfig").Data);
            return (t & x) == x;
        }
        /// <summary>
        /// Read-modify-write of the global configuration word. Bits not in x are kept as they are.
        /// </summary>
        public void SetGlobalConfigurationFlag(Flag323GlobalConfiguration x, bool val, UpdateReason reason) {
            var t = (Flag323GlobalConfiguration)(uint)(getValue("BitFlagsGlobalConfig").Data);
            if (val) t |= x;
            else t &= ~x;
            setValue("BitFlagsGlobalConfig", new Metadata<uint>((uint)t), reason);
        }


        /// <summary>
        /// Same read-modify-write as SetLockModeFlag, applied to CurrentSMCStatus.
        /// </summary>
        public void SetStatusFlag(Flag324SMCStatus chg, bool val, UpdateReason reason) {
            var x = (Flag324SMCStatus)(int)(uint)(getValue("CurrentSMCStatus").Data);
            if (val) x |= chg;
            else x = x & ~chg;
            setValue("CurrentSMCStatus", new Metadata<uint>((uint)x), reason);
        }

        /// <summary>
        /// All-bits test on the status word, unboxed as uint.
        /// </summary>
        public bool GetStatusFlag(Flag324SMCStatus x) {
            var t = (Flag324SMCStatus)(int)(uint)getValue("CurrentSMCStatus").Data;
            return (t & x) == x;
        }

        /// <summary>
        /// Builds a new InputConfig from this object on every call.
        /// </summary>
        public InputConfig GetInputConfig(CodeInput inp) {
            InputConfig retVal = new InputConfig(this, inp);
            return retVal;
        }

        /// <summary>
        /// Hands the write to the config object, passing this object, the input and the reason.
        /// </summary>
        public void SetInputConfig(CodeInput inp, InputConfig inpCfg, UpdateReason reason) {
            inpCfg.ChangeInputSettings(this, inp, reason);
        }


        /// <summary>
        /// Builds a new OutputConfig from this object on every call.
        /// </summary>
        public OutputConfig getOutputConfig(CodeOutput opt) {
            OutputConfig retVal = new OutputConfig(this, opt);
            return retVal;
        }

        /// <summary>
        /// Delegates the write to the output config, as SetInputConfig does.
        /// </summary>
        public void setOutputConfig(CodeOutput opt, OutputConfig outCfg, UpdateReason reason) {
            outCfg.ChangeSettings(this, opt, reason);
        }

        /// <summary>
        /// Builds a new custom output-code config from this object for the given index.
        /// </summary>
        public CustomOutputCodeConfig GetCustomOutputCodeConfig(int cde) {
            CustomOutputCodeConfig cfg = new CustomOutputCodeConfig(this, cde);
            return cfg;
        }

        /// <summary>
        /// Delegates the write to the config object.
        /// </summary>
        public void SetCustomOutputCodeConfig(int cde, CustomOutputCodeConfig cfg, UpdateReason reason) {
            cfg.ChangeSettings(this, cde, reason);
        }

        /// <summary>
        /// Builds a new custom display config from this object for the given slot number.
        /// </summary>
        public CustomDisplayOptionConfig GetCustomFlashConfig(int num) {
            return new CustomDisplayOptionConfig(this, num);
        }

        /// <summary>
        /// Delegates the write to the config object.
        /// </summary>
        public void SetCustomFlashConfig(int num, CustomDisplayOptionConfig cfg, UpdateReason reason) {
            cfg.ChangeSettings(this, num, reason);
        }
        /// <summary>
        /// The constructor sets it to the construction time. This class does not update it.
        /// </summary>
        public DateTime FileModified { get; set; }

        /// <summary>
        /// Adds each sample through the filtering overload, then trims once: above 205,000 entries
        /// the oldest 5,000 go, so 205,100 becomes 200,100. A batch large enough can leave more
        /// than the limit, and a null list throws in foreach. The event carries the whole batch,
        /// including any samples skipped as repeats.
        /// </summary>
        public void AddContDataTwo(List<Cdt> contData) {

            foreach (Cdt c in contData) {
                AddContDataTwo(c);
            }
            if (ContTwoData.Count > 205000) {
                ContTwoData.RemoveRange(0, 5000);
            }
            OnEventContTwoReceived(contData);
        }

        /// <summary>
        /// Skips null samples and any sample whose position, PWM, speed and measured current all
        /// equal those of the last stored sample. A change in any one of them is kept.
        /// </summary>
        private void AddContDataTwo(Cdt data) {
            if (data == null)
                return;
            if (ContTwoData.Count == 0) {
                ContTwoData.Add(data);
            } else {
                Cdt lastcd = ContTwoData[ContTwoData.Count - 1];
                if (data.Position == lastcd.Position) {
                    if (data.MotorPWM == lastcd.MotorPWM &
                        data.MotorSpeed == lastcd.MotorSpeed &
                        data.MotorImeas == lastcd.MotorImeas) {
                        return;
                    }
                }
                ContTwoData.Add(data);
            }
        }

        public List<Cdt> ContTwoData {
            get { return _ContTwoData; }
            set { _ContTwoData = value; }
        }

        /// <summary>
        /// The last input bitmask processed by CheckInputStatus. It starts as None and is not
        /// touched by LoadDefaults.
        /// </summary>
        private Flag1InputStatus PreviousInputStatus;

        /// <summary>
        /// Appends before raising, so handlers already see the new entry in InputEvents. The event
        /// args carry no data.
        /// </summary>
        private void AddInputEvent(InputEvent ievent) {
            InputEvents.Add(ievent);
            OnInputEventOccured(new InputEventArgs());
        }

        /// <summary>
        /// Filled by AddInputEvent and replaced with an empty list by LoadDefaults.
        /// </summary>
        public List<InputEvent> InputEvents { get; set; }

        public event EventHandler<InputEventArgs> InputEventOccured;

        protected virtual void OnInputEventOccured(InputEventArgs e) {
            EventHandler<InputEventArgs> handler = InputEventOccured;
            if (handler != null) {
                handler(this, e);
            }
        }


        /// <summary>
        /// The eight input bits tested, in the order their events are logged.
        /// </summary>
        private Flag1InputStatus[] toCheck = { Flag1InputStatus.Input1,
                                               Flag1InputStatus.Input2,
                                               Flag1InputStatus.Input3,
                                               Flag1InputStatus.Input4,
                                               Flag1InputStatus.Input5,
                                               Flag1InputStatus.Input6,
                                               Flag1InputStatus.Input7,
                                               Flag1InputStatus.Input8};

        /// <summary>
        /// XOR leaves only the bits that differ from the previous mask. For example, from Input1 to
        /// Input2 both bits differ, giving two events: Input1 now off, Input2 now on. The new mask
        /// is then saved for the next comparison.
        /// </summary>
        private void CheckInputStatus(Flag1InputStatus inputStatus) {
            Flag1InputStatus changes = inputStatus ^ PreviousInputStatus;

            foreach (Flag1InputStatus i in toCheck) {
                if (changes.HasFlag(i)) {
                    AddInputEvent(new InputEvent(DateTime.Now,
                                                 (int)(SMCHelperFunctions.CodeInputForFlag1Input(i)),
                                                 GetInputConfig(SMCHelperFunctions.CodeInputForFlag1Input(i)).Name,
                                                 inputStatus.HasFlag(i),
                                                 (int)GetInputConfig(SMCHelperFunctions.CodeInputForFlag1Input(i)).InputFunction));
                }
            }

            PreviousInputStatus = inputStatus;
        }

        /// <summary>
        /// A set bit means connected. A normally closed input is active when its bit is clear, and
        /// a disabled input is never active. For an enabled normally-closed input with its bit
        /// clear the result is active. A disabled one with its bit set reports connected.
        /// </summary>
        public InputState GetInputState(Flag1InputStatus input) {
            Flag1InputStatus inputStatus = (Flag1InputStatus)(byte)getValue("CurrentInputStatus").Data;
            bool connected = (inputStatus & input) == input;
            CodeInput codeInput = SMCHelperFunctions.CodeInputForFlag1InputStatus(input);
            InputConfig cfg = GetInputConfig(codeInput);
            bool active = cfg.NormallyOpen ? connected : !connected;
            active = cfg.Enabled ? active : false;

            if (active)
                return InputState.active;
            else if (connected)
                return InputState.connected;
            else
                return InputState.disconnected;
        }

        /// <summary>
        /// Blanks eighteen install-note strings, leaving others such as the customer name, site
        /// number and general notes. There are no per-key events, but the object is marked unsaved,
        /// and one ResetToDefaults event follows.
        /// </summary>
        public void ClearInstallNotes() {
            clearKeyString("InstNotesDoorHeight");
            clearKeyString("InstNotesDoorWidth");
            clearKeyString("InstNotesDoorThickness");
            clearKeyString("InstNotesStudSize");
            clearKeyString("InstNotesDoorHanding");
            clearKeyString("InstNotesDoorType");
            clearKeyString("InstNotesDoorLocation");
            clearKeyString("InstNotesGearBoxType");
            clearKeyString("InstNotesGearBoxSN");
            clearKeyString("InstNotesPSUSerialNumber");
            clearKeyString("InstNotesJobName");
            clearKeyString("InstNotesSiteAddress");
            clearKeyString("InstNotesSiteAddress1");
            clearKeyString("InstNotesSuburb");
            clearKeyString("InstNotesCity");
            clearKeyString("InstNotesCountry");
            clearKeyString("InstNotesContactPerson");
            clearKeyString("InstNotesContactPhone");
            OnSMCSettingsChanged(new SettingsChangedEventArgs(UpdateReason.ResetToDefaults));
        }
        /// <summary>
        /// Adds the key with an empty string if it does not exist yet.
        /// </summary>
        private void clearKeyString(string p) {
            setValue(p, new Metadata<string>(string.Empty), UpdateReason.ResetToDefaults);
        }
        /// <summary>
        /// Returns 0 when the key is absent. LoadDefaults never writes it, so a value survives
        /// resetting to defaults.
        /// </summary>
        public int UploadedBy {
            get {
                if (DataContainsKey("UploadedBy"))
                    return Convert.ToInt32(getDecimal("UploadedBy"));
                else
                    return 0;
            }
            // The first set stores the value as Int32, because setDecimal falls back to Int32 for
            // a missing key. Later sets go through the Int32 modulus, which keeps any int except
            // Int32.MinValue, which becomes 0. AutoLoad raises no event.
            set {
                setDecimal("UploadedBy", (decimal)value, UpdateReason.AutoLoad);
            }
        }
    }
}
