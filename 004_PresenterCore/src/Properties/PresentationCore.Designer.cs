namespace PresenterCore.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class PresentationCore : global::System.Configuration.ApplicationSettingsBase {
        
        private static PresentationCore defaultInstance = ((PresentationCore)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new PresentationCore())));
        
        public static PresentationCore Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024")]
        public double DefaultPresentationWidth {
            get {
                return ((double)(this["DefaultPresentationWidth"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("768")]
        public double DefaultPresentationHeight {
            get {
                return ((double)(this["DefaultPresentationHeight"]));
            }
        }
    }
}
