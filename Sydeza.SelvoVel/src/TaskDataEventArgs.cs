/*
 * Carries one FunctionTaskData value to event handlers; Data stays settable after construction.
 */
using System;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel
{
	public class TaskDataEventArgs : EventArgs
	{
		public FunctionTaskData Data { get; set; }
		public TaskDataEventArgs(FunctionTaskData data)
		{
			this.Data = data;
		}
	}
}
