using System.ComponentModel;
using System.Configuration;

namespace Velbenix.Properties {
    
    // Mono's settings provider writes a value that was neither read nor set in this run as
    // empty, so that setting would lose its default at the next start. Every value is set once
    // before saving, so each is written as it stands.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
