namespace GALLERIO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        private static global::GALLERIO.Properties.Settings defaultInstance = ((global::GALLERIO.Properties.Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::GALLERIO.Properties.Settings())));
    }
}
