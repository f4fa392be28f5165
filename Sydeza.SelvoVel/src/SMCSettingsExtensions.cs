using System;

namespace Sydeza.SelvoVel
{
	public static class SMCSettingsExtensions
	{
		/// <summary>
		/// The value stored under key as a T, or fallback when the settings hold no such key.
		/// </summary>
		public static T Get<T>(this ISMCSettings settings, string key, T fallback)
		{
			return settings.DataContainsKey(key) ? (T)Convert.ChangeType(settings.getValue(key).Data, typeof(T)) : fallback;
		}
	}
}
