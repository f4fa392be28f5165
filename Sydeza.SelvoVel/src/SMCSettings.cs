/*
 * Concrete, member-less SMCSettingsBase that FolderRepository fills from each file.
 */
namespace Sydeza.SelvoVel
{
    public class SMCSettings : SMCSettingsBase
    {
        public SMCSettings()
        {
        }
    }
}
