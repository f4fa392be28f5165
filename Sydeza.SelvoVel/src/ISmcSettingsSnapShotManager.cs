/*
 * Holds one settings instance and one repository, both replaceable.
 */
namespace Sydeza.SelvoVel
{
	public interface ISMCSettingsSnapshotManager
	{
		ISMCSettings Settings { get; set; }
		ISMCSettingsRepository Repository { get; set; }
		
	}
}
