using System.Collections.Generic;
using System.Globalization;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.SMCCodes {
	/// <summary>
	/// One of the 16 custom output codes: sixteen output functions with fifteen operations between
	/// them, an invert flag per function, and a description of up to 20 characters.
	/// </summary>
	public class CustomOutputCodeConfig {
		/// <summary>
		/// Four keys per code, in the order nots, operations, functions, description.
		/// </summary>
		public static IEnumerable<string> CustomOutputstrings {
			get {
				for (int i = 0; i < 16; i++) {
					yield return KeyOutputNots(i);
					yield return KeyOutputOperations(i);
					yield return KeyOutputFunctions(i);
					yield return KeyDescription(i);
				}
			}
		}

		/// <summary>
		/// An int: bit n set inverts function n.
		/// </summary>
		public static string KeyOutputNots(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomOutputCode{0}Nots", n);
		}

		/// <summary>
		/// Hex text of the fifteen operation bytes.
		/// </summary>
		public static string KeyOutputOperations(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomOutputCode{0}Operations", n);
		}

		/// <summary>
		/// Hex text of the sixteen function bytes.
		/// </summary>
		public static string KeyOutputFunctions(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomOutputCode{0}Functions", n);
		}

		public static string KeyDescription(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomOutputCode{0}Description", n);
		}

		public string Description { get; set; }

		public Code4OutputConfiguration[] OutputActions { get; set; }

		public Code10OutputOperation[] OperationCodes { get; set; }

		public bool[] Nots { get; set; }

		public CustomOutputCodeConfig() {
			this.Description = string.Empty;
			this.OutputActions = new Code4OutputConfiguration[16];
			this.OperationCodes = new Code10OutputOperation[15];
			this.Nots = new bool[16];
		}

		/// <summary>
		/// Defaults for code index: a single uninverted DoorOpened function, every operation None
		/// (which ends the chain), and the description "Custom Code index".
		/// </summary>
		public CustomOutputCodeConfig(int index)
			: this() {
			this.Description = string.Format(CultureInfo.InvariantCulture, "Custom Code {0}", index);
			for (int i = 0; i < 15; i++) {
				this.OperationCodes[i] = Code10OutputOperation.None;
			}
		}

		public CustomOutputCodeConfig(ISMCSettings sets, int n)
			: this() {
			int nots = (int)sets.getValue(KeyOutputNots(n)).Data;
			byte[] ops = HexString.HexStringToByteArray((string)sets.getValue(KeyOutputOperations(n)).Data);
			byte[] funcs = HexString.HexStringToByteArray((string)sets.getValue(KeyOutputFunctions(n)).Data);
			this.Description = (string)sets.getValue(KeyDescription(n)).Data;

			for (int i = 0; i < 16; i++) {
				this.OutputActions[i] = (Code4OutputConfiguration)funcs[i];
				this.Nots[i] = (nots & (1 << i)) != 0;
				if (i < 15)
					this.OperationCodes[i] = (Code10OutputOperation)ops[i];
			}
		}

		/// <summary>
		/// Writes the same four keys, in the formats the custom output code packets use.
		/// </summary>
		public void ChangeSettings(ISMCSettings sets, int n, UpdateReason reason) {
			int nots = 0;
			byte[] ops = new byte[15];
			byte[] funcs = new byte[16];

			for (int i = 0; i < 16; i++) {
				funcs[i] = (byte)OutputActions[i];
				if (Nots[i])
					nots |= 1 << i;
				if (i < 15)
					ops[i] = (byte)OperationCodes[i];
			}

			sets.setValue(KeyOutputNots(n), new Metadata<int>(nots), reason);
			sets.setValue(KeyOutputOperations(n), new Metadata<string>(HexString.ByteArrayToHexString(ops)), reason);
			sets.setValue(KeyOutputFunctions(n), new Metadata<string>(HexString.ByteArrayToHexString(funcs)), reason);
			sets.setValue(KeyDescription(n), new Metadata<string>(Description), reason);
		}
	}
}
