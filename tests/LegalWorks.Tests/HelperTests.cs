using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LegalWorksHelper;
using Xunit;

namespace LegalWorks.Tests
{
    /// <summary>The helper's public calls against the SharePoint stand-in.</summary>
    public class HelperTests
    {
        /// <summary>
        /// Projects matters to their names, so a whole result list can be compared in order with
        /// one array.
        /// </summary>
        private static string[] Names(List<Matter> matters)
        {
            return matters.Select(m => m.Name).ToArray();
        }

        [Fact]
        public void GetMatters_ByViewTitleAndMatterID()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // The expected names are in alphabetical order, so these checks depend on the
                // result order as well as on the view's filter.
                Assert.Equal(new[] { "Acme Contract Review", "Smith Trust", "Smith v Jones" }, Names(helper.GetMatters("", ViewName.OpenMatters, false, 0, "Matters")));
                Assert.Equal(new[] { "Estate of Brown", "Jones Lease" }, Names(helper.GetMatters("", ViewName.ClosedMatters, false, 0, "Matters")));
                Assert.Equal(5, helper.GetMatters("", ViewName.AllMatters, false, 0, "Matters").Count);
                Assert.Equal(new[] { "Estate of Brown", "Smith v Jones" }, Names(helper.GetMatters("", ViewName.MyMatters, false, 0, "Matters")));
                // With the partial flag set, "smith" matches both names containing it even though
                // the case differs.
                Assert.Equal(new[] { "Smith Trust", "Smith v Jones" }, Names(helper.GetMatters("smith", ViewName.OpenMatters, true, 0, "Matters")));
                Assert.Equal(new[] { "Smith Trust" }, Names(helper.GetMatters("Smith Trust", ViewName.AllMatters, false, 0, "Matters")));
                // Without the partial flag the name must match whole, so "Smith" alone finds
                // nothing.
                Assert.Empty(helper.GetMatters("Smith", ViewName.AllMatters, false, 0, "Matters"));
                // A matter ID wins over the name; alone it leaves one condition, so the And goes.
                Matter byID = Assert.Single(helper.GetMatters("Smith", ViewName.AllMatters, false, 3, "Matters"));
                Assert.Equal("Estate of Brown", byID.Name);
                Assert.Equal("3", byID.ID);
                // Matter 3 is closed, so combined with the Open view the two conditions leave
                // nothing.
                Assert.Empty(helper.GetMatters("", ViewName.OpenMatters, false, 3, "Matters"));
            }
        }

        [Fact]
        public void ReadyToArchive_UntilSetMatterArchived()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // Only matter 3 is seeded as ready to archive. SetMatterArchived returns an empty
                // string on success, after which the list is empty. An unknown ID throws a plain
                // Exception.
                Assert.Equal(new[] { "Estate of Brown" }, Names(helper.GetMattersReadyToArchive("Matters")));
                Assert.Equal("", helper.SetMatterArchived("Matters", 3));
                Assert.Empty(helper.GetMattersReadyToArchive("Matters"));
                Assert.Throws<Exception>(() => helper.SetMatterArchived("Matters", 99));
            }
        }

        [Fact]
        public void EmailCountAndExists_BySubjectMatterAndSize()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // GetEmailCount matches part of the subject within one matter: "Hearing" finds one
                // email under matter 1 and none under matter 2.
                Assert.Equal(1, helper.GetEmailCount("Hearing", "1", Site.MatterEmailsListID));
                Assert.Equal(0, helper.GetEmailCount("Hearing", "2", Site.MatterEmailsListID));
                // EmailExists accepts sizes within a window around the stored size. Both 11500 and
                // 12500 pass while 11499 and 12501 fail, so both bounds are inclusive. The same
                // subject under matter 2 does not match.
                Assert.True(helper.EmailExists("Hearing date", "1", Site.MatterEmailsListID, 12500));
                Assert.True(helper.EmailExists("Hearing date", "1", Site.MatterEmailsListID, 11500));
                Assert.False(helper.EmailExists("Hearing date", "1", Site.MatterEmailsListID, 12501));
                Assert.False(helper.EmailExists("Hearing date", "1", Site.MatterEmailsListID, 11499));
                Assert.False(helper.EmailExists("Hearing date", "2", Site.MatterEmailsListID, 12000));
            }
        }

        [Fact]
        public void Upload_StreamIntoFolderWithFields()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // The content goes through a real temp file, so Upload receives a FileStream.
                string local = Path.GetTempFileName();
                File.WriteAllText(local, "motion text");
                using (FileStream fs = File.OpenRead(local))
                {
                    // Lookup fields take item IDs as strings. DocTypes 1 and Doc_x0020_Status 1
                    // read back below as Pleading and Draft, matching the lookup lists checked in
                    // FoldersFirmDocsFileTypesAndStatuses.
                    Dictionary<string, object> fields = new Dictionary<string, object> { { "Title", "Motion.docx" }, { "DocTypes", "1" }, { "Doc_x0020_Status", "1" }, { "Summary", "Motion to dismiss" } };
                    Assert.True(helper.Upload(site.Url + "Matters%20Documents/Smith%20v%20Jones%20-%201/Pleadings/Motion.docx", "Matters Documents", fs, fields));
                }
                Assert.Equal("motion text", File.ReadAllText(Path.Combine(site.Uploads, "Matters Documents", "Smith v Jones - 1", "Pleadings", "Motion.docx")));
                // GetLegalWorksFile accepts the still-encoded path relative to the library.
                LegalWorksFile file = helper.GetLegalWorksFile("Matters Documents", "Smith%20v%20Jones%20-%201/Pleadings/Motion.docx");
                Assert.Equal(new[] { "Pleading", "Draft", "Motion to dismiss" }, new[] { file.DocType, file.DocStatus, file.Summary });
            }
        }

        [Fact]
        public void Upload_MakesMissingFoldersAndRetries()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                string url = site.Url + "Matters%20Documents/Smith%20Trust%20-%205/Wills/Will.docx";
                // With m_ensureFolders off, the missing Wills folder is not created and the upload
                // returns false.
                LegalWorksHelper.FileInfo noRetry = new LegalWorksHelper.FileInfo(url, Encoding.UTF8.GetBytes("will"), null) { m_ensureFolders = false };
                Assert.False(helper.Upload(noRetry, "Matters Documents"));

                // The default FileInfo creates the missing folder and retries. The same URL now
                // succeeds, and the folder then appears in the matter.
                Assert.True(helper.Upload(new LegalWorksHelper.FileInfo(url, Encoding.UTF8.GetBytes("will"), new Dictionary<string, object> { { "Summary", "Last will" } }), "Matters Documents"));
                Assert.Equal(new[] { "Wills" }, helper.GetFoldersInMatter("Smith Trust - 5", "Matters Documents"));
                // Here the relative path is unencoded and starts with a slash, the other form
                // GetLegalWorksFile accepts.
                Assert.Equal("Last will", helper.GetLegalWorksFile("Matters Documents", "/Smith Trust - 5/Wills/Will.docx").Summary);
            }
        }

        [Fact]
        public void FoldersFirmDocsFileTypesAndStatuses()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // Parent folders are listed first and nested ones as slash paths. A site URL
                // without its trailing slash gives the same list.
                Assert.Equal(new[] { "Pleadings", "Correspondence", "Pleadings/2019" }, helper.GetFoldersInMatter("Smith v Jones - 1", "Matters Documents"));
                Assert.Equal(new[] { "Pleadings", "Correspondence", "Pleadings/2019" }, new Helper(Site.User, Site.Password, "", site.Url.TrimEnd('/')).GetFoldersInMatter("Smith v Jones - 1", "Matters Documents"));
                Assert.Equal(new[] { "Forms/Engagement", "Forms", "Policies" }, helper.GetFirmDocs("Firm Documents"));
                LegalWorksFile file = helper.GetLegalWorksFile("Matters Documents", "/Smith v Jones - 1/Pleadings/Complaint.docx");
                // FilePath is server-relative and includes the site's own path segment. The lookup
                // fields come back as display names.
                Assert.Equal(new[] { "4", "Complaint.docx", "/LegalWorks/Matters Documents/Smith v Jones - 1/Pleadings/Complaint.docx", "Pleading", "Final", "Filed complaint", "2.0" },
                    new[] { file.FileID, file.FileName, file.FilePath, file.DocType, file.DocStatus, file.Summary, file.Version });
                // A path that matches no file gives null rather than an exception.
                Assert.Null(helper.GetLegalWorksFile("Matters Documents", "/Nowhere.docx"));
                Assert.Equal(new[] { "1:Pleading", "2:Correspondence", "3:Contract" }, helper.GetDocTypes("Document Types").Select(t => t.ID + ":" + t.Name));
                Assert.Equal(new[] { "1:Draft", "2:Final" }, helper.GetDocStatus("Document Statuses").Select(t => t.ID + ":" + t.Name));
            }
        }

        [Fact]
        public void UpdateProperties_ByFileAndByID()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                // The file is named by its full URL here. A missing file throws a plain Exception.
                // The matter row is updated by item ID and read back through GetMatters with that
                // ID.
                Assert.True(helper.UpdateSPFileProperties("Matters Documents", site.Url + "Matters%20Documents/Smith%20v%20Jones%20-%201/Pleadings/Complaint.docx",
                    new Dictionary<string, object> { { "Summary", "Amended" }, { "Doc_x0020_Status", "1" } }));
                // A bare file name is enough here for GetLegalWorksFile to find the complaint.
                LegalWorksFile file = helper.GetLegalWorksFile("Matters Documents", "Complaint.docx");
                Assert.Equal(new[] { "Amended", "Draft" }, new[] { file.Summary, file.DocStatus });
                Assert.Throws<Exception>(() => helper.UpdateSPFileProperties("Matters Documents", "/LegalWorks/Matters Documents/Missing.docx", new Dictionary<string, object> { { "Summary", "x" } }));

                Assert.True(helper.UpdateSPListItemProperties("Matters", 5, new Dictionary<string, object> { { "Title", "Smith Family Trust" } }));
                Assert.Equal("Smith Family Trust", helper.GetMatters("", ViewName.AllMatters, false, 5, "Matters")[0].Name);
            }
        }

        [Fact]
        public void ValidateCredentials_AndListGuid()
        {
            using (Site site = new Site())
            {
                string message = "";
                // ValidateCredentials reports its reason through the ref message: a bad password
                // and a wrong site path each give their own text.
                Assert.True(site.Helper().ValidateCredentials(ref message, "Matters"));
                Assert.False(site.Helper("wrong").ValidateCredentials(ref message, "Matters"));
                Assert.Equal("Invalid User Name and/or Password.", message);
                // Only the site's path segment changes, so the host is the same but the site is
                // not found.
                Helper wrongUrl = new Helper(Site.User, Site.Password, "", site.Url.Replace("/LegalWorks/", "/Other/"));
                Assert.False(wrongUrl.ValidateCredentials(ref message, "Matters"));
                Assert.Equal("Unable to connect to the Site URL.  Please make sure the URL is correct.", message);

                // List names match regardless of case, and an unknown list gives an empty string
                // rather than an error.
                Assert.Equal("{6f1e2a10-0001-4c8e-9a11-000000000001}", site.Helper().GetListGuidByName("matters"));
                Assert.Equal("", site.Helper().GetListGuidByName("No Such List"));
            }
        }

        [Fact]
        public void ScrubArchiveFileAndDirectories()
        {
            // Empty credentials and URL are enough, because these calls work only on strings and
            // the local file system.
            Helper helper = new Helper("", "", "", "");
            // ScrubData drops the period, colon, slash, question and exclamation marks and a
            // doubled backslash, but keeps a single backslash.
            Assert.Equal("Smith v Jones \\ re 2019 Motion", helper.ScrubData("Smith v. Jones: \\ re/ 2019 \\\\Motion?!"));

            string path = "";
            string name = "lw-archive-" + Guid.NewGuid().ToString("N") + ".txt";
            // CreateArchiveTextFile writes the text plus a newline and returns the written path
            // through ref. When the directory is missing, it returns error text instead of
            // throwing.
            Assert.Equal("", helper.CreateArchiveTextFile(name, "Matter 3 archived", ref path));
            Assert.Equal("Matter 3 archived" + Environment.NewLine, File.ReadAllText(path));
            Assert.StartsWith("An Error Occured.", helper.CreateArchiveTextFile("no/such/dir/x.txt", "x", ref path));

            string root = Path.Combine(Path.GetTempPath(), "lw-copy-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(root, "source");
            Directory.CreateDirectory(Path.Combine(source, "Pleadings"));
            File.WriteAllText(Path.Combine(source, "Pleadings", "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "b.txt"), "b");
            Directory.CreateDirectory(Path.Combine(root, "archive"));
            // With a third argument, the tree is copied into a subfolder of that name under the
            // target. Without it, the files land directly in the target, which need not exist
            // beforehand.
            Assert.Equal("", helper.CopyDirectory(source, Path.Combine(root, "archive"), "Smith v Jones"));
            Assert.Equal("a", File.ReadAllText(Path.Combine(root, "archive", "Smith v Jones", "Pleadings", "a.txt")));
            Assert.Equal("", helper.CopyDirectory(source, Path.Combine(root, "copy")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(root, "copy", "b.txt")));
            // A missing source gives error text rather than an exception.
            Assert.StartsWith("An Error Occurred.", helper.CopyDirectory(Path.Combine(root, "missing"), Path.Combine(root, "copy")));

            // DeleteDirectory empties the folder but leaves the folder itself in place.
            Assert.Equal("", helper.DeleteDirectory(source));
            Assert.True(Directory.Exists(source));
            Assert.Empty(Directory.GetFileSystemEntries(source));
        }
    }
}
