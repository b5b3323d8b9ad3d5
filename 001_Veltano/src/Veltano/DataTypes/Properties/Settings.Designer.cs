namespace Veltano.DataTypes.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbhost.example\\SQL2005;Initial Catalog=EDATAPOSSERVER;Persist Security Info=Tru" +
            "e;User ID=sa;Password=<password>")]
        public string EDATAPOSSERVERConnectionString {
            get {
                return ((string)(this["EDATAPOSSERVERConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=rd-database.example\\VELTANO_RD_SQLSERV;Initial Catalog=RENRAVAN;Persist Securit" +
            "y Info=True;User ID=sa;Password=<password>")]
        public string RENRAVANConnectionString {
            get {
                return ((string)(this["RENRAVANConnectionString"]));
            }
        }
    }
}
