using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LegalWorksWordPlugIn;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using static LegalWorks.Tests.Dialogs;

namespace LegalWorks.Tests
{
    /// <summary>"Save to LegalWorks" opened from the Word add-in's ribbon.</summary>
    public class WordTests
    {
        /// <summary>Starts the add-in on the document and clicks its button while the driver works the form.</summary>
        private static Word.Application SaveToLegalWorks(Word.Document doc, Action<Form> steps)
        {
            Word.Application app = new Word.Application(doc);
            // Single() makes the test fail unless the add-in exposes exactly one ribbon button.
            AddInBase addIn = AddInBase.Load(typeof(ThisAddIn), app);
            RibbonButton button = addIn.Buttons.Single();
            Assert.Equal("Save to LegalWorks", button.Label);
            // Drive is set up before the click so the steps can start when the named form appears.
            // join() is called after PerformClick returns, so the test does not check results
            // until those steps have finished.
            Action join = Drive("frmSaveToLegalWorks", steps);
            button.PerformClick();
            join();
            return app;
        }

        private static string[] Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>Waits until the loading panel is gone and the tree has the expected top nodes.</summary>
        private static void WaitForTree(Form form, string tree, params string[] expected)
        {
            // The wait ends only when the loading panel is hidden and the top-level node texts
            // match the expected ones in order, so a half-loaded or stale tree does not pass. On
            // timeout, the current node texts and the panel state are read on the form's thread to
            // build the message. For example, a tree showing only "Forms" when "Forms,Policies"
            // was expected gives "Forms expected Forms,Policies waiting False".
            try { WaitUntil(form, () => !Field<Panel>(form, "pWaiting").Visible && Nodes(Field<TreeView>(form, tree).Nodes).SequenceEqual(expected)); }
            catch (TimeoutException) { throw new TimeoutException(string.Join(",", (string[])form.Invoke((Func<string[]>)(() => Nodes(Field<TreeView>(form, tree).Nodes)))) + " expected " + string.Join(",", expected) + " waiting " + (bool)form.Invoke((Func<bool>)(() => Field<Panel>(form, "pWaiting").Visible))); }
        }

        private static XElement Item(Site site, string list, string fileRef)
        {
            // FileRef is matched as a full server path. For list "Firm Documents" and
            // "Policies/Leave Policy.docx", the path is "/LegalWorks/Firm Documents/Policies/Leave
            // Policy.docx". Single throws when no item matches or when more than one does.
            return site.Server.FindList(list).Elements("Item").Single(i => (string)i.Attribute("FileRef") == "/LegalWorks/" + list + "/" + fileRef);
        }

        private static string Save(Form form, string button)
        {
            // The answer is registered before the click so the message box that follows is
            // answered with OK. The string it returns is the text the tests check with
            // Assert.Contains.
            Func<string> saved = Answer(DialogResult.OK);
            // BeginInvoke queues the click and does not block, which leaves this thread free to
            // wait on the message box the click raises.
            form.BeginInvoke((Action)(() => Field<Button>(form, button).PerformClick()));
            return saved();
        }

        [Fact]
        public void NewDocument_ListsReloadAndSaveIntoMatterFolder()
        {
            using (Site site = new Site())
            {
                Word.Document doc = Word.Document.New("Memo", "memo text");
                SaveToLegalWorks(doc, form =>
                {
                    // With the first cmbShow choice, the tree lists these three matters. Index 1
                    // lists the other two, and index 2 lists all five.
                    WaitForTree(form, "tvMatterFolders", "Acme Contract Review - 2", "Smith Trust - 5", "Smith v Jones - 1");
                    ComboBox statuses = Field<ComboBox>(form, "cmbDocStatus"), types = Field<ComboBox>(form, "cmbDocTypes");
                    form.Invoke((Action)(() =>
                    {
                        Assert.Equal(new[] { "Draft", "Final" }, statuses.Items.Cast<LegalWorksHelper.LegalWorksDocStatus>().Select(s => s.Name));
                        Assert.Equal(new[] { "Pleading", "Correspondence", "Contract" }, types.Items.Cast<LegalWorksHelper.LegalWorksDocType>().Select(s => s.Name));
                        Assert.Equal("Memo", Field<TextBox>(form, "txtDocumentName").Text);
                        Field<ComboBox>(form, "cmbShow").SelectedIndex = 1;
                    }));
                    WaitForTree(form, "tvMatterFolders", "Estate of Brown - 3", "Jones Lease - 4");
                    // Going back to index 0 checks that the tree reloads rather than keeping the
                    // previous set.
                    form.Invoke((Action)(() => Field<ComboBox>(form, "cmbShow").SelectedIndex = 0));
                    WaitForTree(form, "tvMatterFolders", "Acme Contract Review - 2", "Smith Trust - 5", "Smith v Jones - 1");

                    form.Invoke((Action)(() =>
                    {
                        TreeView tree = Field<TreeView>(form, "tvMatterFolders");
                        // Index 2 is "Smith v Jones - 1", given the order awaited just above.
                        TreeNode matter = tree.Nodes[2];
                        matter.Expand();
                        Assert.Equal(new[] { "Pleadings", "Correspondence" }, Nodes(matter.Nodes));
                        tree.SelectedNode = matter.Nodes["Pleadings"];
                        // Status index 0 is "Draft" and type index 2 is "Contract". These are
                        // stored as the ids "1" and "3" checked after the save.
                        statuses.SelectedIndex = 0;
                        types.SelectedIndex = 2;
                        Field<TextBox>(form, "txtSummary").Text = "Memo to file";
                    }));
                    Assert.Contains("Document Saved to LegalWorks.", Save(form, "btnAdd"));
                });
                // The upload path is the list, then the matter, then the folder, then the document
                // name with ".docx" added. The name "Memo" becomes "Memo.docx", which is also the
                // stored Title.
                Assert.Equal("memo text", File.ReadAllText(Path.Combine(site.Uploads, "Matters Documents", "Smith v Jones - 1", "Pleadings", "Memo.docx")));
                XElement item = Item(site, "Matters Documents", "Smith v Jones - 1/Pleadings/Memo.docx");
                Assert.Equal(new[] { "Memo.docx", "3", "1", "Memo to file" }, new[] { "Title", "DocTypes", "Doc_x0020_Status", "Summary" }.Select(f => (string)item.Attribute(f)));
            }
        }

        [Fact]
        public void SearchReloads_NoFolderOrNoNameRefused()
        {
            using (Site site = new Site())
            {
                // The document is opened from a local file, so the form treats it as new to the
                // library, not as an existing item.
                string local = Path.Combine(Path.GetTempPath(), "lw-word-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(local);
                File.WriteAllText(Path.Combine(local, "Letter.docx"), "letter text");
                SaveToLegalWorks(Word.Document.Open(Path.Combine(local, "Letter.docx")), form =>
                {
                    WaitForTree(form, "tvMatterFolders", "Acme Contract Review - 2", "Smith Trust - 5", "Smith v Jones - 1");
                    // Clicking Add with no folder selected gives this message and saves nothing.
                    Assert.Contains("You Must Select a Folder.", Save(form, "btnAdd"));
                    form.Invoke((Action)(() => Field<ComboBox>(form, "cmbShow").SelectedIndex = 2));
                    WaitForTree(form, "tvMatterFolders", "Acme Contract Review - 2", "Estate of Brown - 3", "Jones Lease - 4", "Smith Trust - 5", "Smith v Jones - 1");
                    TextBox search = Field<TextBox>(form, "txtSearch");
                    Action<string> type = text => form.Invoke((Action)(() =>
                    {
                        search.Text = text;
                        // Setting Text does not raise KeyPress. Reflection calls the protected
                        // OnKeyPress with the first typed character so the form's key handler runs
                        // and reloads the tree.
                        typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(search, new object[] { new KeyPressEventArgs(text[0]) });
                    }));
                    type("smith");
                    WaitForTree(form, "tvMatterFolders", "Smith Trust - 5", "Smith v Jones - 1");
                    // "3" narrows the tree to "Estate of Brown - 3", so the search also matches
                    // the number in a matter's name.
                    type("3");
                    WaitForTree(form, "tvMatterFolders", "Estate of Brown - 3");
                    type("smith");
                    WaitForTree(form, "tvMatterFolders", "Smith Trust - 5", "Smith v Jones - 1");

                    form.Invoke((Action)(() =>
                    {
                        TreeView tree = Field<TreeView>(form, "tvMatterFolders");
                        tree.SelectedNode = tree.Nodes[0];
                        // With an empty name, Add shows the required-name label instead of a
                        // message box. That is why it is clicked directly here and not through
                        // Save.
                        Field<TextBox>(form, "txtDocumentName").Text = "";
                        Field<Button>(form, "btnAdd").PerformClick();
                        Assert.True(Field<Label>(form, "lblDocNameReq").Visible);
                        Field<Button>(form, "btnCancel").PerformClick();
                    }));
                });
                // No "Matters Documents" folder exists under the uploads, which shows that neither
                // refused attempt wrote a file.
                Assert.False(Directory.Exists(Path.Combine(site.Uploads, "Matters Documents")));
            }
        }

        [Fact]
        public void LocalDocument_SavedIntoFirmDocumentsFolder()
        {
            using (Site site = new Site())
            {
                string local = Path.Combine(Path.GetTempPath(), "lw-word-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(local);
                File.WriteAllText(Path.Combine(local, "Policy.docx"), "policy text");
                // The settings are rewritten with the URL's trailing slash removed, so this save
                // must still reach the site when the configured URL lacks that slash.
                Site.WriteUserSettings(site.Url.TrimEnd('/'), Site.User, Site.Password);
                SaveToLegalWorks(Word.Document.Open(Path.Combine(local, "Policy.docx")), form =>
                {
                    WaitForTree(form, "tvMatterFolders", "Acme Contract Review - 2", "Smith Trust - 5", "Smith v Jones - 1");
                    // The firm folders are awaited only after switching to the second tab.
                    form.Invoke((Action)(() => Field<TabControl>(form, "tabControl1").SelectedIndex = 1));
                    WaitForTree(form, "tvFirmFolders", "Forms", "Policies");
                    form.Invoke((Action)(() =>
                    {
                        TreeView tree = Field<TreeView>(form, "tvFirmFolders");
                        // Nodes[1] is "Policies". The firm name "Leave Policy" is saved as "Leave
                        // Policy.docx".
                        tree.SelectedNode = tree.Nodes[1];
                        Field<TextBox>(form, "txtDocumentNameFirm").Text = "Leave Policy";
                        Field<TextBox>(form, "txtSummary").Text = "Leave policy";
                    }));
                    Assert.Contains("Document Saved to LegalWorks.", Save(form, "btnSaveFirm"));
                });
                Assert.Equal("policy text", File.ReadAllText(Path.Combine(site.Uploads, "Firm Documents", "Policies", "Leave Policy.docx")));
                Assert.Equal("Leave policy", (string)Item(site, "Firm Documents", "Policies/Leave Policy.docx").Attribute("Summary"));
            }
        }

        [Fact]
        public void LibraryDocument_PreselectedLockedAndFieldsUpdated()
        {
            using (Site site = new Site())
            {
                // The URL-encoded path lies inside the site's library, so the document counts as
                // an existing matter item.
                Word.Document doc = Word.Document.Open(site.Url + "Matters%20Documents/Smith%20v%20Jones%20-%201/Pleadings/Complaint.docx");
                Word.Application app = SaveToLegalWorks(doc, form =>
                {
                    TreeView tree = Field<TreeView>(form, "tvMatterFolders");
                    // Wait for the form to preselect the document's own folder before checking the
                    // fields it filled from the item.
                    WaitUntil(form, () => tree.SelectedNode != null);
                    form.Invoke((Action)(() =>
                    {
                        // FullPath joins node texts with the tree's default backslash separator.
                        Assert.Equal("Smith v Jones - 1\\Pleadings", tree.SelectedNode.FullPath);
                        Assert.False(tree.Enabled);
                        Assert.False(Field<TextBox>(form, "txtDocumentName").Enabled);
                        Assert.Equal("Final", Field<ComboBox>(form, "cmbDocStatus").Text);
                        Assert.Equal("Pleading", Field<ComboBox>(form, "cmbDocTypes").Text);
                        Assert.Equal("Filed complaint", Field<TextBox>(form, "txtSummary").Text);
                        // The tab change is refused: the selected index stays 0 while a matter
                        // document is locked to its folder.
                        Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                        Assert.Equal(0, Field<TabControl>(form, "tabControl1").SelectedIndex);
                        Field<ComboBox>(form, "cmbDocStatus").SelectedIndex = 0;
                        Field<TextBox>(form, "txtSummary").Text = "Amended complaint";
                    }));
                    Assert.Contains("Document Saved to LegalWorks.", Save(form, "btnAdd"));
                });
                XElement item = Item(site, "Matters Documents", "Smith v Jones - 1/Pleadings/Complaint.docx");
                // Status index 0 stores "1". Pleading keeps DocTypes "1", and the Summary changes.
                Assert.Equal(new[] { "Complaint.docx", "1", "1", "Amended complaint" }, new[] { "Title", "DocTypes", "Doc_x0020_Status", "Summary" }.Select(f => (string)item.Attribute(f)));
                // The item's fields are updated in place and no file is written to the uploads.
                Assert.False(Directory.Exists(Path.Combine(site.Uploads, "Matters Documents")));
                // After saving a library document, the document is closed and Word is quit.
                Assert.True(doc.Closed);
                Assert.True(app.Quitted);
            }
        }

        [Fact]
        public void FirmLibraryDocument_OpensOnItsTabWithItsFolder()
        {
            using (Site site = new Site())
            {
                SaveToLegalWorks(Word.Document.Open(site.Url + "Firm Documents/Forms/Engagement Letter.docx"), form =>
                {
                    TreeView tree = Field<TreeView>(form, "tvFirmFolders");
                    WaitUntil(form, () => tree.SelectedNode != null);
                    form.Invoke((Action)(() =>
                    {
                        // A firm library document opens the form on the second tab, with that
                        // tab's folder preselected and locked.
                        Assert.Equal(1, Field<TabControl>(form, "tabControl1").SelectedIndex);
                        Assert.Equal(new[] { "Forms", "Policies" }, Nodes(tree.Nodes));
                        Assert.Equal("Forms", tree.SelectedNode.Text);
                        Assert.False(tree.Enabled);
                        Assert.False(Field<TextBox>(form, "txtDocumentNameFirm").Enabled);
                        Assert.Equal("Contract", Field<ComboBox>(form, "cmbDocTypes").Text);
                        Assert.Equal("Standard engagement letter", Field<TextBox>(form, "txtSummary").Text);
                        // Cancel closes the form without a message box, so no answer is
                        // registered.
                        Field<Button>(form, "btnCancelFirm").PerformClick();
                    }));
                });
            }
        }
    }
}
