namespace Amazon1.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string AmaHigher {
            get {
                return ((string)(this["AmaHigher"]));
            }
            set {
                this["AmaHigher"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationId {
            get {
                return ((string)(this["ApplicationId"]));
            }
            set {
                this["ApplicationId"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AWSAccessKeyID {
            get {
                return ((string)(this["AWSAccessKeyID"]));
            }
            set {
                this["AWSAccessKeyID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBox_FBAZaiko {
            get {
                return ((string)(this["checkBox_FBAZaiko"]));
            }
            set {
                this["checkBox_FBAZaiko"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBox_syosai {
            get {
                return ((string)(this["checkBox_syosai"]));
            }
            set {
                this["checkBox_syosai"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxAutoDown {
            get {
                return ((string)(this["checkBoxAutoDown"]));
            }
            set {
                this["checkBoxAutoDown"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxAutoUp {
            get {
                return ((string)(this["checkBoxAutoUp"]));
            }
            set {
                this["checkBoxAutoUp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Chi {
            get {
                return ((string)(this["checkBoxChi_Chi"]));
            }
            set {
                this["checkBoxChi_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Cho {
            get {
                return ((string)(this["checkBoxChi_Cho"]));
            }
            set {
                this["checkBoxChi_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Cka {
            get {
                return ((string)(this["checkBoxChi_Cka"]));
            }
            set {
                this["checkBoxChi_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Cryo {
            get {
                return ((string)(this["checkBoxChi_Cryo"]));
            }
            set {
                this["checkBoxChi_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_New {
            get {
                return ((string)(this["checkBoxChi_New"]));
            }
            set {
                this["checkBoxChi_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Uhi {
            get {
                return ((string)(this["checkBoxChi_Uhi"]));
            }
            set {
                this["checkBoxChi_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Uho {
            get {
                return ((string)(this["checkBoxChi_Uho"]));
            }
            set {
                this["checkBoxChi_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Uka {
            get {
                return ((string)(this["checkBoxChi_Uka"]));
            }
            set {
                this["checkBoxChi_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxChi_Uryo {
            get {
                return ((string)(this["checkBoxChi_Uryo"]));
            }
            set {
                this["checkBoxChi_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Chi {
            get {
                return ((string)(this["checkBoxCho_Chi"]));
            }
            set {
                this["checkBoxCho_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Cho {
            get {
                return ((string)(this["checkBoxCho_Cho"]));
            }
            set {
                this["checkBoxCho_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Cka {
            get {
                return ((string)(this["checkBoxCho_Cka"]));
            }
            set {
                this["checkBoxCho_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Cryo {
            get {
                return ((string)(this["checkBoxCho_Cryo"]));
            }
            set {
                this["checkBoxCho_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_New {
            get {
                return ((string)(this["checkBoxCho_New"]));
            }
            set {
                this["checkBoxCho_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Uhi {
            get {
                return ((string)(this["checkBoxCho_Uhi"]));
            }
            set {
                this["checkBoxCho_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Uho {
            get {
                return ((string)(this["checkBoxCho_Uho"]));
            }
            set {
                this["checkBoxCho_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Uka {
            get {
                return ((string)(this["checkBoxCho_Uka"]));
            }
            set {
                this["checkBoxCho_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCho_Uryo {
            get {
                return ((string)(this["checkBoxCho_Uryo"]));
            }
            set {
                this["checkBoxCho_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Chi {
            get {
                return ((string)(this["checkBoxCka_Chi"]));
            }
            set {
                this["checkBoxCka_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Cho {
            get {
                return ((string)(this["checkBoxCka_Cho"]));
            }
            set {
                this["checkBoxCka_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Cka {
            get {
                return ((string)(this["checkBoxCka_Cka"]));
            }
            set {
                this["checkBoxCka_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Cryo {
            get {
                return ((string)(this["checkBoxCka_Cryo"]));
            }
            set {
                this["checkBoxCka_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_New {
            get {
                return ((string)(this["checkBoxCka_New"]));
            }
            set {
                this["checkBoxCka_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Uhi {
            get {
                return ((string)(this["checkBoxCka_Uhi"]));
            }
            set {
                this["checkBoxCka_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Uho {
            get {
                return ((string)(this["checkBoxCka_Uho"]));
            }
            set {
                this["checkBoxCka_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Uka {
            get {
                return ((string)(this["checkBoxCka_Uka"]));
            }
            set {
                this["checkBoxCka_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCka_Uryo {
            get {
                return ((string)(this["checkBoxCka_Uryo"]));
            }
            set {
                this["checkBoxCka_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Chi {
            get {
                return ((string)(this["checkBoxCryo_Chi"]));
            }
            set {
                this["checkBoxCryo_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Cho {
            get {
                return ((string)(this["checkBoxCryo_Cho"]));
            }
            set {
                this["checkBoxCryo_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Cka {
            get {
                return ((string)(this["checkBoxCryo_Cka"]));
            }
            set {
                this["checkBoxCryo_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Cryo {
            get {
                return ((string)(this["checkBoxCryo_Cryo"]));
            }
            set {
                this["checkBoxCryo_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_New {
            get {
                return ((string)(this["checkBoxCryo_New"]));
            }
            set {
                this["checkBoxCryo_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Uhi {
            get {
                return ((string)(this["checkBoxCryo_Uhi"]));
            }
            set {
                this["checkBoxCryo_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Uho {
            get {
                return ((string)(this["checkBoxCryo_Uho"]));
            }
            set {
                this["checkBoxCryo_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Uka {
            get {
                return ((string)(this["checkBoxCryo_Uka"]));
            }
            set {
                this["checkBoxCryo_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxCryo_Uryo {
            get {
                return ((string)(this["checkBoxCryo_Uryo"]));
            }
            set {
                this["checkBoxCryo_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Chi {
            get {
                return ((string)(this["checkBoxNew_Chi"]));
            }
            set {
                this["checkBoxNew_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Cho {
            get {
                return ((string)(this["checkBoxNew_Cho"]));
            }
            set {
                this["checkBoxNew_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Cka {
            get {
                return ((string)(this["checkBoxNew_Cka"]));
            }
            set {
                this["checkBoxNew_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Cryo {
            get {
                return ((string)(this["checkBoxNew_Cryo"]));
            }
            set {
                this["checkBoxNew_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_New {
            get {
                return ((string)(this["checkBoxNew_New"]));
            }
            set {
                this["checkBoxNew_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Uhi {
            get {
                return ((string)(this["checkBoxNew_Uhi"]));
            }
            set {
                this["checkBoxNew_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Uho {
            get {
                return ((string)(this["checkBoxNew_Uho"]));
            }
            set {
                this["checkBoxNew_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Uka {
            get {
                return ((string)(this["checkBoxNew_Uka"]));
            }
            set {
                this["checkBoxNew_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxNew_Uryo {
            get {
                return ((string)(this["checkBoxNew_Uryo"]));
            }
            set {
                this["checkBoxNew_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxPercent {
            get {
                return ((string)(this["checkBoxPercent"]));
            }
            set {
                this["checkBoxPercent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxSabunOutPut {
            get {
                return ((string)(this["checkBoxSabunOutPut"]));
            }
            set {
                this["checkBoxSabunOutPut"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxTimer {
            get {
                return ((string)(this["checkBoxTimer"]));
            }
            set {
                this["checkBoxTimer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Chi {
            get {
                return ((string)(this["checkBoxUhi_Chi"]));
            }
            set {
                this["checkBoxUhi_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Cho {
            get {
                return ((string)(this["checkBoxUhi_Cho"]));
            }
            set {
                this["checkBoxUhi_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Cka {
            get {
                return ((string)(this["checkBoxUhi_Cka"]));
            }
            set {
                this["checkBoxUhi_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Cryo {
            get {
                return ((string)(this["checkBoxUhi_Cryo"]));
            }
            set {
                this["checkBoxUhi_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_New {
            get {
                return ((string)(this["checkBoxUhi_New"]));
            }
            set {
                this["checkBoxUhi_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Uhi {
            get {
                return ((string)(this["checkBoxUhi_Uhi"]));
            }
            set {
                this["checkBoxUhi_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Uho {
            get {
                return ((string)(this["checkBoxUhi_Uho"]));
            }
            set {
                this["checkBoxUhi_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Uka {
            get {
                return ((string)(this["checkBoxUhi_Uka"]));
            }
            set {
                this["checkBoxUhi_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUhi_Uryo {
            get {
                return ((string)(this["checkBoxUhi_Uryo"]));
            }
            set {
                this["checkBoxUhi_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Chi {
            get {
                return ((string)(this["checkBoxUho_Chi"]));
            }
            set {
                this["checkBoxUho_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Cho {
            get {
                return ((string)(this["checkBoxUho_Cho"]));
            }
            set {
                this["checkBoxUho_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Cka {
            get {
                return ((string)(this["checkBoxUho_Cka"]));
            }
            set {
                this["checkBoxUho_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Cryo {
            get {
                return ((string)(this["checkBoxUho_Cryo"]));
            }
            set {
                this["checkBoxUho_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_New {
            get {
                return ((string)(this["checkBoxUho_New"]));
            }
            set {
                this["checkBoxUho_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Uhi {
            get {
                return ((string)(this["checkBoxUho_Uhi"]));
            }
            set {
                this["checkBoxUho_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Uho {
            get {
                return ((string)(this["checkBoxUho_Uho"]));
            }
            set {
                this["checkBoxUho_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Uka {
            get {
                return ((string)(this["checkBoxUho_Uka"]));
            }
            set {
                this["checkBoxUho_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUho_Uryo {
            get {
                return ((string)(this["checkBoxUho_Uryo"]));
            }
            set {
                this["checkBoxUho_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Chi {
            get {
                return ((string)(this["checkBoxUka_Chi"]));
            }
            set {
                this["checkBoxUka_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Cho {
            get {
                return ((string)(this["checkBoxUka_Cho"]));
            }
            set {
                this["checkBoxUka_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Cka {
            get {
                return ((string)(this["checkBoxUka_Cka"]));
            }
            set {
                this["checkBoxUka_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Cryo {
            get {
                return ((string)(this["checkBoxUka_Cryo"]));
            }
            set {
                this["checkBoxUka_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_New {
            get {
                return ((string)(this["checkBoxUka_New"]));
            }
            set {
                this["checkBoxUka_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Uhi {
            get {
                return ((string)(this["checkBoxUka_Uhi"]));
            }
            set {
                this["checkBoxUka_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Uho {
            get {
                return ((string)(this["checkBoxUka_Uho"]));
            }
            set {
                this["checkBoxUka_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Uka {
            get {
                return ((string)(this["checkBoxUka_Uka"]));
            }
            set {
                this["checkBoxUka_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUka_Uryo {
            get {
                return ((string)(this["checkBoxUka_Uryo"]));
            }
            set {
                this["checkBoxUka_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Chi {
            get {
                return ((string)(this["checkBoxUryo_Chi"]));
            }
            set {
                this["checkBoxUryo_Chi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Cho {
            get {
                return ((string)(this["checkBoxUryo_Cho"]));
            }
            set {
                this["checkBoxUryo_Cho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Cka {
            get {
                return ((string)(this["checkBoxUryo_Cka"]));
            }
            set {
                this["checkBoxUryo_Cka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Cryo {
            get {
                return ((string)(this["checkBoxUryo_Cryo"]));
            }
            set {
                this["checkBoxUryo_Cryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_New {
            get {
                return ((string)(this["checkBoxUryo_New"]));
            }
            set {
                this["checkBoxUryo_New"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Uhi {
            get {
                return ((string)(this["checkBoxUryo_Uhi"]));
            }
            set {
                this["checkBoxUryo_Uhi"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Uho {
            get {
                return ((string)(this["checkBoxUryo_Uho"]));
            }
            set {
                this["checkBoxUryo_Uho"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Uka {
            get {
                return ((string)(this["checkBoxUryo_Uka"]));
            }
            set {
                this["checkBoxUryo_Uka"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string checkBoxUryo_Uryo {
            get {
                return ((string)(this["checkBoxUryo_Uryo"]));
            }
            set {
                this["checkBoxUryo_Uryo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string checkBoxZaikoAri {
            get {
                return ((string)(this["checkBoxZaikoAri"]));
            }
            set {
                this["checkBoxZaikoAri"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string CompactDBFlg {
            get {
                return ((string)(this["CompactDBFlg"]));
            }
            set {
                this["CompactDBFlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConnectionString {
            get {
                return ((string)(this["ConnectionString"]));
            }
            set {
                this["ConnectionString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string Discount1 {
            get {
                return ((string)(this["Discount1"]));
            }
            set {
                this["Discount1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string Discount2 {
            get {
                return ((string)(this["Discount2"]));
            }
            set {
                this["Discount2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHomeImprovement1 {
            get {
                return ((string)(this["FBAHomeImprovement1"]));
            }
            set {
                this["FBAHomeImprovement1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHomeImprovement2 {
            get {
                return ((string)(this["FBAHomeImprovement2"]));
            }
            set {
                this["FBAHomeImprovement2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHosei1 {
            get {
                return ((string)(this["FBAHosei1"]));
            }
            set {
                this["FBAHosei1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHosei2 {
            get {
                return ((string)(this["FBAHosei2"]));
            }
            set {
                this["FBAHosei2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiDVD1 {
            get {
                return ((string)(this["FBAHoseiDVD1"]));
            }
            set {
                this["FBAHoseiDVD1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiDVD2 {
            get {
                return ((string)(this["FBAHoseiDVD2"]));
            }
            set {
                this["FBAHoseiDVD2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiHobbys1 {
            get {
                return ((string)(this["FBAHoseiHobbys1"]));
            }
            set {
                this["FBAHoseiHobbys1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiHobbys2 {
            get {
                return ((string)(this["FBAHoseiHobbys2"]));
            }
            set {
                this["FBAHoseiHobbys2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiKitchen1 {
            get {
                return ((string)(this["FBAHoseiKitchen1"]));
            }
            set {
                this["FBAHoseiKitchen1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiKitchen2 {
            get {
                return ((string)(this["FBAHoseiKitchen2"]));
            }
            set {
                this["FBAHoseiKitchen2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiMusic1 {
            get {
                return ((string)(this["FBAHoseiMusic1"]));
            }
            set {
                this["FBAHoseiMusic1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiMusic2 {
            get {
                return ((string)(this["FBAHoseiMusic2"]));
            }
            set {
                this["FBAHoseiMusic2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiSoftware1 {
            get {
                return ((string)(this["FBAHoseiSoftware1"]));
            }
            set {
                this["FBAHoseiSoftware1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiSoftware2 {
            get {
                return ((string)(this["FBAHoseiSoftware2"]));
            }
            set {
                this["FBAHoseiSoftware2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiTVGames1 {
            get {
                return ((string)(this["FBAHoseiTVGames1"]));
            }
            set {
                this["FBAHoseiTVGames1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAHoseiTVGames2 {
            get {
                return ((string)(this["FBAHoseiTVGames2"]));
            }
            set {
                this["FBAHoseiTVGames2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAOfficeProducts1 {
            get {
                return ((string)(this["FBAOfficeProducts1"]));
            }
            set {
                this["FBAOfficeProducts1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAOfficeProducts2 {
            get {
                return ((string)(this["FBAOfficeProducts2"]));
            }
            set {
                this["FBAOfficeProducts2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAWatch1 {
            get {
                return ((string)(this["FBAWatch1"]));
            }
            set {
                this["FBAWatch1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAWatch2 {
            get {
                return ((string)(this["FBAWatch2"]));
            }
            set {
                this["FBAWatch2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string FBAZaikoDown {
            get {
                return ((string)(this["FBAZaikoDown"]));
            }
            set {
                this["FBAZaikoDown"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileName {
            get {
                return ((string)(this["FileName"]));
            }
            set {
                this["FileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FTPPassword {
            get {
                return ((string)(this["FTPPassword"]));
            }
            set {
                this["FTPPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FTPUser {
            get {
                return ((string)(this["FTPUser"]));
            }
            set {
                this["FTPUser"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HimituKey {
            get {
                return ((string)(this["HimituKey"]));
            }
            set {
                this["HimituKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ItemURL {
            get {
                return ((string)(this["ItemURL"]));
            }
            set {
                this["ItemURL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A1VC38T7YXB528")]
        public string MarketPlaceID {
            get {
                return ((string)(this["MarketPlaceID"]));
            }
            set {
                this["MarketPlaceID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MerchantID {
            get {
                return ((string)(this["MerchantID"]));
            }
            set {
                this["MerchantID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string Minus {
            get {
                return ((string)(this["Minus"]));
            }
            set {
                this["Minus"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OrderFileName {
            get {
                return ((string)(this["OrderFileName"]));
            }
            set {
                this["OrderFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OutFileName {
            get {
                return ((string)(this["OutFileName"]));
            }
            set {
                this["OutFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string PriceHousiki {
            get {
                return ((string)(this["PriceHousiki"]));
            }
            set {
                this["PriceHousiki"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string radioButtonOutPut {
            get {
                return ((string)(this["radioButtonOutPut"]));
            }
            set {
                this["radioButtonOutPut"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string Sa1 {
            get {
                return ((string)(this["Sa1"]));
            }
            set {
                this["Sa1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string Sa2 {
            get {
                return ((string)(this["Sa2"]));
            }
            set {
                this["Sa2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SKU {
            get {
                return ((string)(this["SKU"]));
            }
            set {
                this["SKU"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SyupinnsyaID {
            get {
                return ((string)(this["SyupinnsyaID"]));
            }
            set {
                this["SyupinnsyaID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.amazon.co.jp/gp/offer-listing/")]
        public string Syutoku {
            get {
                return ((string)(this["Syutoku"]));
            }
            set {
                this["Syutoku"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TemplateFileName {
            get {
                return ((string)(this["TemplateFileName"]));
            }
            set {
                this["TemplateFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textBoxAmaDiscount {
            get {
                return ((string)(this["textBoxAmaDiscount"]));
            }
            set {
                this["textBoxAmaDiscount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textBoxBookShipping {
            get {
                return ((string)(this["textBoxBookShipping"]));
            }
            set {
                this["textBoxBookShipping"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textBoxDVDShipping {
            get {
                return ((string)(this["textBoxDVDShipping"]));
            }
            set {
                this["textBoxDVDShipping"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxKagen {
            get {
                return ((string)(this["textBoxKagen"]));
            }
            set {
                this["textBoxKagen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBoxKagenFBA {
            get {
                return ((string)(this["textBoxKagenFBA"]));
            }
            set {
                this["textBoxKagenFBA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textBoxMusicShipping {
            get {
                return ((string)(this["textBoxMusicShipping"]));
            }
            set {
                this["textBoxMusicShipping"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string textBoxOresama {
            get {
                return ((string)(this["textBoxOresama"]));
            }
            set {
                this["textBoxOresama"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TodayMdb {
            get {
                return ((string)(this["TodayMdb"]));
            }
            set {
                this["TodayMdb"] = value;
            }
        }
    }
}
