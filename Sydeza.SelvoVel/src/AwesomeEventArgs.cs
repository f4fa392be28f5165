/*
 * Carries one AwesomeData value to event handlers; Data stays settable after construction.
 */
using System;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel
{
	public class AwesomeEventArgs : EventArgs
	{
		public AwesomeData Data { get; set; }
		public AwesomeEventArgs(AwesomeData data)
		{
			this.Data = data;
		}
	}
}
