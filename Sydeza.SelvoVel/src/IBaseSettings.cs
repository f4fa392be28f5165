using System;

namespace Sydeza.SelvoVel
{
	/// <summary>
	/// Persistent program settings that are loaded and announce when they change.
	/// </summary>
	public interface IBaseSettings
	{
		/// <summary>
		/// Raised after the settings have been saved.
		/// </summary>
		event EventHandler<EventArgs> SettingsChanged;

		/// <summary>
		/// Loads the stored values, replacing unusable ones with defaults.
		/// </summary>
		void Load();
	}
}
