/*
 * Converts raw ADC counts to motor volts and holds scale factors for amps and millimetres.
 */
namespace Sydeza.SelvoVel.SMCCodes
{
	public class SmcConstants
	{				 
		public static double MotorVoltage ( int adc )
		{
			return 0.0391 * adc + 0.1632;
		}

		private const double MotorVoltageAdcToVolts = 0.039362695;
		public const double MotorCurrentAdcToAmps = 0.02975;
		public const double HallCountTomm = 0.1;
	}
}
