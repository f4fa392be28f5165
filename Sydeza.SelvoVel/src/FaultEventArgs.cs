/*
 * Describes a fault event by its code and an index. The parameterless constructor sets none and 0,
 * and the other constructors then overwrite these values.
 */
using System;

namespace Sydeza.SelvoVel
{
	public class FaultEventArgs : EventArgs
	{
		public uint FaultIndex;
		private FaultEventCode faultEvent;
		public FaultEventCode FaultEvent {
			get { return faultEvent; }
			set { faultEvent = value; }
		}
		
		public FaultEventArgs()
		{
			faultEvent = FaultEventCode.none;
			FaultIndex = 0;
		}
		
		public FaultEventArgs(FaultEventCode x)
			: this()
		{
			faultEvent = x;
		}
		public FaultEventArgs(FaultEventCode x, uint ind)
			: this()
		{
			FaultIndex = ind;
			faultEvent = x;
		}
	}
}
