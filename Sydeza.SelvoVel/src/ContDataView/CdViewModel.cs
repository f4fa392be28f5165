/*
 * Groups a flat sequence of Cdt records from settings into consecutive runs, each wrapped in a
 * MovementInfo and kept in moveData. UseSettings builds the runs and raises DataLoaded, and Clear
 * empties them and raises it too. ContTwoData flattens the runs back into one sequence in their
 * stored order.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;

namespace ContDataView
{
	public class CdViewModel
	{
		public event EventHandler<EventArgs> DataLoaded;
		private void OnDataLoaded(EventArgs e)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			var dataLoaded = DataLoaded;
			if (dataLoaded != null) {
				dataLoaded(this, e);
			}
		}
		private void OnDataLoaded()
		{
			OnDataLoaded(new EventArgs());
		}
		
		public event EventHandler<EventArgs> DataChanged;
		private void OnDataChanged(EventArgs e)
		{
			var dataChanged = DataChanged;
			if (dataChanged != null) {
				dataChanged(this, e);
			}
		}
		
		public void UseSettings(ISMCSettings settings)
		{
			var data = settings.ContTwoData;
			// Empty input returns early, leaving moveData unchanged and raising no event.
			if (data.Count < 1)
				return;
			
			// New runs are appended to whatever moveData already holds; call Clear first to
			// replace them.
			var tempList = new List<Cdt>();
			var previous = data[0];
			for (int i = 0; i < data.Count; i++) {
				var current = data[i];
				// A run ends when State changes or Counter drops. For example, states 1,1,3 with
				// counters 5,6,7 give runs [5,6] and [7]. The first pass compares a record with
				// itself, so it never splits.
				if (current.State != previous.State || current.Counter < previous.Counter) {
					UseTempList(tempList);
					tempList.Add(data[i]);
				} else {
					tempList.Add(data[i]);
				}
				previous = current;
			}
			// Flushes the final run, which no boundary closed.
			UseTempList(tempList);
			OnDataLoaded(new EventArgs());
		}
		
		private void UseTempList(List<Cdt> tempList)
		{
			// Skipping empty lists matters because MovementInfo needs at least one record.
			if (tempList.Count > 0) {
				var another = new MovementInfo(tempList);
				moveData.Add(another);
				// Clearing does not affect the new MovementInfo, because its constructor made its
				// own copy of the list.
				tempList.Clear();
			}
		}
		

		public string Info {
			get {
				return string.Format("moveData.count {0}", moveData.Count);
			}
		}
		
		public List<MovementInfo> Data {
			get {
				return moveData;
			}
		}
		
		public List<MovementInfo> moveData = new List<MovementInfo>();
		
		public void Clear()
		{
			moveData.Clear();
			OnDataLoaded();
		}
		
		public IEnumerable<Cdt> ContTwoData {
			get {
				foreach (var groupData in Data) {
					foreach (var cdt in groupData.Data) {
						yield return cdt;
					}
				}
			}
		}
	}

}
