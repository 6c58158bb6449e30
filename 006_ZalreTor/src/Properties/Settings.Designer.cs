namespace ZalreTor.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devhost.example\\SQLEXPRESS_DEV;Initial Catalog=DD_DUE_INTEGRAZIONE_PRESTASHOP" +
            ";Integrated Security=True")]
        public string DD_DUE_PRESTASHOP_INTEGRAZIONEConnectionString {
            get {
                return ((string)(this["DD_DUE_PRESTASHOP_INTEGRAZIONEConnectionString"]));
            }
        }
    }
}
