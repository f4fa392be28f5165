using System.Collections.Generic;
using System.Globalization;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.SMCCodes {
	/// <summary>
	/// One of the 16 custom flash patterns (display options Custom00 to Custom15): an on time, an
	/// off time, one byte each on the wire, and a description of up to 20 characters.
	/// </summary>
	public class CustomDisplayOptionConfig {
		/// <summary>
		/// Three keys per pattern, in the order on time, off time, description.
		/// </summary>
		public static IEnumerable<string> CustomDisplayOptionKeys {
			get {
				for (int i = 0; i < 16; i++) {
					yield return KeyOnTime(i);
					yield return KeyOffTime(i);
					yield return KeyDescription(i);
				}
			}
		}

		public static string KeyOnTime(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomDisplayOption{0}OnTime", n);
		}

		public static string KeyOffTime(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomDisplayOption{0}OffTime", n);
		}

		public static string KeyDescription(int n) {
			return string.Format(CultureInfo.InvariantCulture, "CustomDisplayOption{0}Description", n);
		}

		public int OnTime { get; set; }

		public int OffTime { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// Defaults for pattern index: equal on and off times of 10 and the description
		/// "Custom Flash index".
		/// </summary>
		public CustomDisplayOptionConfig(int index) {
			this.OnTime = 10;
			this.OffTime = 10;
			this.Description = string.Format(CultureInfo.InvariantCulture, "Custom Flash {0}", index);
		}

		public CustomDisplayOptionConfig(ISMCSettings sets, int n) {
			this.OnTime = (int)sets.getValue(KeyOnTime(n)).Data;
			this.OffTime = (int)sets.getValue(KeyOffTime(n)).Data;
			this.Description = (string)sets.getValue(KeyDescription(n)).Data;
		}

		/// <summary>
		/// Writes the same three keys, in the formats the custom flash packets use.
		/// </summary>
		public void ChangeSettings(ISMCSettings sets, int n, UpdateReason reason) {
			sets.setValue(KeyOnTime(n), new Metadata<int>(OnTime), reason);
			sets.setValue(KeyOffTime(n), new Metadata<int>(OffTime), reason);
			sets.setValue(KeyDescription(n), new Metadata<string>(Description), reason);
		}
	}
}
