/*
 * Tells handlers why settings changed and which key was involved. Each constructor first runs the
 * parameterless one, which defaults to ResetToDefaults with an empty key, and then overwrites what
 * it was given.
 */
using System;
using Sydeza.SelvoVel;

namespace Sydeza.SelvoVel
{
	public class SettingsChangedEventArgs : EventArgs
	{
		private UpdateReason reason;
		private string settingsKey;
		public string SettingsKey {
			get { return settingsKey; }
			set { settingsKey = value; }
		}
		
		public UpdateReason Reason {
			get { return reason; }
			set { reason = value; }
		}
		
		
		public SettingsChangedEventArgs()
		{	
			reason = UpdateReason.ResetToDefaults;
			settingsKey = String.Empty;
		}
		
		public SettingsChangedEventArgs(UpdateReason x)
			: this()
		{
			reason = x;
		}
		public SettingsChangedEventArgs(UpdateReason x, string key)
			: this()
		{
			settingsKey = key;
			reason = x;
		}
	}
}
