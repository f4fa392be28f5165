/*
 * Enum of four drawing file kinds, with implicit values zero to three.
 */
using Sydeza.SelvoVel.DoorController;

namespace Sydeza.SmcView.Export
{
	public enum DrawingFile
	{
        Wiring,
        Power,
		OverView,
        MotFile
	}
	

	
}
