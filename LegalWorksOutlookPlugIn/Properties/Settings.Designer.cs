//------------------------------------------------------------------------------
// The add-in's settings (Settings.settings), in the designer's form.
//------------------------------------------------------------------------------

namespace LegalWorksOutlookPlugIn.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LegalWorks")]
        public string SPSiteName {
            get {
                return ((string)(this["SPSiteName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Matter Emails")]
        public string SPEmailDocName {
            get {
                return ((string)(this["SPEmailDocName"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastCalendarSyncDate {
            get {
                return ((string)(this["LastCalendarSyncDate"]));
            }
            set {
                this["LastCalendarSyncDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CalendarSyncSetting {
            get {
                return ((int)(this["CalendarSyncSetting"]));
            }
            set {
                this["CalendarSyncSetting"] = value;
            }
        }
    }
}
