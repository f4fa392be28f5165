using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Sydeza.SelvoVel.SerialPortFix
{
	/// <summary>
	/// Clears the abort-on-error flag (fAbortOnError, bit 14 of the DCB flags) of a Windows COM port
	/// before SerialPort opens it. SerialPort never clears that flag itself, so when another program
	/// has left it set, every read and write after a line error fails. Anything that goes wrong here
	/// is left for the open that follows to report; off Windows (Mono on Linux) it does nothing.
	/// </summary>
	public static class SerialPortFixer
	{
		public static void Execute(string portName)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;
			using (SafeFileHandle handle = CreateFile(@"\\.\" + portName, 0xC0000000, 0, IntPtr.Zero, 3, 0, IntPtr.Zero))
			{
				if (handle.IsInvalid)
					return;
				Dcb dcb = new Dcb();
				dcb.DCBlength = (uint)Marshal.SizeOf(dcb);
				if (GetCommState(handle, ref dcb))
				{
					dcb.Flags &= ~(1u << 14);
					SetCommState(handle, ref dcb);
				}
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct Dcb
		{
			public uint DCBlength;
			public uint BaudRate;
			public uint Flags;
			public ushort wReserved;
			public ushort XonLim;
			public ushort XoffLim;
			public byte ByteSize;
			public byte Parity;
			public byte StopBits;
			public byte XonChar;
			public byte XoffChar;
			public byte ErrorChar;
			public byte EofChar;
			public byte EvtChar;
			public ushort wReserved1;
		}

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr template);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool GetCommState(SafeFileHandle file, ref Dcb dcb);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetCommState(SafeFileHandle file, ref Dcb dcb);
	}
}
