/*
 * Holds the application's per-user settings behind one shared instance, Default. Each typed
 * property reads and writes the base class's indexer under its own setting name and casts the
 * stored object back to the declared type. Until a value is assigned, a property yields the
 * default named in its DefaultSettingValue attribute. Save first writes every property back to
 * itself and then persists through the base class, so callers change properties on Default and
 * call Save to keep them.
 */
namespace oduklient.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized returns the base SettingsBase type wrapped for thread-safe access, hence
        /// the cast back to Settings; the instance is built once, when the class is first used, and
        /// every caller of Default shares it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Mono's settings provider writes a setting that was only read, still at its default, as an
        /// empty value; each one is set to its own value first, so that a save keeps every default.
        /// </summary>
        public override void Save() {
            // Reading a property in this loop fetches its current value, or its default if it was
            // never set, and writing that same value back changes nothing but counts as a set; the
            // loop covers every entry in Properties, not only the ones touched so far.
            foreach (global::System.Configuration.SettingsProperty p in this.Properties) this[p.Name] = this[p.Name];
            // The base save runs only after the loop, so the provider sees every property already
            // assigned.
            base.Save();
        }

        /// <summary>
        /// WebServiceUrl marks this string as a service address; the attribute default applies
        /// until the user stores another value, and the user value then wins.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/site.example/oprdu/oduserver/index.php")]
        public string oduklient_oduserver_ODUserver {
            get {
                // The indexer returns object, so each getter casts; a string cast also accepts
                // null, while the bool getters below unbox and need a bool actually stored.
                return ((string)(this["oduklient_oduserver_ODUserver"]));
            }
            set {
                this["oduklient_oduserver_ODUserver"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string login {
            get {
                return ((string)(this["login"]));
            }
            set {
                this["login"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string password {
            get {
                return ((string)(this["password"]));
            }
            set {
                this["password"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rememberLogin {
            get {
                return ((bool)(this["rememberLogin"]));
            }
            set {
                this["rememberLogin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool rememberPassword {
            get {
                return ((bool)(this["rememberPassword"]));
            }
            set {
                this["rememberPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rememberServer {
            get {
                return ((bool)(this["rememberServer"]));
            }
            set {
                this["rememberServer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(Default)")]
        public global::System.Globalization.CultureInfo culture {
            get {
                return ((global::System.Globalization.CultureInfo)(this["culture"]));
            }
            set {
                // Assigning only changes the in-memory value; nothing reaches storage until Save
                // runs.
                this["culture"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rememberCulture {
            get {
                return ((bool)(this["rememberCulture"]));
            }
            set {
                this["rememberCulture"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string offlineName {
            get {
                return ((string)(this["offlineName"]));
            }
            set {
                this["offlineName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string offlineEmail {
            get {
                return ((string)(this["offlineEmail"]));
            }
            set {
                this["offlineEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rememberOfflineName {
            get {
                return ((bool)(this["rememberOfflineName"]));
            }
            set {
                this["rememberOfflineName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rememberOfflineEmail {
            get {
                return ((bool)(this["rememberOfflineEmail"]));
            }
            set {
                this["rememberOfflineEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string userSettings {
            get {
                return ((string)(this["userSettings"]));
            }
            set {
                this["userSettings"] = value;
            }
        }
    }
}
