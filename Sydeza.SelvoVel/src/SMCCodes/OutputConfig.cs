/*
 * Holds one output's configuration: option bits, a five-slot function array with matching display
 * options, and a name. Slot 0 of the function array doubles as the main output function. The class
 * moves this data between a settings store (four keys per output, one a hex string of the ten slot
 * bytes), a 22-byte hex record, and per-output defaults. Reading Name falls back to the function's
 * description when the stored name holds only NULs or only spaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.SMCCodes {
	public class OutputConfig {

		/// <summary>
		/// Outputs 7 to 12; RealOutputs lists 1 to 6, and OutputCodes covers all twelve.
		/// </summary>
		public static IEnumerable<CodeOutput> FakeOutputs {
			get {
				return new List<CodeOutput> { CodeOutput.output7, CodeOutput.output8, CodeOutput.output9, CodeOutput.output10, CodeOutput.output11, CodeOutput.output12 };
			}
		}
		public static IEnumerable<CodeOutput> RealOutputs {
			get {
				return new List<CodeOutput> { CodeOutput.output1, CodeOutput.output2, CodeOutput.output3, CodeOutput.output4, CodeOutput.output5, CodeOutput.output6 };
			}
		}

		/// <summary>
		/// Four keys per output for all twelve outputs (48 in all), ordered function, options,
		/// name, advanced options.
		/// </summary>
		public static IEnumerable<string> OutputsKeys {
			get {
				foreach (var inp in OutputConfig.OutputCodes) {
					yield return OutputConfig.KeyOutputFunction(inp);
					yield return OutputConfig.KeyOutputOptions(inp);
					yield return OutputConfig.KeyName(inp);
					yield return OutputConfig.KeyOutputCodes(inp);
				}
			}
		}

		public static IEnumerable<CodeOutput> OutputCodes {
			get {
				return new List<CodeOutput> { CodeOutput.output1, CodeOutput.output2, CodeOutput.output3, CodeOutput.output4, CodeOutput.output5, CodeOutput.output6, CodeOutput.output7, CodeOutput.output8, CodeOutput.output9, CodeOutput.output10, CodeOutput.output11, CodeOutput.output12 };
			}
		}

		public static string KeyName(CodeOutput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Name", inp);
		}

		public static string KeyOutputFunction(CodeOutput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Function", inp);
		}

		public static string KeyOutputOptions(CodeOutput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Options", inp);
		}

		public static string KeyOutputCodes(CodeOutput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}AdvancedOptions", inp);
		}

		/// <summary>
		/// Alias for Functions[0], so the main function and the first slot can never differ.
		/// </summary>
		public Code4OutputConfiguration OutputFunction {
			get {
				return this.Functions[0];
			}
			set {
				this.Functions[0] = value;
			}
		}

		/// <summary>
		/// Constructors allocate five slots, and ChangeSettings and the settings constructor index
		/// 0 to 4, so an array assigned here needs at least five entries.
		/// </summary>
		public Code4OutputConfiguration[] Functions {
			get;
			set;
		}

		public Code11OutputDisplayOption[] Displays {
			get;
			set;
		}

		public Flag6OutputOptions OutputOptions;

		private string _name;

		/// <summary>
		/// Requires _name to be set first, since Replace on a null field throws; a name of only
		/// NULs or only spaces yields the function description instead.
		/// </summary>
		public string Name {
			get {
				if (this._name.Replace("\0", "").Length == 0) {
					return OutputFunctionLabelMaster.DescriptionForCode(OutputFunction);
				}
				else if (this._name.Replace(" ", "").Length == 0) {
					return OutputFunctionLabelMaster.DescriptionForCode(OutputFunction);
				}
				else
					return _name;
			}
			set {
				this._name = value;
			}
		}

		public bool Enabled {
			get {
				return (OutputOptions & Flag6OutputOptions.Enabled) == Flag6OutputOptions.Enabled ? true : false;
			}
			set {
				if (value)
					OutputOptions |= Flag6OutputOptions.Enabled;
				else
					OutputOptions &= ~Flag6OutputOptions.Enabled;
			}
		}

		public bool NormallyOpen {
			get {
				return (OutputOptions & Flag6OutputOptions.NormallyOpen) == Flag6OutputOptions.NormallyOpen ? true : false;
			}
			set {
				if (value)
					OutputOptions |= Flag6OutputOptions.NormallyOpen;
				else
					OutputOptions &= ~Flag6OutputOptions.NormallyOpen;
			}
		}

		public bool Toggle {
			get {
				return (OutputOptions & Flag6OutputOptions.Toggle1Hz) == Flag6OutputOptions.Toggle1Hz ? true : false;
			}
			set {
				if (value)
					OutputOptions |= Flag6OutputOptions.Toggle1Hz;
				else
					OutputOptions &= ~Flag6OutputOptions.Toggle1Hz;
			}
		}

		public bool Advanced {
			get {
				return (OutputOptions & Flag6OutputOptions.Advanced) == Flag6OutputOptions.Advanced ? true : false;
			}
			set {
				if (value)
					OutputOptions |= Flag6OutputOptions.Advanced;
				else
					OutputOptions &= ~Flag6OutputOptions.Advanced;
			}
		}

		/// <summary>
		/// Allocates the two five-slot arrays; every other constructor chains here first.
		/// </summary>
		public OutputConfig() {
			this.Functions = new Code4OutputConfiguration[5];
			this.Displays = new Code11OutputDisplayOption[5];
		}

		public OutputConfig(string inStr)
			: this() {
			this.FromString(inStr);
		}

		/// <summary>
		/// All outputs start enabled, normally open and not toggling; output4 alone turns on the 1
		/// Hz toggle. Slots 1 to 4 and displays 1 to 4 keep the enum's zero value.
		/// </summary>
		public OutputConfig(CodeOutput x)
			: this() {
			this.Enabled = true;
			this.NormallyOpen = true;
			this.Toggle = false;
			this.Displays[0] = Code11OutputDisplayOption.None;

			switch (x) {
				case CodeOutput.output1: {
						this.OutputFunction = Code4OutputConfiguration.DoorOpened;
						this._name = "Door Open";
						break;
					}
				case CodeOutput.output2: {
						this.OutputFunction = Code4OutputConfiguration.DoorClosed;
						this._name = "Door Closed";
						break;
					}
				case CodeOutput.output3: {
						this.OutputFunction = Code4OutputConfiguration.FaultUnderTemperature;
						this._name = "Under Temperature";
						break;
					}
				case CodeOutput.output4: {
						this.Toggle = true;
						this.OutputFunction = Code4OutputConfiguration.FaultAnyFault;
						this._name = "Door Fault";
						break;
					}
				case CodeOutput.output5: {
						this.OutputFunction = Code4OutputConfiguration.LockedAnyLockMode;
						this._name = "Door Locked";
						break;
					}
				case CodeOutput.output6: {
						this.OutputFunction = Code4OutputConfiguration.Normal;
						this._name = "Automatic Mode";
						break;
					}
				// Outputs 7 to 12 get the same defaults as output1.
				default: {
						this.OutputFunction = Code4OutputConfiguration.DoorOpened;
						this._name = "Door Open";
						break;
					}
			}
		}

		public OutputConfig(ISMCSettings sets, CodeOutput opt)
			: this() {
			this.Name = (string)sets.getValue(KeyName(opt)).Data;
			this.OutputOptions = (Flag6OutputOptions)(int)sets.getValue(KeyOutputOptions(opt)).Data;
			// The advanced-options string must decode to at least ten bytes: bytes 0 to 4 fill
			// Functions and bytes 5 to 9 fill Displays.
			string outString = (string)sets.getValue(KeyOutputCodes(opt)).Data;
			byte[] outarry = HexString.HexStringToByteArray(outString);

			for (int i = 0; i < 5; ++i) {
				this.Functions[i] = (Code4OutputConfiguration)outarry[i];
				this.Displays[i] = (Code11OutputDisplayOption)outarry[5 + i];
			}
			// Runs after the slot loop, so the separate function key overrides slot 0 of the
			// decoded string.
			this.OutputFunction = (Code4OutputConfiguration)(int)sets.getValue(KeyOutputFunction(opt)).Data;
		}

		/// <summary>
		/// Mirror of the settings constructor; the name written is the Name getter's result, which
		/// may be the fallback description.
		/// </summary>
		public void ChangeSettings(ISMCSettings sets, CodeOutput opt, UpdateReason reason) {
			sets.setValue(KeyName(opt), new Metadata<string>(Name), reason);
			sets.setValue(KeyOutputFunction(opt), new Metadata<int>((int)OutputFunction), reason);
			sets.setValue(KeyOutputOptions(opt), new Metadata<int>((int)OutputOptions), reason);

			// Slot functions go into bytes 0 to 4 and displays into 5 to 9, the layout the
			// settings constructor decodes.
			byte[] output_bytes = new byte[10];
			for (int i = 0; i < 5; ++i) {
				output_bytes[i] = (byte)Functions[i];
				output_bytes[5 + i] = (byte)Displays[i];
			}

			string outputString = HexString.ByteArrayToHexString(output_bytes);
			sets.setValue(KeyOutputCodes(opt), new Metadata<string>(outputString), reason);
		}

		/// <summary>
		/// Same 20-byte space-padded encoding as for inputs, built from the raw field rather than
		/// the Name fallback.
		/// </summary>
		public byte[] GetOutputName() {
			var chars = _name.ToCharArray();
			var bytes = new byte[20];

			for (int i = 0; i < 20; ++i) {
				bytes[i] = (byte)' ';
			}

			int numChars = Math.Min(chars.Length, 20);
			for (int i = 0; i < numChars; ++i) {
				bytes[i] = (byte)chars[i];
			}

			return bytes;
		}

		public void SetOutputName(string inStr) {
			var str = string.Copy(inStr);
		}

		/// <summary>
		/// Unlike the input version, this copies the 19 bytes unfiltered, NULs included, which is
		/// why the Name getter checks for an all-NUL field.
		/// </summary>
		public void SetOutputName(byte[] bs, int n) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (bs.Length >= (n + 19)) {
				for (int b = 0; b < 19; b++) {
					sb.Append((char)bs[n + b]);
				}
			}

			this._name = sb.ToString();
		}

		/// <summary>
		/// Layout: byte 0 options, byte 1 main function, bytes 2 to 21 name; the other four slots
		/// and all displays are left out.
		/// </summary>
		public override string ToString() {
			var result = new byte[22];

			byte[] name = GetOutputName();
			result[0] = (byte)OutputOptions;
			result[1] = (byte)OutputFunction;

			for (int i = 0; i < 20; ++i) {
				result[i + 2] = name[i];
			}
			return HexString.ByteArrayToHexString(result);
		}

		/// <summary>
		/// No length check: fewer than two decoded bytes throws, and fewer than 21 leaves the name
		/// empty.
		/// </summary>
		public void FromString(string inStr) {
			var output = HexString.HexStringToByteArray(inStr);
			OutputOptions = (Flag6OutputOptions)output[0];
			OutputFunction = (Code4OutputConfiguration)output[1];
			SetOutputName(output, 2);
		}
	}

}
