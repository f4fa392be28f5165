/*
 * Internal class with only an empty parameterless constructor.
 */
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.PacketInformation;
namespace Sydeza.CommonUtils.WinForms
{
	class InstallNoteExtras
	{
		public InstallNoteExtras()
		{

		}
	}
}
