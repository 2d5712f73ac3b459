namespace ProdrenalinApplication.Properties {
    
    /// <summary>
    /// The program's user settings; Program saves them when the main window has closed.
    /// </summary>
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
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    }
}
