using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LegalWorksHelper;
using LegalWorksOutlookPlugIn;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LegalWorks.Tests
{
    /// <summary>The Outlook add-in with the Outlook and SharePoint stand-ins.</summary>
    public class OutlookTests
    {
        /// <summary>
        /// Both inbox mails are selected, so the ribbon copies both; m2 has no From. The drafts
        /// hold two mails tagged only with the copy category, one plain mail, and one with a second
        /// category besides.
        /// </summary>
        private const string Mailbox = @"<Mailbox User='Jane Smith' Address='jsmith@firm.example'>
  <Inbox>
    <Mail EntryID='m1' Subject='Re: Hearing date' From='Bob Jones' To='Jane Smith' Received='2026-12-10T09:30:00' Size='14200' Attachments='1' Selected='true'>The hearing is set.</Mail>
    <Mail EntryID='m2' Subject='A very long subject line about the settlement of the estate matter' To='Bob Jones' Size='500' Selected='true'>Draft</Mail>
  </Inbox>
  <Drafts>
    <Mail Subject='Copied one' To='x' Categories='Copied to LegalWorks'>a</Mail>
    <Mail Subject='Copied two' To='x' Categories='Copied to LegalWorks'>a</Mail>
    <Mail Subject=""Client's file"" To='x'>b</Mail>
    <Mail Subject='Keep me' To='x' Categories='Copied to LegalWorks, Red'>c</Mail>
  </Drafts>
  <Calendar><Appointment Subject='Dentist' Start='2026-12-16T08:00:00' End='2026-12-16T09:00:00' Location='' AllDayEvent='false' Categories='' /></Calendar>
</Mailbox>";

        /// <summary>
        /// Loading is static, so every Outlook.Application created afterwards sees this mailbox.
        /// The sync setting is reset to 0 because another test sets it to 1 and settings persist
        /// between tests.
        /// </summary>
        private static Outlook.Application LoadMailbox()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Mailbox);
            Outlook.Application.LoadMailbox(path);
            LegalWorksOutlookPlugIn.Properties.Settings.Default.CalendarSyncSetting = 0;
            return new Outlook.Application();
        }

        /// <summary>
        /// Matter 1 as the upload calls take it, with only ID and Name filled in.
        /// </summary>
        private static Matter SmithVJones = new Matter { ID = "1", Name = "Smith v Jones" };

        private static Outlook.MailItem Mail(Outlook.Application app, string entryID)
        {
            // Finds an inbox mail by EntryID; First throws if none matches.
            return app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox).Items.Cast<Outlook.MailItem>().First(m => m.EntryID == entryID);
        }

        private static Outlook.AppointmentItem[] Calendar(Outlook.Application app)
        {
            // Sorted by start time, so tests can index the events in time order.
            return app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar).Items.Cast<Outlook.AppointmentItem>().OrderBy(a => a.Start).ToArray();
        }

        [Fact]
        public void UploadMailMessage_FilesTheMailWithItsFields()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                Outlook.MailItem mail = OutlookHelper.GetSelectedEmails()[0];
                string error = "";
                // On success the mail gets the copy category, which is created green if it is
                // missing. A .msg named from the matter ID and the subject, with its colon
                // dropped, is stored along with list fields for matter, sender, recipient,
                // attachment count and size.
                Assert.True(OutlookHelper.UploadMailMessage(mail, SmithVJones, new DateTime(2026, 12, 10, 9, 30, 0), ref error));
                Assert.Equal("Copied to LegalWorks", mail.Categories);
                Assert.Equal(Outlook.OlCategoryColor.olCategoryColorGreen, app.Session.Categories["Copied to LegalWorks"].Color);
                Assert.Contains("The hearing is set.", File.ReadAllText(Path.Combine(site.Uploads, "Matter Emails", "1 - Re Hearing date.msg")));
                var item = site.Server.FindList("Matter Emails").Elements("Item").Last();
                Assert.Equal(new[] { "1 - Re Hearing date", "1", "Bob Jones", "Jane Smith", "1", "14200" },
                    new[] { "Subject", "Associated_x0020_Matter", "From1", "To", "Attachment", "EmailSize" }.Select(f => (string)item.Attribute(f)));
            }
        }

        [Fact]
        public void UploadMailMessage_DuplicateQuestionAndOccurrenceSuffix()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                Outlook.MailItem mail = Mail(app, "m1");
                string error = "";
                Assert.True(OutlookHelper.UploadMailMessage(mail, SmithVJones, DateTime.Now, ref error));

                // A second upload of the same mail finds the existing file and asks first.
                // Answering No returns false and leaves the error empty, and the question's text
                // names the file.
                Func<string> question = Dialogs.Answer(DialogResult.No);
                Assert.False(OutlookHelper.UploadMailMessage(mail, SmithVJones, DateTime.Now, ref error));
                Assert.Contains("1 - Re Hearing date", question());
                Assert.Equal("", error);

                // Answering Yes stores another copy with an occurrence suffix instead of
                // overwriting the first.
                Dialogs.Answer(DialogResult.Yes);
                Assert.True(OutlookHelper.UploadMailMessage(mail, SmithVJones, DateTime.Now, ref error));
                Assert.True(File.Exists(Path.Combine(site.Uploads, "Matter Emails", "1 - Re Hearing date (2).msg")));
            }
        }

        [Fact]
        public void UploadMailMessage_SenderFallbackTitleCapAndFailure()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                Outlook.MailItem mail = Mail(app, "m2");
                string error = "";
                // The whole title is cut to 50 characters, keeping a trailing space. With no
                // sender, From1 falls back to the mailbox's user.
                Assert.True(OutlookHelper.UploadMailMessage(mail, SmithVJones, DateTime.Now, ref error));
                var item = site.Server.FindList("Matter Emails").Elements("Item").Last();
                Assert.Equal("1 - A very long subject line about the settlement ", (string)item.Attribute("Title"));
                Assert.Equal("Jane Smith", (string)item.Attribute("From1"));

                // Uploads read the site and credentials from user settings. A URL without its
                // trailing slash still works. A wrong password makes the upload return false with
                // error text and leaves the mail without the category.
                Site.WriteUserSettings(site.Url.TrimEnd('/'), Site.User, Site.Password);
                Assert.True(OutlookHelper.UploadMailMessage(Mail(app, "m1"), SmithVJones, DateTime.Now, ref error));
                Site.WriteUserSettings(site.Url, Site.User, "wrong");
                Assert.False(OutlookHelper.UploadMailMessage(Mail(app, "m1"), SmithVJones, DateTime.Now, ref error));
                Assert.StartsWith("An error occured while copying the matter.", error);
                Assert.Equal("", Mail(app, "m1").Categories);
            }
        }

        [Fact]
        public void SyncFirmCalendar_CreatesThenUpdatesBySPRecID()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                // Sync adds the firm calendar's three events next to the personal one, tagging
                // each with the sync category and storing the server item ID in the SPRecID user
                // property. The RTF body carries matter and client lines and the description
                // without its HTML tags.
                OutlookHelper.SyncFirmCalendar();
                Outlook.AppointmentItem[] calendar = Calendar(app);
                Assert.Equal(new[] { "Hearing: Smith v Jones", "Dentist", "Acme contract signing", "Firm retreat" }, calendar.Select(a => a.Subject));
                Outlook.AppointmentItem hearing = calendar[0];
                Assert.Equal(new[] { "Synced with LegalWorks", "County Court, Room 4", "1" }, new[] { hearing.Categories, hearing.Location, (string)hearing.UserProperties["SPRecID"].Value });
                Assert.True(calendar[3].AllDayEvent);
                string body = System.Text.Encoding.UTF8.GetString((byte[])hearing.RTFBody);
                Assert.Contains("Associated Matter: \\b0   Smith v Jones", body);
                Assert.Contains("Associated Client: \\b0   Mary Smith", body);
                Assert.Contains("Motion hearing", body);
                Assert.DoesNotContain("<div>", body);
                // The sync time is stored in settings, so it reads back as Today.
                Assert.StartsWith("Today ", OutlookHelper.GetLastSyncTime());

                // After the server item changes, a second sync updates the appointment found by
                // SPRecID instead of adding another, so the count stays four.
                site.Server.FindList("Firm Calendar").Elements("Item").First().SetAttributeValue("Location", "Room 9");
                OutlookHelper.SyncFirmCalendar();
                Assert.Equal(4, Calendar(app).Length);
                Assert.Equal("Room 9", Calendar(app)[0].Location);
            }
        }
    
        [Fact]
        public void Ribbon_CopiesSelectedMailsToThePickedMatterAndSyncs()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                // AddInBase.Load starts the add-in with this Application, and the buttons are
                // keyed by label so they can be clicked.
                var addIn = Microsoft.Office.Tools.AddInBase.Load(typeof(ThisAddIn), app);
                var buttons = addIn.Buttons.ToDictionary(b => b.Label);

                string[] offered = null;
                // The answer runs on its own thread once the form shows. It records the offered
                // matters, which are the open ones by name, picks the third, matter 1, and closes
                // with OK, so both selected mails go to that matter.
                Dialogs.Answer("frmSelectMatter", DialogResult.OK, form =>
                {
                    ListBox list = form.Controls.OfType<ListBox>().Single();
                    offered = list.Items.Cast<Matter>().Select(m => m.Name).ToArray();
                    list.SelectedIndex = 2;
                });
                buttons["Copy to LegalWorks"].PerformClick();
                Assert.Equal(new[] { "Acme Contract Review", "Smith Trust", "Smith v Jones" }, offered);
                Assert.Equal(new[] { "1 - A very long subject line about the settlement .msg", "1 - Re Hearing date.msg" },
                    Directory.GetFiles(Path.Combine(site.Uploads, "Matter Emails")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
                // The stored email date is the mail's received time in the local ToString format.
                Assert.Equal(new DateTime(2026, 12, 10, 9, 30, 0).ToString(), (string)site.Server.FindList("Matter Emails").Elements("Item").First(i => (string)i.Attribute("EmailSize") == "14200").Attribute("Email_x0020_Date"));

                // The ribbon's sync ends with a message box showing the last sync time, which is
                // answered with OK here.
                Func<string> lastSync = Dialogs.Answer(DialogResult.OK);
                buttons["Sync Firm Calendar"].PerformClick();
                Assert.Contains("Last synced: Today ", lastSync());
                Assert.Equal(4, Calendar(app).Length);
                // Removing synced events leaves the personal appointment, which has no sync
                // category.
                buttons["Remove Synced Events"].PerformClick();
                Assert.Equal(new[] { "Dentist" }, Calendar(app).Select(a => a.Subject));
            }
        }

        [Fact]
        public void CalendarSyncSetting1_OnlyMyEvents_AndOutlookIDWrittenBack()
        {
            using (Site site = new Site())
            {
                LoadMailbox();
                // Setting 1 limits events to the user's own, items 1 and 3, while setting 0
                // returns all three.
                LegalWorksOutlookPlugIn.Properties.Settings.Default.CalendarSyncSetting = 1;
                Assert.Equal(new[] { "1", "3" }, OutlookHelper.GetCalendarEvents("").Select(e => e.LegalWorksListID));
                LegalWorksOutlookPlugIn.Properties.Settings.Default.CalendarSyncSetting = 0;
                Assert.Equal(3, OutlookHelper.GetCalendarEvents("").Count);

                // Writing an Outlook ID back returns an empty string on success, and the ID is
                // then read through the event's OutlookAppointmentID.
                Assert.Equal("", OutlookHelper.UpdateLegalWorksAppointmentOutlookID("2", "outlook-42"));
                Assert.Equal("outlook-42", OutlookHelper.GetCalendarEvents("").Single(e => e.LegalWorksListID == "2").OutlookAppointmentID);
            }
        }

        [Fact]
        public void GetLastSyncTime_TodayYesterdayOlderAndNever()
        {
            // No site is needed here, because the text comes from the stored setting alone. It
            // reads Today or Yesterday plus the short time, the full ToString for older dates, and
            // N/A when the setting is empty.
            var settings = LegalWorksOutlookPlugIn.Properties.Settings.Default;
            DateTime yesterday = DateTime.Now.AddDays(-1);
            settings.LastCalendarSyncDate = yesterday.ToString();
            Assert.Equal("Yesterday " + yesterday.ToShortTimeString(), OutlookHelper.GetLastSyncTime());
            settings.LastCalendarSyncDate = new DateTime(2025, 1, 2, 3, 4, 5).ToString();
            Assert.Equal(new DateTime(2025, 1, 2, 3, 4, 5).ToString(), OutlookHelper.GetLastSyncTime());
            settings.LastCalendarSyncDate = "";
            Assert.Equal("N/A", OutlookHelper.GetLastSyncTime());
        }

        [Fact]
        public void DraftsCategoriesAndMailProperties()
        {
            using (Site site = new Site())
            {
                Outlook.Application app = LoadMailbox();
                // Cleanup deletes drafts that carry only the copy category and the draft whose
                // subject is given, and keeps the one with a second category.
                OutlookHelper.CleanUpDraftFolder("Client's file");
                Assert.Equal(new[] { "Keep me" }, app.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDrafts).Items.Cast<Outlook.MailItem>().Select(m => m.Subject));

                // AddCategory recolours an existing copy category green rather than adding
                // another; RemoveCategory then deletes it.
                app.Session.Categories.Add("Copied to LegalWorks", Outlook.OlCategoryColor.olCategoryColorRed);
                OutlookHelper.AddCategory();
                Assert.Equal(Outlook.OlCategoryColor.olCategoryColorGreen, app.Session.Categories["Copied to LegalWorks"].Color);
                OutlookHelper.RemoveCategory();
                Assert.Null(app.Session.Categories["Copied to LegalWorks"]);
                // Colour names map to Outlook colours: Orange gives dark orange, and Purple gives
                // blue.
                Assert.Equal(Outlook.OlCategoryColor.olCategoryColorDarkOrange, OutlookHelper.GetOutlookColorByColorName("Orange"));
                Assert.Equal(Outlook.OlCategoryColor.olCategoryColorBlue, OutlookHelper.GetOutlookColorByColorName("Purple"));

                Outlook.MailItem mail = Mail(app, "m1");
                // A missing user property reads as an empty string, and setting it twice keeps the
                // last value.
                Assert.Equal("", OutlookHelper.GetMailItemProperty(mail, "LWMatter"));
                OutlookHelper.SetMailItemProperty(mail, "LWMatter", "1");
                OutlookHelper.SetMailItemProperty(mail, "LWMatter", "2");
                Assert.Equal("2", OutlookHelper.GetMailItemProperty(mail, "LWMatter"));
            }
        }

        [Fact]
        public void StripHTMLLogFileResourceTextAndCertificates()
        {
            // StripHTML drops the head and its style, turns paragraphs and list items into
            // carriage returns and table cells into tabs, and renders &copy; as (c).
            Assert.Equal("\r\rTitle\rOne\r\r\tA\tB (c)", OutlookHelper.StripHTML("<html><head><style>p{}</style></head><body><p>Title</p><ul><li>One</ul><table><tr><td>A<td>B</table> &copy;&nbsp;</body></html>"));

            string marker = Guid.NewGuid().ToString();
            // LogFile writes to a Log_ text file in the temp folder, and the unique marker
            // identifies exactly one such file.
            OutlookHelper.LogFile(marker);
            Assert.Single(Directory.GetFiles(Path.GetTempPath(), "Log_*.txt"), f => File.ReadAllText(f).Contains(marker));

            // A missing resource gives null rather than an exception.
            Assert.Null(OutlookHelper.GetResourceText("missing.txt"));

            var certificates = new OutlookHelper.CertificateOverride();
            // The certificate callback accepts a certificate with no policy errors and refuses one
            // with a name mismatch.
            Assert.True(certificates.RemoteCertificateValidationCallback(null, null, null, System.Net.Security.SslPolicyErrors.None));
            Assert.False(certificates.RemoteCertificateValidationCallback(null, null, null, System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch));
        }
    }
}
