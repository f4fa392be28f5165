/*
 * Carries one InterSMCData value to event handlers through a settable EventData property.
 */
using System;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel
{
	public class InterSMCEventArgs : EventArgs
	{
		public InterSMCData EventData { get; set; }
		public InterSMCEventArgs(InterSMCData data)
		{
			this.EventData = data;
		}
	}
}
