/*
 * Hands a list of Cdt records to event handlers; the constructor stores the caller's list
 * reference itself, replacing the initial empty one.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel
{
	public class ContTwoEventArgs : EventArgs
	{
		private readonly List<Cdt> dataList = new List<Cdt>();
		
		public ICollection<Cdt> DataList {
			get { return dataList; }
		}
		
		public ContTwoEventArgs(List<Cdt> data)
		{
			this.dataList = data;
		}
	}
}
