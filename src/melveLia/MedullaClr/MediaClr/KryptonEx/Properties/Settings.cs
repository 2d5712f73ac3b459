/*
 * Gives this assembly one shared application-settings object, reached through Settings.Default; no
 * individual settings are declared here.
 */
namespace melveLia.MedullaClr.MediaClr.KryptonEx.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        public Settings()
        {
        }
        /// <summary>
        /// Created once when the type initializes. Synchronized wraps it so that calls from several
        /// threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    }
}
