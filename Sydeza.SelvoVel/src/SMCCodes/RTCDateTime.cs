using System;

namespace Sydeza.SelvoVel.SMCCodes {
	/// <summary>
	/// The controller's real-time-clock date and time, packed in 32 bits and sent little-endian:
	/// bits 0-5 seconds, 6-11 minutes, 12-16 hours, 17-21 day, 22-25 month, 26-31 years since
	/// 2000. The set-clock packet sends the same four bytes followed by the day of the week
	/// (0 = Sunday). Zero, or any value that is not a real date, reads as DateTime.MinValue.
	/// </summary>
	public class RTCDateTime {
		readonly uint value;

		public RTCDateTime(uint value) {
			this.value = value;
		}

		public RTCDateTime(byte[] bs, int n)
			: this(BitConverter.ToUInt32(bs, n)) {
		}

		/// <summary>
		/// Dates outside 2000 to 2063 cannot be packed and are kept as 0, "not set".
		/// </summary>
		public RTCDateTime(DateTime dt) {
			if (dt.Year >= 2000 && dt.Year <= 2063)
				this.value = (uint)(dt.Second | dt.Minute << 6 | dt.Hour << 12 | dt.Day << 17 | dt.Month << 22 | (dt.Year - 2000) << 26);
		}

		public DateTime GetDateTime() {
			try {
				return new DateTime(2000 + (int)(value >> 26), (int)(value >> 22) & 0x0F, (int)(value >> 17) & 0x1F,
					(int)(value >> 12) & 0x1F, (int)(value >> 6) & 0x3F, (int)value & 0x3F);
			}
			catch (ArgumentOutOfRangeException) {
				return DateTime.MinValue;
			}
		}

		public byte[] bytes5() {
			byte[] bs = new byte[5];
			BitConverter.GetBytes(value).CopyTo(bs, 0);
			bs[4] = (byte)GetDateTime().DayOfWeek;
			return bs;
		}
	}
}
