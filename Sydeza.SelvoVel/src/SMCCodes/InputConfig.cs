/*
 * Holds one input's configuration (display name, function code, option bits and a stored ID byte)
 * and converts it between three forms: a device settings store under per-input keys, a hex string
 * of a 22-byte record, and built-in defaults per input. The constructors load from one of these
 * forms. ChangeInputSettings writes back to the store, and ToString and FromString handle the hex
 * record. The Name setter and ValidInputName share one rule: a blank name, or one equal to a
 * function label, is replaced by the description of the current function.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.SMCCodes {
	public class InputConfig {
		/// <summary>
		/// Yields four keys for each of the eight inputs (32 in all), in the order name, function,
		/// number, options; keys are built lazily as the sequence is enumerated.
		/// </summary>
		public static IEnumerable<string> InputsKeys {
			get {
				foreach (var inp in InputConfig.Indices) {
					yield return NameKey(inp);
					yield return InputFunctionKey(inp);
					yield return InputIDKey(inp);
					yield return InputOptionsKey(inp);
				}
			}
		}

		/// <summary>
		/// Builds a new list on every read, so callers may modify the result without affecting
		/// later reads.
		/// </summary>
		public static IEnumerable<CodeInput> Indices {
			get {
				return new List<CodeInput> { CodeInput.input1, CodeInput.input2, CodeInput.input3, CodeInput.input4, CodeInput.input5, CodeInput.input6, CodeInput.input7, CodeInput.input8 };
			}
		}

		


		/// <summary>
		/// The enum value is formatted by its name, so input3 gives "input3Name"; the other key
		/// builders differ only in suffix.
		/// </summary>
		public static string NameKey(CodeInput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Name", inp);
		}
		public static string InputFunctionKey(CodeInput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Function", inp);
		}
		public static string InputOptionsKey(CodeInput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Options", inp);
		}
		public static string InputIDKey(CodeInput inp) {
			return string.Format(CultureInfo.InvariantCulture, "{0}Number", inp);
		}
		string name = string.Empty;

		public string Name {
			get {
				return this.name;
			}
			// Because a rejected name falls back to the description of inputFunction, set
			// InputFunction before Name when both change.
			set {
				if (ValidInputName(value)) {
					this.name = value;
				}
				else {
					this.name = InputFunctionLabelMaster.DescriptionForCode(inputFunction);
				}
			}
		}

		/// <summary>
		/// Also the function used when no case in the CodeInput constructor matches.
		/// </summary>
		Code3InputFunction inputFunction = Code3InputFunction.OpenCycleEntry;
		public Code3InputFunction InputFunction {
			get {
				return this.inputFunction;
			}
			set {
				this.inputFunction = value;
			}
		}

		/// <summary>
		/// Bitmask behind Enabled and NormallyOpen; each setter sets or clears only its own bit,
		/// leaving other bits as they are.
		/// </summary>
		Flag5InputOptions inputOptions = Flag5InputOptions.None;

		public bool Enabled {
			get {
				return (inputOptions & Flag5InputOptions.Enabled) == Flag5InputOptions.Enabled ? true : false;
			}
			set {
				if (value)
					inputOptions |= Flag5InputOptions.Enabled;
				else
					inputOptions &= ~Flag5InputOptions.Enabled;
			}
		}

		public bool NormallyOpen {
			get {
				return (inputOptions & Flag5InputOptions.NormallyOpen) == Flag5InputOptions.NormallyOpen ? true : false;
			}
			set {
				if (value)
					inputOptions |= Flag5InputOptions.NormallyOpen;
				else
					inputOptions &= ~Flag5InputOptions.NormallyOpen;
			}
		}

		public Flag5InputOptions Options {
			get {
				return this.inputOptions;
			}
		}

		public string ToolTipText {
			get {
				return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", InputFunction.ToString(), Enabled ? "Enabled" : "Disabled", NormallyOpen ? "Normally Open" : "Normally Closed");
			}
		}

		/// <summary>
		/// Kept only in the settings store under the "Number" key; ToString and FromString neither
		/// write nor read it.
		/// </summary>
		byte inputID = 0;

		public InputConfig(string inStr) {
			this.FromString(inStr);
		}

		/// <summary>
		/// Assigns the name field directly, so a stored name skips ValidInputName and is kept even
		/// if blank or equal to a label.
		/// </summary>
		public InputConfig(ISMCSettings sets, CodeInput inp) {
			this.name = (string)sets.getValue(NameKey(inp)).Data;
			this.InputFunction = (Code3InputFunction)(int)sets.getValue(InputFunctionKey(inp)).Data;
			this.inputOptions = (Flag5InputOptions)(int)sets.getValue(InputOptionsKey(inp)).Data;
			this.inputID = (byte)(int)sets.getValue(InputIDKey(inp)).Data;
		}

		/// <summary>
		/// Factory defaults per input; a value outside input1 to input8 keeps the field
		/// initialisers (no options, OpenCycleEntry, empty name).
		/// </summary>
		public InputConfig(CodeInput x) {
			switch (x) {
				case CodeInput.input1: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.LockMode1;
						this.inputID = 0;
						this.name = "Lock Door";
						break;
					}
				case CodeInput.input2: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.LockMode2;
						this.inputID = 0;
						this.name = "Disable Sensors";
						break;
					}
				case CodeInput.input3: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.OpenCycleAux;
						this.inputID = 0;
						this.name = "Proxy Card";
						break;
					}
				case CodeInput.input4: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.OpenCycleExit;
						this.inputID = 0;
						this.name = "Inside Sensor";
						break;
					}
				case CodeInput.input5: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.OpenCycleEntry;
						this.inputID = 0;
						this.name = "Outside Sensor";
						break;
					}
				case CodeInput.input6: {
						this.inputOptions = Flag5InputOptions.Enabled | Flag5InputOptions.NormallyOpen;
						this.inputFunction = Code3InputFunction.Fire;
						this.inputID = 0;
						this.name = "Fire";
						break;
					}
				case CodeInput.input7: {
						// Inputs 7 and 8 leave NormallyOpen clear, so they default to normally
						// closed.
						this.inputOptions = Flag5InputOptions.Enabled;
						this.inputFunction = Code3InputFunction.SafetyBeamOpen;
						this.inputID = 0;
						this.name = "Safety Beam 1";
						break;
					}
				case CodeInput.input8: {
						this.inputOptions = Flag5InputOptions.Enabled;
						this.inputFunction = Code3InputFunction.SafetyBeamOpen;
						this.inputID = 0;
						this.name = "Safety Beam 2";
						break;
					}
			}
		}

		/// <summary>
		/// Writes the Name property, so the stored text is whatever the setter last accepted or
		/// substituted.
		/// </summary>
		public void ChangeInputSettings(ISMCSettings sets, CodeInput inp, UpdateReason reason) {
			sets.setValue(NameKey(inp), new Metadata<string>(Name), reason);
			sets.setValue(InputFunctionKey(inp), new Metadata<int>((int)inputFunction), reason);
			sets.setValue(InputOptionsKey(inp), new Metadata<int>((int)inputOptions), reason);
			sets.setValue(InputIDKey(inp), new Metadata<int>((int)inputID), reason);
		}

		/// <summary>
		/// Produces a fixed 20-byte field: "Fire" becomes F, i, r, e followed by 16 spaces; longer
		/// names are cut at 20 characters.
		/// </summary>
		public byte[] GetInputName() {
			var chars = name.ToCharArray();
			var bytes = new byte[20];

			for (int i = 0; i < 20; ++i) {
				bytes[i] = (byte)' ';
			}

			int numChars = Math.Min(chars.Length, 20);
			for (int i = 0; i < numChars; ++i) {
				// The char-to-byte cast keeps only the low 8 bits of each character.
				bytes[i] = (byte)chars[i];
			}

			return bytes;
		}

		public void cSetInputName(string inStr) {
			var str = string.Copy(inStr);
		}

		/// <summary>
		/// Reads 19 bytes from offset n and keeps only printable ASCII (32 to 126), so padding
		/// spaces survive but NUL and 0xFF bytes are dropped; if fewer than n+19 bytes exist the
		/// name becomes empty.
		/// </summary>
		public void SetInputName(byte[] bs, int n) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (bs.Length >= (n + 19)) {
				for (int b = 0; b < 19; b++) {
					int c = bs[n + b];
					if (c >= ' ' && c < 127)
						sb.Append((char)c);
				}
			}

			this.name = sb.ToString();
		}

		/// <summary>
		/// Record layout: byte 0 options, byte 1 function, bytes 2 to 21 the space-padded name;
		/// only the low byte of each enum is kept.
		/// </summary>
		public override string ToString() {
			var inputinfo = new byte[22];

			byte[] name = GetInputName();
			inputinfo[0] = (byte)inputOptions;
			inputinfo[1] = (byte)inputFunction;

			for (int i = 0; i < 20; ++i) {
				inputinfo[i + 2] = name[i];
			}
			return HexString.ByteArrayToHexString(inputinfo);
		}

		/// <summary>
		/// With three or more bytes the options and function are decoded; the name is always reset,
		/// and becomes empty for a record shorter than 21 bytes.
		/// </summary>
		public void FromString(string inStr) {
			var inputinfo = HexString.HexStringToByteArray(inStr);
			if (inputinfo.Length > 2) {
				inputOptions = (Flag5InputOptions)inputinfo[0];
				inputFunction = (Code3InputFunction)inputinfo[1];
			}
			SetInputName(inputinfo, 2);
		}

		/// <summary>
		/// A null name throws on the Length check.
		/// </summary>
		private bool ValidInputName(string inpName) {
			if (inpName.Length == 0)
				return false;

			// Each filler character is tested alone, so a name made only of spaces is rejected
			// while a mix of spaces and NULs passes.
			foreach (var look in new string[] { " ", "\0", "ÿ" }) {
				if (inpName.Replace(look, "") == string.Empty)
					return false;
			}

			var lab_fac = new InputFunctionLabelFactory();
			// Names equal to any function label, compared case-insensitively through ToUpper, are
			// rejected so that a label is never stored as a custom name.
			foreach (var lab in lab_fac.GetList()) {
				if (inpName.ToUpper() == lab.Name.ToUpper()) {
					return false;
				}
			}

			return true;
		}
	}
}
