/*
 * Summarises one run of Cdt records. The constructor copies the records and precomputes peak motor
 * speed, net position change, first and peak MotorPWM, and peak CurrentPWM. Summary and Info
 * format these values with a readable state name taken from the first record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sydeza.SelvoVel.PacketInformation;

namespace ContDataView
{
	public class MovementInfo
	{
		private readonly List<Cdt> data;
		private readonly int maxspd;
		private readonly int distance;
		private readonly int mpwm;
		private readonly int ipwm;
		private readonly int mcl;
		
		/// <summary>
		/// The list must not be empty, because Max, First and Last throw InvalidOperationException
		/// on an empty sequence.
		/// </summary>
		public MovementInfo(List<Cdt> data)
		{
			this.data = new List<Cdt>(data);
			maxspd = data.Select(y => y.MotorSpeed).Max();
			// This is a net change, so it is negative when Position falls; for example, 120 to 100
			// gives -20.
			distance = data.Last().Position - data.First().Position;
			
			ipwm = data.First().MotorPWM;
			mpwm = data.Select(y => y.MotorPWM).Max();
			mcl = data.Select(y => y.CurrentPWM).Max();
		}
		
		public string Summary
		{
			get {
				if (data.Count > 0) {
					var info = new StringBuilder();
					var text = StateName(data[0].State);
					info.AppendFormat("State {0} Max Speed {1} Distance {2}", text, maxspd, distance);
					info.AppendFormat(" PWM i{0} m{1} ", ipwm, mpwm);
					info.AppendFormat(" CL m{0} ", mcl);
					return info.ToString();
				}
				return "Empty";
			}
		}
		
		public string Info
		{
			get {
				if (data.Count > 0) {
					var info = new StringBuilder();
					var text = StateName(data[0].State);
					// The name is left-aligned in 8 columns and the speed right-aligned in 4, for
					// example "Forward    37".
					info.Append(string.Format("{0,-8} {1,4}", text, maxspd));
					// Distance and initial PWM are added only for runs whose state is 3 (Stop).
					if (data[0].State == 3) {
						info.Append(string.Format(" {0}", distance));
						info.Append(string.Format(" {0}", ipwm));
					}
					return info.ToString();
				}
				return "Empty";
			}
		}
		private string StateName(int state)
		{
			switch (state) {
				case 0:
					return "Coast";
				case 1:
					return "Forward";
				case 2:
					return "Backward";
				case 3:
					return "Stop";
				case 4:
					return "Lock";
				default:
					// Unknown states fall back to the number itself.
					return string.Format("{0}", state);
			}
		}
		public List<Cdt> Data {
			get {
				return data;
			}
		}
	}
}
