/*
 * Completes the generated partial settings class with a public constructor and two handler stubs
 * for setting changes and saves, all with empty bodies.
 */
namespace Sydeza.SmcView.Properties {
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
