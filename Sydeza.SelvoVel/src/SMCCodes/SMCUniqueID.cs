using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Sydeza.SelvoVel.SMCCodes {
	/// <summary>
	/// Six-byte device identifier; equality compares all six bytes, while hashing uses only the
	/// first four and ordering compares the hash, then byte5 and byte6.
	/// </summary>
	public class SMCUniqueID : IComparable, IEquatable<SMCUniqueID>, IComparable<SMCUniqueID> {
		readonly byte[] _id6;

		public byte byte1 {
			get {
				return this._id6[0];
			}
		}

		public byte byte2 {
			get {
				return this._id6[1];
			}
		}

		public byte byte3 {
			get {
				return this._id6[2];
			}
		}

		public byte byte4 {
			get {
				return this._id6[3];
			}
		}

		public byte byte5 {
			get {
				return this._id6[4];
			}
		}

		public byte byte6 {
			get {
				return this._id6[5];
			}
		}

		/// <summary>
		/// Returns the internal array itself, so writes through it change this identifier.
		/// </summary>
		public byte[] ID6 {
			get {
				return this._id6;
			}
		}

		public SMCUniqueID() {
			// The default identifier is 00 00 00 00 00 01; it is also kept when a byte array is
			// too short.
			this._id6 = new byte[] { 0, 0, 0, 0, 0, 1 };
		}

		public SMCUniqueID(byte[] bs)
			: this(bs, 0) {
		}

		public SMCUniqueID(byte[] bs, int n)
			: this() {
			// When fewer than six bytes remain from offset n, the default identifier is left in
			// place and no exception is raised.
			if (bs.Length < n + 6) {
			}
			else {
				for (int b = 0; b < 6; b++) {
					this._id6[b] = bs[n + b];
				}
			}
		}

		/// <summary>
		/// BitConverter gives the low-order byte first on little-endian machines, so the low six
		/// bytes of the value become byte1..byte6.
		/// </summary>
		public SMCUniqueID(Int64 value) : this(BitConverter.GetBytes(value), 0) { }

		public Int64 Value64 {
			get {
				// Two zero bytes pad the six ID bytes to eight for ToInt64; the result is never
				// negative and round-trips with the Int64 constructor.
				byte[] bytes = new byte[] { this.byte1, this.byte2, this.byte3, this.byte4, this.byte5, this.byte6, 0, 0 };
				return BitConverter.ToInt64(bytes, 0);
			}
		}

		public SMCUniqueID(string inStr) {
			// Every non-hex character is stripped, so separators such as ':' or '-' are accepted;
			// "12:34" becomes "000000001234".
			Regex regex = new Regex("[^a-fA-F0-9]");
			string list = regex.Replace(inStr, "");
			// Pads short input on the left to twelve digits; input longer than twelve digits is
			// not truncated, so the array may exceed six bytes.
			list = list.PadLeft(12, '0');
			this._id6 = HexString.HexStringToByteArray(list);
		}

		public string ToString(CultureInfo culture) {
			return this.ToString();
		}

		public override string ToString() {
			return HexString.ByteArrayToHexString(_id6);
		}

		public override bool Equals(object obj) {
			if (obj == null)
				return false;
			SMCUniqueID uid = obj as SMCUniqueID;

			return Equals(uid);
		}

		public override int GetHashCode() {
			// Built from bytes 3..0 only, so identifiers differing only in byte5 or byte6 share a
			// hash code.
			return BitConverter.ToInt32(new byte[] { ID6[3], ID6[2], ID6[1], ID6[0] }, 0);
		}

		#region IEquatable<SMCUniqueID> Members

		public bool Equals(SMCUniqueID uid) {
			if (uid != null)
				if (uid.ID6[0] == ID6[0] && uid.ID6[1] == ID6[1] && uid.ID6[2] == ID6[2] && uid.ID6[3] == ID6[3] && uid.ID6[4] == ID6[4] && uid.ID6[5] == ID6[5])
					return true;
			return false;
		}

		#endregion

		#region IComparable<SMCUniqueID> Members

		public int CompareTo(SMCUniqueID other) {
			// Ordering is by hash, then byte5 and byte6, not byte order; a null argument throws.
			if (Equals(other))
				return 0;
			int c = GetHashCode().CompareTo(other.GetHashCode());
			if (c != 0)
				return c;
			c = ID6[4].CompareTo(other.ID6[4]);
			return c != 0 ? c : ID6[5].CompareTo(other.ID6[5]);
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj) {
			if (obj == null)
				return 1;

			SMCUniqueID uid = obj as SMCUniqueID;
			if (uid != null)
				return CompareTo(uid);

			throw new ArgumentException("Object is not SMCUniqueID");
		}

		#endregion

		public static bool operator ==(SMCUniqueID a, SMCUniqueID b) {
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b)) {
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null)) {
				return false;
			}

			// Return true if the fields match:
			return a.Equals(b);
		}

		public static bool operator !=(SMCUniqueID a, SMCUniqueID b) {
			return !(a == b);
		}

	}
}
