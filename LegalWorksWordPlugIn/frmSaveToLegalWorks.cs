/*
 * Saves the active Word document into one of two site libraries, picked through a matters tree or
 * a firm-documents tree, and sets its status, type and summary fields. The constructor reads
 * settings and takes Word's active document. When that document already sits under the configured
 * SPUrl, it locks the name and tree on that document's tab and records the folder to reselect. Two
 * BackgroundWorkers fill the trees off the UI thread and reach controls through Invoke; their
 * completed handlers hide the waiting panel and use MattersSelectedNodePath or
 * FirmSelectedNodePath once. The save buttons check the input and call SaveItemToLegalWorks, which
 * updates or uploads the file and sets SuccessfullyAdded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using System.Linq;

namespace LegalWorksWordPlugIn
{
    public partial class frmSaveToLegalWorks : Form
    {

        #region Private Properties
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cmbShow;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView tvMatterFolders;
        private System.ComponentModel.BackgroundWorker bgMattersWorkerLoading;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabMatters;
        private System.Windows.Forms.TabPage tabFirmDocs;
        private System.Windows.Forms.Panel pWaiting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancelFirm;
        private System.Windows.Forms.Button btnSaveFirm;
        private System.Windows.Forms.TreeView tvFirmFolders;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.BackgroundWorker bgFirmWorkerLoading;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbDocTypes;
        private System.Windows.Forms.TextBox txtSummary;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDocumentName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDocumentNameFirm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblDocNameReq;
        private System.Windows.Forms.Label lblDocNameReqFirm;
        private System.Windows.Forms.ComboBox cmbDocStatus;
        /// <summary>
        /// View read from cmbShow on each matters load and passed to GetMatters.
        /// </summary>
        private LegalWorksHelper.ViewName SelectedView;
        private Microsoft.Office.Interop.Word.Application app;
        private Microsoft.Office.Interop.Word.Document doc;
        /// <summary>
        /// When true, both DoWork handlers return without loading, so a started worker completes
        /// and leaves its tree unchanged.
        /// </summary>
        public bool WaitOnLoad = false;
        /// <summary>
        /// Matter number parsed from the search box on each matters load; it is 0 when the text is
        /// not a whole number.
        /// </summary>
        private int MatterID = 0;
        private AppSettingsLib.AppSettingsManager appManager = new AppSettingsLib.AppSettingsManager();
        /// <summary>
        /// Debounce timer for the search box: each key press restarts it, so a load starts 1000 ms
        /// after the last key. Its Elapsed event is raised on a thread-pool thread, not the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer timerSearchMatters = new System.Timers.Timer(1000);
        private System.Timers.Timer timerSearchFirms = new System.Timers.Timer(1000);
        /// <summary>
        /// Folder path, relative to the library and with surrounding slashes, to select in the
        /// matters tree once the next load completes; it is cleared after that one use.
        /// </summary>
        public string MattersSelectedNodePath = "";
        public string FirmSelectedNodePath = "";
        /// <summary>
        /// Copy of txtSearch.Text taken on the UI thread, so the worker thread can pass it to
        /// GetMatters.
        /// </summary>
        private string SearchText = "";

        #endregion

        #region Ribbon 1 Methods

        /// <summary>
        /// Order matters here: settings are loaded before OpenedFromSharePoint and the helpers read
        /// SPUrl and the credentials, and doc must be set before OpenedFromSharePoint is read. A
        /// document already on the site keeps its library, folder and name, so those controls are
        /// disabled and only the shared metadata fields stay editable.
        /// </summary>
        public frmSaveToLegalWorks()
        {
            InitializeComponent();
            appManager.UserSettings.Load();
            app = Globals.ThisAddIn.Application;
            doc = app.ActiveDocument;
            if (OpenedFromSharePoint == true)
            {
                string libName = "Matters Documents";
                if (doc.FullName.Contains("Firm Documents"))
                {
                    libName = "Firm Documents";
                }
                string filePath = "";
                // The folder path is whatever follows the library name in FullName, with the file
                // name removed. For a FullName ending in Matters Documents/Lease -
                // 12/Pleadings/Brief.docx, this gives /Lease - 12/Pleadings/.
                int pos = doc.FullName.IndexOf(libName) + libName.Length;
                filePath = doc.FullName.Substring(pos);
                string folderpath = filePath.Replace(doc.Name, "");
                if (doc.FullName.Contains("Firm Documents") == true)
                {
                    FirmSelectedNodePath = folderpath;
                    tvFirmFolders.Enabled = false;
                    txtDocumentNameFirm.Enabled = false;
                }
                else
                {
                    // The matters branch also locks the view and search controls, which the firm
                    // tab does not have.
                    MattersSelectedNodePath = folderpath;
                    tvMatterFolders.Enabled = false;
                    txtDocumentName.Enabled = false;
                    cmbShow.Enabled = false;
                    txtSearch.Enabled = false;
                }
            }
            
            //Fill Combo Boxes
            cmbShow.Items.Add("Open Matters");
            cmbShow.Items.Add("Closed Matters");
            cmbShow.Items.Add("All Matters");
            cmbShow.Items.Add("My Matters");
            // Setting SelectedIndex raises cmbShow_SelectedIndexChanged, which can already start
            // the matters worker. The IsBusy checks keep RunWorkerAsync from being called on a
            // busy worker, which would throw.
            cmbShow.SelectedIndex = 0;

            //Setup Image List
            ImageList ilImages = new ImageList();
            // Both trees share one list, and its single folder image is index 0, the index that
            // matter nodes are created with.
            ilImages.Images.Add(Properties.Resources.folder);
            tvMatterFolders.ImageList = ilImages;
            tvFirmFolders.ImageList = ilImages;

            // The handler starts the matters load; txtSearch_KeyPress restarts this timer.
            timerSearchMatters.Elapsed += timerSearchMatters_Elapsed;
            // The combos must be bound before PopulateFields runs, because it casts their
            // DataSource back to lists to select the stored status and type.
            FillLegalWorksDropDownFields();
            this.WaitOnLoad = false;
            
            PopulateFields();

            // For a document on the site, PopulateFields has already started the worker for its
            // own library, so only local or unsaved documents start the matters load here.
            if (OpenedFromSharePoint == false)
            {
                if (bgMattersWorkerLoading.IsBusy == false)
                {
                    pWaiting.Visible = true;
                    bgMattersWorkerLoading.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Fills the status and type combos, which both tabs share, from two site lists named in
        /// settings. Each item shows Name and gives its ID through SelectedValue; the save buttons
        /// send that ID as the field value.
        /// </summary>
        private void FillLegalWorksDropDownFields()
        {
            // Get Document Status
            LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);

            List<LegalWorksHelper.LegalWorksDocStatus> docStatus = helper.GetDocStatus(Properties.Settings.Default.SPListDocStatus);
            cmbDocStatus.DisplayMember = "Name";
            cmbDocStatus.ValueMember = "ID";
            cmbDocStatus.DataSource = docStatus;

            // Get Doc Types
            List<LegalWorksHelper.LegalWorksDocType> docTypes = helper.GetDocTypes(Properties.Settings.Default.SPListDocTypes);
            cmbDocTypes.DisplayMember = "Name";
            cmbDocTypes.ValueMember = "ID";
            cmbDocTypes.DataSource = docTypes;
        }

        /// <summary>
        /// Sets both name boxes to the file name without its extension, e.g. Brief for Brief.docx.
        /// For a document under SPUrl, it then reads the stored item properties into the shared
        /// fields, switches to the tab of its library, records the folder to select and starts that
        /// tab's loader.
        /// </summary>
        private void PopulateFields()
        {
            //Set Doc Name
            if ((doc.Name != null) && (doc.Name.Length > 0))
            {
                // Populate Doc Name Textboxes
                string docName = System.IO.Path.GetFileNameWithoutExtension(doc.Name);
                txtDocumentName.Text = docName;
                txtDocumentNameFirm.Text = docName;
            }

            // Get List Item Properties and Populate Fields
            if (doc.FullName.Contains(appManager.UserSettings.SPUrl) == true)
            {

                string libName = "Matters Documents";
                if (doc.FullName.Contains("Firm Documents"))
                {
                    libName = "Firm Documents";
                }
                string filePath = "";
                // filePath keeps the part after the library name, such as /Lease -
                // 12/Pleadings/Brief.docx, and GetLegalWorksFile receives it together with the
                // library name.
                int pos = doc.FullName.IndexOf(libName) + libName.Length;
                filePath = doc.FullName.Substring(pos);

                // Get List Item Properties
                LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);
                // Any failure while reading the properties leaves the fields at their defaults;
                // the tab and folder selection below still run.
                try
                { 

                    LegalWorksHelper.LegalWorksFile file = helper.GetLegalWorksFile(libName, filePath);
                    if (file != null)
                    {
                        // Populate Doc Type
                        if (file.DocStatus.Length > 0)
                        {
                            List<LegalWorksHelper.LegalWorksDocStatus> docStatus = (List<LegalWorksHelper.LegalWorksDocStatus>)cmbDocStatus.DataSource;
                            // FindIndex returns -1 when no item has that name, and SelectedIndex
                            // -1 clears the combo instead of keeping the first item.
                            cmbDocStatus.SelectedIndex = docStatus.FindIndex(f => f.Name == file.DocStatus);
                        }
                        if (file.DocType.Length > 0)
                        {
                            List<LegalWorksHelper.LegalWorksDocType> docTypes = (List<LegalWorksHelper.LegalWorksDocType>)cmbDocTypes.DataSource;
                            cmbDocTypes.SelectedIndex = docTypes.FindIndex(f => f.Name == file.DocType);
                        }
                        txtSummary.Text = file.Summary;
                    }
                }
                catch(Exception){}

                // Select Folder in SharePoint Tree View
                string folderpath = filePath.Replace(doc.Name, "");
                // The waiting panel is shown before the IsBusy check, so it also appears when a
                // load is already running; the completed handler of that load hides it.
                if (libName == "Firm Documents")
                {
                    FirmSelectedNodePath = folderpath;
                    tabControl1.SelectedTab = tabFirmDocs;
                    pWaiting.Visible = true;
                    if (bgFirmWorkerLoading.IsBusy == false)
                    {
                        bgFirmWorkerLoading.RunWorkerAsync();
                    }
                }
                else
                {
                    MattersSelectedNodePath = folderpath;
                    tabControl1.SelectedTab = tabMatters;
                    pWaiting.Visible = true;
                    if (bgMattersWorkerLoading.IsBusy == false)
                    {
                        bgMattersWorkerLoading.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Walks a slash-separated path, as recorded from the document's FullName, down the tree
        /// and highlights the last node found. One leading and one trailing slash are removed
        /// first, so /Lease - 12/Pleadings/ becomes the segments Lease - 12 and Pleadings. The
        /// first segment must match a root node's text, ignoring case. If any segment is not found,
        /// nothing is selected; any exception, e.g. from an empty path, is swallowed.
        /// </summary>
        private void SelectTreeviewNode(System.Windows.Forms.TreeView tv, string RootFolderandPath)
        {
            try
            {
                if (RootFolderandPath.Substring(0, 1) == "/")
                {
                    RootFolderandPath = RootFolderandPath.Substring(1);
                }
                if (RootFolderandPath.Substring(RootFolderandPath.Length - 1, 1) == "/")
                {
                    RootFolderandPath = RootFolderandPath.Substring(0, RootFolderandPath.Length - 1);
                }
                string[] paths = RootFolderandPath.Split('/');
                if (paths.Length > 0)
                {
                    TreeNode StartNode = null;
                    TreeNode CurrentNode = null;
                    foreach (TreeNode n in tv.Nodes)
                    {
                        if (n.Text.ToLower() == paths[0].ToLower())
                        {
                            StartNode = n;
                            break;
                        }
                    }
                    if (StartNode != null)
                    {
                        CurrentNode = StartNode;
                        for (int i = 1; i < paths.Length; i++)
                        {
                            // Each later segment is searched depth-first anywhere below the
                            // current node, so the first node with that name wins, even if it is
                            // deeper than one level. Expanding loads a matter's folders first.
                            CurrentNode.Expand();
                            CurrentNode = GetTreeNodeByName(CurrentNode, paths[i]);
                            if (CurrentNode == null)
                            {
                                break;
                            }
                        }
                        if (CurrentNode != null)
                        {
                            tv.SelectedNode = CurrentNode;
                            tv.SelectedNode.BackColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Depth-first, pre-order search that tests the node itself before its children and
        /// compares text without case. It returns the first match, or null when nothing matches or
        /// node is null.
        /// </summary>
        public TreeNode GetTreeNodeByName(TreeNode node, string name)
        {
            if (node == null)
            {
                return null;
            }
            if (node.Text.ToLower() == name.ToLower())
            {
                return node;
            }
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode result = GetTreeNodeByName(node.Nodes[i], name);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Saves the document in Word, then either updates an item already on the site or uploads
        /// the local file. SuccessfullyAdded is reset first and set true only after the update or
        /// upload returns, so an earlier failure leaves it false and is shown in a message box.
        /// </summary>
        private void SaveItemToLegalWorks(TreeNode selectedNode, string ListName, string FileName, string DocStatusID, string DocTypeID, string Summary)
        {
            SuccessfullyAdded = false;
            object missing = System.Reflection.Missing.Value;

            try
            {
                //If the document has not been saved. Save to Temp
                if (doc.Path == "")
                {
                    //Save document to temp directory
                    object tempPath = System.IO.Path.GetTempPath() + @"\" + FileName + ".docx";
                    doc.SaveAs2(ref tempPath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                }
                else
                {
                    // Save the doc
                    doc.Save();
                }
                
                // Construct folder path
                LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);
                // A path under SPUrl means the file already lives on the site. No upload happens;
                // only its list properties are updated, keyed by its FullName.
                if (doc.Path.Contains(appManager.UserSettings.SPUrl) == true)
                {
                    try
                    {
                        // Save File to SharePoint
                        string path = doc.FullName;
                        // Keys are the list's internal field names, where Doc_x0020_Status is the
                        // encoded form of a column name containing a space. Empty IDs are left
                        // out, so those fields are not sent.
                        Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                        fieldValues.Add("Title", doc.Name);
                        fieldValues.Add("Summary", Summary);

                        if (DocTypeID.Length > 0)
                        {
                            fieldValues.Add("DocTypes", DocTypeID);
                        }
                        if(DocStatusID.Length > 0)
                        {
                            fieldValues.Add("Doc_x0020_Status", DocStatusID);
                        }
                        doc.Save();
                        // The document is saved and closed before its properties are updated.
                        // After the success message, the dialog closes and the whole Word
                        // application is quit.
                        doc.Close(ref missing, ref missing, ref missing);
                        helper.UpdateSPFileProperties(ListName, path, fieldValues);
                        SuccessfullyAdded = true;
                        MessageBox.Show("Document Saved to LegalWorks.", "Document Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();

                        //Quit Word
                         app.Quit(ref missing, ref missing, ref missing);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    
                    // FileShare.ReadWrite lets this stream open the file while Word, which keeps
                    // the saved document open, still holds it.
                    System.IO.FileStream fsStream = new System.IO.FileStream(doc.Path + @"//" + doc.Name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                    // The site URL may be set with or without its trailing slash.
                    string siteUrl = appManager.UserSettings.SPUrl.TrimEnd('/') + "/";
                    string remoteUrl = "";
                    string folder = "";
                    // The file is uploaded under the name entered in the dialog, with the document's extension.
                    string fileName = FileName + System.IO.Path.GetExtension(doc.Name);
                    // With no selected node, which only the firm tab allows, the file goes to the
                    // library root.
                    if (selectedNode != null)
                    {
                        folder = selectedNode.Text;
                        // GetAncestors yields the parent first and the root last, so adding each
                        // one to the front builds the path from the root: a selected Pleadings
                        // node under Lease - 12 gives the folder Lease - 12/Pleadings.
                        IList<TreeNode> nodes = this.GetAncestors(selectedNode, x => x.Parent).ToList();
                        foreach (TreeNode t in nodes)
                        {
                            folder = t.Text + "/" + folder;
                        }
                        // Example: site URL + "Matters Documents/Smith - 12/Pleadings/Brief.docx".
                        remoteUrl = string.Format("{0}{1}/{2}/{3}", siteUrl, ListName, folder, fileName);
                    }
                    else
                    {
                        remoteUrl = string.Format("{0}{1}/{2}", siteUrl, ListName, fileName);
                    }
                    // Only spaces are escaped, so Lease - 12 becomes Lease%20-%2012; other
                    // characters are sent unchanged.
                    remoteUrl = remoteUrl.Replace(" ", "%20");
                    Dictionary<string, object> fieldValues = new Dictionary<string, object>();
                    // Title here is the uploaded name, which is the entered name plus the
                    // document's extension; the update branch uses doc.Name instead.
                    fieldValues.Add("Title", fileName);
                    fieldValues.Add("Summary", Summary);
                    if (DocTypeID.Length > 0)
                    {
                        fieldValues.Add("DocTypes", DocTypeID);
                    }
                    if (DocStatusID.Length > 0)
                    {
                        fieldValues.Add("Doc_x0020_Status", DocStatusID);
                    }
                    // The stream is closed in finally whether Upload returns or throws. A false
                    // result is turned into an exception so it reaches the same error message as
                    // other failures.
                    bool uploaded;
                    try
                    {
                        uploaded = helper.Upload(remoteUrl, ListName, fsStream, fieldValues);
                    }
                    finally
                    {
                        fsStream.Close();
                    }
                    if (!uploaded)
                        throw new Exception("The file could not be uploaded.");
                    SuccessfullyAdded = true;
                    MessageBox.Show("Document Saved to LegalWorks.", "Document Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "The document could not be saved to the selected LegalWorks Folder.  Error Message: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces the placeholder child of an expanded matter node with its folder tree. Each
        /// entry in paths is split on the separator and walked from the matter node. A child whose
        /// key equals the piece is reused, and one is added otherwise, so Pleadings and
        /// Pleadings/Drafts give one Pleadings node holding Drafts. Keys and texts are the bare
        /// folder names.
        /// </summary>
        private void PopulateSubNodes(string[] paths, string pathSeparator, ref System.Windows.Forms.TreeNode rootNode)
        {
            // The first child is the placeholder added by AddDummyTreeViewNode, because
            // tvMatterFolders_AfterExpand calls this only while that placeholder is the only
            // child.
            if (rootNode.FirstNode != null)
            {
                rootNode.FirstNode.Remove();
            }
            if (paths == null)
            {
                return;
            }
            System.Windows.Forms.TreeNode currentNode = rootNode;
            System.Windows.Forms.TreeNode childNode;
            char[] separator = pathSeparator.ToCharArray();
            foreach (string path in paths)
            {
                childNode = currentNode;
                foreach (string pathPiece in path.Split(separator))
                {
                    if (childNode.Nodes[pathPiece] == null)
                    {
                        childNode = childNode.Nodes.Add(pathPiece, pathPiece);
                    }
                    else
                    {
                        childNode = childNode.Nodes[pathPiece];
                    }
                }
            }
        }

        /// <summary>
        /// Builds the firm tree from slash paths. Each node's key is the cumulative path with a
        /// trailing separator, such as Forms/ and Forms/Letters/ for Forms/Letters, while its text
        /// is the bare piece. Find with searchAllChildren true looks that key up anywhere in the
        /// tree, so paths with a shared prefix reuse one node.
        /// </summary>
        private void PopulateRootNodes(System.Windows.Forms.TreeView treeView, string[] paths, string pathSeparator)
        {
            System.Windows.Forms.TreeNode topNode = null;
            string topPath;
            char[] separator = pathSeparator.ToCharArray();
            System.Windows.Forms.TreeNode[] treeNodes;
            foreach (string path in paths)
            {
                topPath = string.Empty;
                foreach (string node in path.Split(separator))
                {
                    topPath += node + pathSeparator;
                    treeNodes = treeView.Nodes.Find(topPath, true);
                    if (treeNodes.Length == 0)
                    {
                        if (topNode == null)
                        {
                            topNode = treeView.Nodes.Add(topPath, node);
                        }
                        else
                        {
                            topNode = topNode.Nodes.Add(topPath, node);
                        }
                    }
                    else
                    {
                        topNode = treeNodes[0];
                    }
                }
                // Resetting topNode makes the next path start again at the tree's root level.
                topNode = null;
            }
        }

        /// <summary>
        /// Lazily yields the parent of item, then that parent's parent, until getParentFunc returns
        /// null. Item itself is not included, and a null item yields nothing. Because this is an
        /// iterator, the null check on getParentFunc runs only when the sequence is first
        /// enumerated.
        /// </summary>
        public IEnumerable<TItem> GetAncestors<TItem>(TItem item, Func<TItem, TItem> getParentFunc)
        {
            if (getParentFunc == null)
            {
                throw new ArgumentNullException("getParentFunc");
            }
            if (item != null)
            {
                TItem curItem = getParentFunc(item);
                while (curItem != null)
                {
                    yield return curItem;
                    curItem = getParentFunc(curItem);
                }
            }
        }

        #endregion

        #region Matters Private Methods

        /// <summary>
        /// Runs on the matters worker thread. Control reads and writes go through Invoke to the UI
        /// thread, while the GetMatters call itself runs on the worker; the else branch covers a
        /// call made on the UI thread.
        /// </summary>
        private void LoadMattersList()
        {
            LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);
            if (tvMatterFolders.InvokeRequired)
            {
                tvMatterFolders.Invoke((Action)(() => tvMatterFolders.Nodes.Clear()));
                // cmbShow texts map to ViewName members by dropping spaces and ignoring case, so
                // Open Matters is parsed as OpenMatters.
                cmbShow.Invoke((Action)(() => SelectedView = (LegalWorksHelper.ViewName)Enum.Parse(typeof(LegalWorksHelper.ViewName), cmbShow.SelectedItem.ToString().Replace(" ", ""), true)));
                // When the search text is not a number, MatterID goes back to 0, so the search is by name.
                txtSearch.Invoke((Action)(() => { try { MatterID = Convert.ToInt32(txtSearch.Text); } catch { MatterID = 0; } }));
                txtSearch.Invoke((Action)(() => SearchText = txtSearch.Text));
            }
            else
            {
                tvMatterFolders.Nodes.Clear();
                SelectedView = (LegalWorksHelper.ViewName)Enum.Parse(typeof(LegalWorksHelper.ViewName), cmbShow.SelectedItem.ToString().Replace(" ", ""), true);
                // Empty, non-numeric or out-of-range text throws inside Convert.ToInt32, and the
                // catch turns every such case into 0.
                try { MatterID = Convert.ToInt32(txtSearch.Text); } catch { MatterID = 0; }
                SearchText = txtSearch.Text;
            }

            //Load Matters
            List<LegalWorksHelper.Matter> listMatters = helper.GetMatters(SearchText, SelectedView, true, MatterID, Properties.Settings.Default.SPListMatters);

            foreach(LegalWorksHelper.Matter matter in listMatters)
            {
                // Node text is the name and the number, e.g. Lease - 12.
                // tvMatterFolders_AfterExpand passes this text unchanged to GetFoldersInMatter,
                // and SelectTreeviewNode matches the first path segment against it.
                string nodeName = String.Format("{0} - {1}", matter.Name, matter.ID);
                TreeNode rootNode = new TreeNode(nodeName, 0, 0);
                // The placeholder child gives each matter an expand glyph, so its folders are
                // fetched only when it is opened.
                AddDummyTreeViewNode(rootNode);

                if (tvMatterFolders.InvokeRequired)
                {
                    tvMatterFolders.Invoke((Action)(() => tvMatterFolders.Nodes.Add(rootNode)));
                }
                else
                {
                    tvMatterFolders.Nodes.Add(rootNode);
                }
            }
        }

        /// <summary>
        /// Fetches a matter's folders the first time it is expanded, that is, only while its only
        /// child is the placeholder tagged dummy. After PopulateSubNodes removes the placeholder,
        /// later expansions do nothing. If GetFoldersInMatter returns null, the placeholder stays,
        /// and the next expansion asks again.
        /// </summary>
        private void tvMatterFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
        if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == "dummy")
            {
                LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);
                //Get Folders
                string matterName = e.Node.Text;
                string[] folderList = helper.GetFoldersInMatter(matterName, Properties.Settings.Default.SPListMatterDocs);
                if (folderList != null)
                {
                    System.Windows.Forms.TreeNode rootNode = e.Node;
                    PopulateSubNodes(folderList, "/", ref rootNode);
                }
            }
         }

        /// <summary>
        /// Runs on a thread-pool thread, hence the Invoke for the panel. The timer is stopped first
        /// so it fires once per burst of typing, since AutoReset would otherwise repeat it every
        /// second.
        /// </summary>
        private void timerSearchMatters_Elapsed(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            timerSearchMatters.Stop();
            if (bgMattersWorkerLoading.IsBusy == false)
            {
                if (pWaiting.InvokeRequired)
                {
                    pWaiting.Invoke((Action)(() => pWaiting.Visible = true));
                }
                else
                {
                    pWaiting.Visible = true;
                }

                // When the worker is started from a thread-pool thread, it can raise
                // RunWorkerCompleted off the UI thread, which is why the completed handler checks
                // InvokeRequired.
                bgMattersWorkerLoading.RunWorkerAsync();
            }
            else
            {
                // A load is running, so the search waits for another second.
                timerSearchMatters.Start();
            }
        }

        /// <summary>
        /// Reloads the matters list for the new view, unless a load is already running.
        /// </summary>
        private void cmbShow_SelectedIndexChanged(object sender, EventArgs e)
        {
                if (bgMattersWorkerLoading.IsBusy == false)
                {
                    pWaiting.Visible = true;
                    bgMattersWorkerLoading.RunWorkerAsync();
                }
        }

        /// <summary>
        /// Every key press, including one that does not change the text, stops and restarts the
        /// timer, so the load waits for 1000 ms without typing.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (timerSearchMatters.Enabled == true)
            {
                timerSearchMatters.Stop();
            }
            timerSearchMatters.Start();
        }

        private void bgMattersWorkerLoading_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (WaitOnLoad == false)
            {
                LoadMattersList();
            }
        }

        /// <summary>
        /// Hides the waiting panel and, when a pending path was recorded, selects it in the newly
        /// loaded tree. The path is cleared afterwards, so later reloads from the view, the search
        /// or a tab change do not select it again.
        /// </summary>
        private void bgMattersWorkerLoading_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (pWaiting.InvokeRequired)
            {
                pWaiting.Invoke((Action)(() => pWaiting.Visible = false));
            }
            else
            {
                pWaiting.Visible = false;
            }
            if (MattersSelectedNodePath != "")
            {
                SelectTreeviewNode(tvMatterFolders, MattersSelectedNodePath);
            }
            MattersSelectedNodePath = "";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (bgMattersWorkerLoading.IsBusy == false)
            {
                pWaiting.Visible = true;
                bgMattersWorkerLoading.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The matters tab requires both a selected folder and a name; a missing name only shows
        /// the red Required label. Status and type come from the combos shared with the firm tab,
        /// and an empty selection gives an empty ID, which SaveItemToLegalWorks leaves out.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Reset Field Error
            this.lblDocNameReq.Visible = false;

            // Validate
            // Validate Matters Selected
            if (tvMatterFolders.SelectedNode == null)
            {
                MessageBox.Show("You Must Select a Folder.", "Invalid Selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Validate Doc Name
            if (this.txtDocumentName.Text.Length == 0)
            {
                this.lblDocNameReq.Visible = true;                
                return;
            }

            // Build Selected DocType and DocStatusIDs
            string docStatusID = "";
            if(cmbDocStatus.SelectedItem != null)
            {
                docStatusID = cmbDocStatus.SelectedValue.ToString();
            }
            string docTypeID = "";
            if (cmbDocTypes.SelectedItem != null)
            {
                docTypeID = cmbDocTypes.SelectedValue.ToString();
            }

            // Save File to LegalWorks
            SaveItemToLegalWorks(tvMatterFolders.SelectedNode, Properties.Settings.Default.SPListMatterDocs, txtDocumentName.Text, docStatusID, docTypeID, txtSummary.Text);
        }

        /// <summary>
        /// Cancel reports through SuccessfullyAdded that nothing was saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.SuccessfullyAdded = false;
            this.Close();
        }
        #endregion

        #region Firms Private Methods

        /// <summary>
        /// Runs on the firm worker thread. GetFirmDocs is called there, while clearing and
        /// rebuilding the tree is passed to the UI thread. A null result leaves the existing tree
        /// unchanged.
        /// </summary>
        private void LoadFirmsList()
        {
            LegalWorksHelper.Helper helper = new LegalWorksHelper.Helper(appManager.UserSettings.SPUserName, appManager.UserSettings.SPPassword, "", appManager.UserSettings.SPUrl);
            // Get Firm Document Folders
            string[] folderList = helper.GetFirmDocs(Properties.Settings.Default.SPListFirmDocs);

            if (folderList != null)
            {
                if (tvFirmFolders.InvokeRequired)
                {
                    tvFirmFolders.Invoke((Action)(() => tvFirmFolders.Nodes.Clear()));
                    tvFirmFolders.Invoke((Action)(() => PopulateRootNodes(tvFirmFolders, folderList, "/")));
                }
                else
                {
                    tvFirmFolders.Nodes.Clear();
                    PopulateRootNodes(tvFirmFolders, folderList, "/");
                }

            }
        }
        #endregion

        #region Firms Private Events

        private void bgFirmWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            if (WaitOnLoad == false)
            {
                LoadFirmsList();
            }
        }
        /// <summary>
        /// Same steps as the matters completed handler, applied to FirmSelectedNodePath and the
        /// firm tree.
        /// </summary>
        private void bgFirmWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (pWaiting.InvokeRequired)
            {
                pWaiting.Invoke((Action)(() => pWaiting.Visible = false));
            }
            else
            {
                pWaiting.Visible = false;
            }
            
            if (FirmSelectedNodePath != "")
            {
                SelectTreeviewNode(tvFirmFolders, FirmSelectedNodePath);
            }
            FirmSelectedNodePath = "";
        }

        /// <summary>
        /// Only the name is checked here; with no folder selected, the file is saved at the library
        /// root.
        /// </summary>
        private void btnSaveFirm_Click(object sender, EventArgs e)
        {
            // Reset Field Error
            this.lblDocNameReqFirm.Visible = false;

            // Validate Doc Name
            if (this.txtDocumentNameFirm.Text.Length == 0)
            {
                this.lblDocNameReqFirm.Visible = true;
                return;
            }

            // Build Selected DocType and DocStatusIDs
            string docStatusID = "";
            if (cmbDocStatus.SelectedItem != null)
            {
                docStatusID = cmbDocStatus.SelectedValue.ToString();
            }
            string docTypeID = "";
            if (cmbDocTypes.SelectedItem != null)
            {
                docTypeID = cmbDocTypes.SelectedValue.ToString();
            }
            // Save File to LegalWorks
            SaveItemToLegalWorks(tvFirmFolders.SelectedNode, Properties.Settings.Default.SPListFirmDocs, txtDocumentNameFirm.Text, docStatusID, docTypeID, txtSummary.Text);
        }

        private void btnCancelFirm_Click(object sender, EventArgs e)
        {
            this.SuccessfullyAdded = false;
            this.Close();
        }

        #endregion
       
        #region Misc Events
        /// <summary>
        /// Each switch to a tab reloads that tab's tree, unless its worker is busy; both tabs share
        /// the waiting panel.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (bgMattersWorkerLoading.IsBusy == false)
                {
                    pWaiting.Visible = true;
                    bgMattersWorkerLoading.RunWorkerAsync();
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (bgFirmWorkerLoading.IsBusy == false)
                {
                    pWaiting.Visible = true;
                    bgFirmWorkerLoading.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Tab changes are cancelled for a document already on the site, since its library is
        /// fixed.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (OpenedFromSharePoint == true)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set true only after an update or upload succeeds; both Cancel buttons set it false.
        /// </summary>
        public bool SuccessfullyAdded { get; set; }
        /// <summary>
        /// True when the document's FullName contains SPUrl, ignoring case; it is worked out again
        /// on every read.
        /// </summary>
        public bool OpenedFromSharePoint
        {
            get
            {
                if (doc != null && doc.Path != null && (doc.FullName.ToLower().Contains(appManager.UserSettings.SPUrl.ToLower())))
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Utility
        /// <summary>
        /// Adds the placeholder child whose Tag, the string dummy, tvMatterFolders_AfterExpand
        /// checks to decide whether the matter's folders still need loading.
        /// </summary>
        private void AddDummyTreeViewNode(System.Windows.Forms.TreeNode parentNode)
        {
            System.Windows.Forms.TreeNode dummyNode = new System.Windows.Forms.TreeNode("Loading. Please wait...");
            dummyNode.Tag = "dummy";
            parentNode.Nodes.Add(dummyNode);
        }
        #endregion
    }
}
