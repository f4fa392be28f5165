using System;
using System.Globalization;

namespace Sydeza.SelvoVel.SMCCodes {
	/// <summary>
	/// One record of the controller's fault log, 9 bytes on the wire: the record index (2 bytes,
	/// little-endian), the fault code, the ambient and case temperatures, and the RTC date and time
	/// (4 bytes, see RTCDateTime). The settings keep each record under KeyString as the hex string
	/// of those 9 bytes.
	/// </summary>
	public class SMCFaultRecordN {
		const string KeyPrefix = "FaultIndex";

		public ushort Index { get; private set; }
		public Code1FaultStatus FaultCode { get; private set; }
		public byte AmbTemp { get; private set; }
		public byte CaseTemp { get; private set; }
		public DateTime DateTime { get; private set; }

		public SMCFaultRecordN()
			: this(new byte[9], 0) {
		}

		public SMCFaultRecordN(string inStr)
			: this(HexString.HexStringToByteArray(inStr), 0) {
		}

		public SMCFaultRecordN(byte[] bs, int n) {
			this.Index = BitConverter.ToUInt16(bs, n);
			this.FaultCode = (Code1FaultStatus)bs[n + 2];
			this.AmbTemp = bs[n + 3];
			this.CaseTemp = bs[n + 4];
			this.DateTime = new RTCDateTime(bs, n + 5).GetDateTime();
		}

		public byte[] bytes9 {
			get {
				byte[] bs = new byte[9];
				BitConverter.GetBytes(this.Index).CopyTo(bs, 0);
				bs[2] = (byte)this.FaultCode;
				bs[3] = this.AmbTemp;
				bs[4] = this.CaseTemp;
				Array.Copy(new RTCDateTime(this.DateTime).bytes5(), 0, bs, 5, 4);
				return bs;
			}
		}

		public string DateString {
			get {
				return this.DateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
			}
		}

		public string TimeString {
			get {
				return this.DateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
			}
		}

		public string KeyString {
			get {
				return KeyStringForIndex(this.Index);
			}
		}

		public static string KeyStringForIndex(ushort index) {
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}", KeyPrefix, index);
		}

		public static bool isFaultKeyName(string key) {
			return key.StartsWith(KeyPrefix, StringComparison.Ordinal);
		}

		public override string ToString() {
			return HexString.ByteArrayToHexString(this.bytes9);
		}
	}
}
