/*
 * Exposes the patcher's settings through one shared instance whose read-only properties each look
 * up their value by name in the ApplicationSettingsBase indexer. A value in the config file takes
 * the place of the default given in the property's attribute. Application-scoped properties have
 * no setters, but the indexer can still be written at runtime, which changes the in-memory value
 * for the whole process; the tests configure the form this way.
 */
namespace SelfUpdatingSettings {
    /// <summary>
    /// The patcher's settings, read from the applicationSettings section of SelfUpdatingPatcher.exe.config.
    /// </summary>
    public sealed partial class Updater : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once when the type is first used, so Default always returns this same object. Any
        /// value written through its indexer is seen by every later reader in the process.
        /// Synchronized wraps it so the indexer can be used from more than one thread.
        /// </summary>
        private static Updater defaultInstance = ((Updater)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Updater())));
        
        public static Updater Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// This default has no trailing separator, while RepositoryDefault's default ends in one;
        /// the tests set both to the same folder in those two forms.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SelfUpdatingPatcher/Repository")]
        public string RepositoryExistsPath {
            get {
                // The key must match the property name exactly, because an unknown name makes the
                // indexer throw SettingsPropertyNotFoundException when it is read. Renaming a
                // property without changing its key string breaks the lookup.
                return ((string)(this["RepositoryExistsPath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SelfUpdatingPatcher/Repository/")]
        public string RepositoryDefault {
            get {
                return ((string)(this["RepositoryDefault"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Repository/")]
        public string UriRepositoryDefault {
            get {
                return ((string)(this["UriRepositoryDefault"]));
            }
        }

        /// <summary>
        /// The tests show the form filling its version boxes from the AssemblyVersion in this file
        /// and rewriting that file on a push.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SelfUpdatingPatcher/Solution/Properties/AssemblyInfo.cs")]
        public string VersionFile {
            get {
                return ((string)(this["VersionFile"]));
            }
        }

        /// <summary>
        /// The spelling is the key as it stands, and the tests set it by that exact name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SelfUpdatingPatcher/Solution/bin/Release")]
        public string ProjecctReleaseFolder {
            get {
                return ((string)(this["ProjecctReleaseFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/tmp/SelfUpdatingPatcher/Solution/Setup/Release")]
        public string SetupReleaseFolder {
            get {
                return ((string)(this["SetupReleaseFolder"]));
            }
        }

        /// <summary>
        /// The tests expect the form's staging folder to be the system temp path joined with this
        /// name.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SelfUpdatingCompany")]
        public string CompanyName {
            get {
                return ((string)(this["CompanyName"]));
            }
        }

        /// <summary>
        /// A Beta push replaces this subfolder of the repository, and a Production push replaces
        /// the AppSubFolderProd subfolder; AppSubFolderSetup is nested inside whichever one is
        /// written.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Beta")]
        public string AppSubFolderBeta {
            get {
                return ((string)(this["AppSubFolderBeta"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Production")]
        public string AppSubFolderProd {
            get {
                return ((string)(this["AppSubFolderProd"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Setup")]
        public string AppSubFolderSetup {
            get {
                return ((string)(this["AppSubFolderSetup"]));
            }
        }

        /// <summary>
        /// Written into the release subfolder that was pushed.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SoftwareManifest.xml")]
        public string SoftwareManifestFileName {
            get {
                return ((string)(this["SoftwareManifestFileName"]));
            }
        }

        /// <summary>
        /// Each file that is zipped into the repository is encrypted with this password.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ChangeThisPassword")]
        public string ZipFilePassword {
            get {
                return ((string)(this["ZipFilePassword"]));
            }
        }
    }
}
