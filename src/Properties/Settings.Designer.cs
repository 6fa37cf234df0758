namespace stayfocused2.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "1" +
        "0.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState TaskListFormState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["TaskListFormState"]));
            }
            set {
                this["TaskListFormState"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point TaskListFormLoc {
            get {
                return ((global::System.Drawing.Point)(this["TaskListFormLoc"]));
            }
            set {
                this["TaskListFormLoc"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800, 600")]
        public global::System.Drawing.Size TaskListFormSize {
            get {
                return ((global::System.Drawing.Size)(this["TaskListFormSize"]));
            }
            set {
                this["TaskListFormSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point TimeTickFormLoc {
            get {
                return ((global::System.Drawing.Point)(this["TimeTickFormLoc"]));
            }
            set {
                this["TimeTickFormLoc"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double TimeTickFormOpticy {
            get {
                return ((double)(this["TimeTickFormOpticy"]));
            }
            set {
                this["TimeTickFormOpticy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TimeTickFormPinged {
            get {
                return ((bool)(this["TimeTickFormPinged"]));
            }
            set {
                this["TimeTickFormPinged"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Do_Not_Show_Hidden_List_Msg {
            get {
                return ((bool)(this["Do_Not_Show_Hidden_List_Msg"]));
            }
            set {
                this["Do_Not_Show_Hidden_List_Msg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Order_By {
            get {
                return ((int)(this["Order_By"]));
            }
            set {
                this["Order_By"] = value;
            }
        }
    }
}
