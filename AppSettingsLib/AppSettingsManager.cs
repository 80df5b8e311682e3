using System;
using System.IO;
using System.Xml.Linq;

namespace AppSettingsLib
{
    /// <summary>
    /// The user's own LegalWorks settings, shared by the add-ins.
    /// </summary>
    public class AppSettingsManager
    {
        public UserSettings UserSettings { get; } = new UserSettings();
    }

    /// <summary>
    /// Read from LegalWorks/UserSettings.xml in the user's application-data folder, one element
    /// per setting under a UserSettings root. A missing file or element keeps the default.
    /// </summary>
    public class UserSettings
    {
        public string SPUserName { get; set; } = "";
        public string SPPassword { get; set; } = "";
        public string SPUrl { get; set; } = "";
        public string MatterEmailsListID { get; set; } = "";
        public string OutlookCategoryColor { get; set; } = "Blue";

        public static string FilePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LegalWorks", "UserSettings.xml"); }
        }

        public void Load()
        {
            if (!File.Exists(FilePath))
                return;
            XElement root = XDocument.Load(FilePath).Root;
            SPUserName = (string)root.Element("SPUserName") ?? SPUserName;
            SPPassword = (string)root.Element("SPPassword") ?? SPPassword;
            SPUrl = (string)root.Element("SPUrl") ?? SPUrl;
            MatterEmailsListID = (string)root.Element("MatterEmailsListID") ?? MatterEmailsListID;
            OutlookCategoryColor = (string)root.Element("OutlookCategoryColor") ?? OutlookCategoryColor;
        }
    }
}
