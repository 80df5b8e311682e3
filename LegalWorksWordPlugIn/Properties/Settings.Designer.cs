//------------------------------------------------------------------------------
// The add-in's settings (Settings.settings), in the designer's form: the site's lists.
//------------------------------------------------------------------------------

namespace LegalWorksWordPlugIn.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Matters Documents")]
        public string SPListMatterDocs {
            get {
                return ((string)(this["SPListMatterDocs"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firm Documents")]
        public string SPListFirmDocs {
            get {
                return ((string)(this["SPListFirmDocs"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Matters")]
        public string SPListMatters {
            get {
                return ((string)(this["SPListMatters"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Document Types")]
        public string SPListDocTypes {
            get {
                return ((string)(this["SPListDocTypes"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Document Statuses")]
        public string SPListDocStatus {
            get {
                return ((string)(this["SPListDocStatus"]));
            }
        }
    }
}
