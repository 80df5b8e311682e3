using System;
using System.IO;
using SharePointStandIn;

namespace LegalWorks.Tests
{
    /// <summary>
    /// A fresh SharePoint stand-in on a free port, with its own copy of the data and its own
    /// upload folder, and the user's settings file pointing at it.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public const string User = "jsmith";
        public const string Password = "Passw0rd!";
        public const string MatterEmailsListID = "{6f1e2a10-0002-4c8e-9a11-000000000002}";

        public SiteServer Server { get; }
        public string Uploads { get; }
        public string Url { get { return Server.SiteUrl; } }

        public Site()
        {
            Uploads = Path.Combine(Path.GetTempPath(), "lw-uploads-" + Guid.NewGuid().ToString("N"));
            Server = new SiteServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.xml"), Uploads);
            Server.Start(0);
            WriteUserSettings(Url, User, Password);
        }

        public LegalWorksHelper.Helper Helper(string password = Password)
        {
            return new LegalWorksHelper.Helper(User, password, "", Url);
        }

        /// <summary>Writes the settings file that AppSettingsLib reads, in a home of the tests' own.</summary>
        public static void WriteUserSettings(string url, string user, string password)
        {
            string config = Path.Combine(Path.GetTempPath(), "lw-tests-config");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.CreateDirectory(Path.GetDirectoryName(AppSettingsLib.UserSettings.FilePath));
            File.WriteAllText(AppSettingsLib.UserSettings.FilePath,
                "<UserSettings><SPUserName>" + user + "</SPUserName><SPPassword>" + password + "</SPPassword><SPUrl>" + url +
                "</SPUrl><MatterEmailsListID>" + MatterEmailsListID + "</MatterEmailsListID><OutlookCategoryColor>Green</OutlookCategoryColor></UserSettings>");
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }
}
