/*
 * Talks to a SharePoint site that holds matters, emails and documents, through the Lists.asmx web
 * service and plain HTTP/WebDAV requests, and also does local file work used when archiving
 * matters. Methods that call SharePoint create their own Lists proxy from GetServiceURL and a
 * fresh NetworkCredential built from UserName, Password and Domain, so an instance holds only
 * those settings plus a list-title cache filled by GetListGuidByName. Queries share one pattern:
 * build CAML Query, ViewFields and QueryOptions elements, call GetListItems with a 5000-row limit,
 * then read the ows_ attributes of each z:row under rs:data. Uploads PUT the file bytes,
 * optionally write metadata with an UpdateListItems batch, and on failure create parent folders
 * with MKCOL and try once more; the other update methods send the same kind of batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;

using LegalWorksHelper.wsSPLists;

namespace LegalWorksHelper
{
    public class Helper
    {

        /// <summary>
        /// Public constant holding the SharePoint site name, readable without an instance.
        /// </summary>
        public const string SPSiteName = "LegalWorks";

        /// <summary>
        /// Cache of list Title/ID pairs, null until GetListGuidByName first loads it; nothing else
        /// assigns it, so lists created after that first load are not found through this instance.
        /// </summary>
        private List<KeyValuePair<string, string>> spLists;

        /// <summary>
        /// Connection settings are plain fields behind properties; GetNetworkCredentials reads them
        /// at call time, so a change made after construction applies to the next request.
        /// </summary>
        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _domain;
        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        private string _spURL;
        public string SPUrl
        {
            get { return _spURL; }
            set { _spURL = value; }
        }

        /// <summary>
        /// Only stores the four settings; no connection is made here, so bad values show up as
        /// failures of the first call, and ValidateCredentials runs a query that matches nothing to
        /// test them.
        /// </summary>
        public Helper(string _UserName, string _Password, string _Domain, string _SPUrl)
        {
            UserName = _UserName;
            Password = _Password;
            Domain = _Domain;
            SPUrl = _SPUrl;
        }

        /// <summary>
        /// Builds a new NetworkCredential from the current Domain, UserName and Password on every
        /// call, so callers never share one credential object.
        /// </summary>
        private NetworkCredential GetNetworkCredentials()
        {
            return new NetworkCredential { Domain = this.Domain, UserName = this.UserName, Password = this.Password };
        }

        public string GetServiceURL()
        {
            string rtnString = this.SPUrl;
            if (rtnString.Length > 0)
                if (rtnString.Substring(rtnString.Length - 1, 1) != "/")
                    rtnString += "/";
            string rtnServiceURL = string.Format("{0}_vti_bin/Lists.asmx", rtnString);
            return rtnServiceURL;
        }

        /// <summary>
        /// Returns matters from the list named by ListNameOrID as Name/ID pairs sorted by Title. A
        /// MatterID above zero wins over Name; otherwise a non-empty Name filters Title exactly or,
        /// with LikeMatch, by substring. The view adds an open (Closed0 empty), closed (Closed0
        /// set) or assigned-to-current-user condition. Name must not be null when MatterID is zero
        /// or less, since its Length is read.
        /// </summary>
        public List<Matter> GetMatters(string Name, ViewName view, bool LikeMatch, int MatterID, string ListNameOrID)
        {
            List<Matter> rtnMatters = new List<Matter>();

            // Connect to lists
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            // A null Proxy sends the request straight to the server, bypassing any system proxy.
            listsService.Proxy = null;

            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";
            string openClosed = "";
            // openClosed and viewStr are fragments, not complete filters; they stay empty for any
            // view other than the three tested here, and are later joined under a single And.
            if (view == ViewName.OpenMatters)
                openClosed = "<IsNull><FieldRef Name='Closed0' /></IsNull>";
            else if (view == ViewName.ClosedMatters)
                openClosed = "<IsNotNull><FieldRef Name='Closed0' /></IsNotNull>";
            string viewStr = "";
            if (view == ViewName.MyMatters)
            {
                // <UserID /> is resolved by SharePoint to the calling user, so the credentials in
                // use decide whose matters are returned.
                viewStr = "<Eq><FieldRef Name='AssignedStaff' /><Value Type='Integer'><UserID /></Value></Eq>";
            }

            // Rely on a MatterID override if it was passed
            if (MatterID > 0)
            {
                // ID is compared as a Counter value. With view OpenMatters and MatterID 12 this
                // gives an And holding an IsNull and an Eq on 12; without a view fragment the And
                // has a single child and is removed below.
                filter = "<Where><And>" + openClosed + viewStr + "<Eq><FieldRef Name='ID' /><Value Type=\"Counter\">" + MatterID.ToString() + "</Value></Eq></And></Where>";
            }
            else if (Name.Length > 0)
            {
                // SecurityElement.Escape turns characters such as & and < into entities, so the
                // name cannot break the CAML markup.
                filter = "<Where><And>" + openClosed + viewStr + (LikeMatch ? "<Contains>" : "<Eq>") + "<FieldRef Name=\"Title\" /><Value Type=\"Text\">" + SecurityElement.Escape(Name) + "</Value>" + (LikeMatch ? "</Contains>" : "</Eq>") + "</And></Where>";
            }
            else if (openClosed.Length + viewStr.Length > 0)
            {
                // Used when neither an ID nor a name is given but a view fragment exists; the And
                // then holds one condition and is stripped below.
                filter = "<Where><And>" + openClosed + viewStr + "</And></Where>";
            }

            // CAML And needs exactly two children, so the count of closed conditions decides
            // whether the wrapper stays. Example: ClosedMatters plus a Name gives IsNotNull + Eq =
            // 2 and keeps And; a Name alone gives 1 and an empty filter gives 0, both of which
            // strip it. On an empty filter the Replace calls change nothing and only the OrderBy
            // is sent.
            if (FilterCount(filter) <= 1)
            {
                filter = filter.Replace("<And>", "");
                filter = filter.Replace("</And>", "");
            }
                                
            // Results are sorted by Title ascending whatever filter was built.
            filter += "<OrderBy><FieldRef Name=\"Title\" Ascending=\"TRUE\"/></OrderBy>";
            query.InnerXml = filter;
            // Only Title and Closed0 are requested as view fields; the loop reads ows_Title and
            // ows_ID from each row.
            viewFields.InnerXml = "<FieldRef Name=\"Title\" /><FieldRef Name='Closed0'/>";
            queryOptions.InnerXml = "<ViewFieldsOnly>True</ViewFieldsOnly>";
            // The empty view name selects the list's default view, and itemCount caps the result
            // at 5000 rows.
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, queryOptions, null);
            // The response holds an rs:data element whose z:row children are the items, each field
            // stored as an ows_-prefixed attribute; other child nodes, such as whitespace, are
            // skipped by the name checks.
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            Matter newMatter = new Matter();

                            // Ignore "Could not find an attribute"
                            try
                            {
                                newMatter.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;
                            }
                            catch { }

                            if (newMatter.Name.Length == 0)
                                newMatter.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;

                            newMatter.ID = node.ChildNodes[x].Attributes["ows_ID"].Value;
                            rtnMatters.Add(newMatter);
                        }
                    }
                }
            }
            return rtnMatters;
        }

        /// <summary>
        /// Counts closing tags of the four condition kinds GetMatters emits (Eq, Contains, IsNull,
        /// IsNotNull), one per condition. Example:
        /// "&lt;IsNull&gt;…&lt;/IsNull&gt;&lt;Eq&gt;…&lt;/Eq&gt;" counts 2. Other operators such as
        /// Neq or Leq are not counted, so this is only meaningful for filters built by GetMatters.
        /// </summary>
        private static int FilterCount(string camlQry)
        {
            string pattern = Regex.Escape("</Eq>");
            MatchCollection mc = new Regex(pattern).Matches(camlQry);

            string pattern1 = Regex.Escape("</Contains>");
            MatchCollection mc1 = new Regex(pattern1).Matches(camlQry);

            string pattern2 = Regex.Escape("</IsNull>");
            MatchCollection mc2 = new Regex(pattern2).Matches(camlQry);

            string pattern3 = Regex.Escape("</IsNotNull>");
            MatchCollection mc3 = new Regex(pattern3).Matches(camlQry);

            return mc.Count + mc1.Count + mc2.Count + mc3.Count;
        }

        /// <summary>
        /// Counts rows whose Subject contains EmailName and whose Associated Matter lookup ID
        /// equals AssociatedMatterID. When EmailName is empty no Where is added, so every row up to
        /// the 5000-row limit is counted; that limit also caps the result at 5000. EmailName must
        /// not be null.
        /// </summary>
        public int GetEmailCount(string EmailName, string AssociatedMatterID, string ListNameOrID)
        {
            int rtnCount = 0;
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");

            // Query receives the OrderBy first, and the Where is appended after it as a sibling
            // element.
            query.InnerXml = "<OrderBy><FieldRef Name=\"Subject\" Ascending=\"TRUE\"/></OrderBy>";
            if (EmailName.Length > 0)
            {
                // LookupId="True" makes the lookup compare by item ID rather than display text, so
                // AssociatedMatterID must be the matter's numeric ID as a string, for example
                // "42".
                query.InnerXml += "<Where><And><Eq><FieldRef Name=\"Associated_x0020_Matter\" LookupId=\"True\" /><Value Type=\"Lookup\">" + SecurityElement.Escape(AssociatedMatterID) + "</Value></Eq><Contains><FieldRef Name=\"Subject\" /><Value Type=\"Text\">" + SecurityElement.Escape(EmailName) + "</Value></Contains></And></Where>";
            }
          
            viewFields.InnerXml = "<FieldRef Name=\"Subject\" />";
            queryOptions.InnerXml = "";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, null, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            rtnCount++;
                        }
                    }
                }
            }
            return rtnCount;
        }

        /// <summary>
        /// Reports whether an email with a subject containing EmailName, the same matter and a
        /// stored size within 500 of EmailSize is already in the list. Example: EmailSize 12000
        /// matches stored sizes 11500 to 12500 inclusive. With an empty EmailName no filter is
        /// sent, so the answer is true whenever the list has any row.
        /// </summary>
        public bool EmailExists(string EmailName, string AssociatedMatterID, string ListNameOrID, int EmailSize)
        {
            int rtnCount = 0;
            int fileSizeRange = 500;
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");

            query.InnerXml = "<OrderBy><FieldRef Name=\"Subject\" Ascending=\"TRUE\"/></OrderBy>";
            if (EmailName.Length > 0)
            {
                // CAML And takes two operands, so the four conditions nest: ((size <= upper AND
                // size >= lower) AND matter) AND subject contains.
                query.InnerXml += "<Where><And><And><And><Leq><FieldRef Name=\"EmailSize\" /><Value Type=\"Number\">" + (EmailSize + fileSizeRange) + "</Value></Leq><Geq><FieldRef Name=\"EmailSize\" /><Value Type=\"Number\">" + (EmailSize - fileSizeRange) + "</Value></Geq></And><Eq><FieldRef Name=\"Associated_x0020_Matter\" LookupId=\"True\" /><Value Type=\"Lookup\">" + SecurityElement.Escape(AssociatedMatterID) + "</Value></Eq></And><Contains><FieldRef Name=\"Subject\" /><Value Type=\"Text\">" + SecurityElement.Escape(EmailName) + "</Value></Contains></And></Where>";
            }

            viewFields.InnerXml = "<FieldRef Name=\"Subject\" /><FieldRef Name=\"EmailSize\" />";
            queryOptions.InnerXml = "";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, null, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            rtnCount++;
                        }
                    }
                }
            }
            // Any matching row is enough; the count itself is not returned.
            if (rtnCount > 0)
                return true;
            else
                return false;
        }
    
        /// <summary>
        /// Strips a fixed set of punctuation and symbol characters. Example: "Re: Smith &amp; Co.
        /// (draft)" becomes "Re Smith  Co draft", with the double space left where the ampersand
        /// was. Letters, digits, spaces, hyphens and apostrophes are kept. A null input throws on
        /// the first Replace.
        /// </summary>
        public string ScrubData(string str)
        {
            str = str.Replace(":", "").Replace(".", "").Replace(",", "").Replace("/", "").Replace("\"", "").Replace("?", "").Replace("!", "").Replace("&", "").Replace("*", "").Replace("(", "").Replace(")", "").Replace("%", "").Replace("$", "").Replace("#", "").Replace("@", "").Replace("+", "").Replace("=", "").Replace("|", "").Replace("<", "").Replace(">", "").Replace("\\\\", "").Replace("^", "");
            return str; 
        }
    
        /// <summary>
        /// Reads the stream from its current position to the end into memory and wraps the bytes
        /// with destinationUrl and properties in this project's upload descriptor, which is not
        /// System.IO.FileInfo. The stream is left open for the caller.
        /// </summary>
        public bool Upload(string destinationUrl, string ListNameOrID, FileStream bytesStream, Dictionary<string, object> properties)
        {
            byte[] bytes = ReadFully(bytesStream);
            return Upload(new FileInfo(destinationUrl, bytes, properties), ListNameOrID);
        }

        /// <summary>
        /// Uploads with a single PUT and, if that fails with a WebException and the descriptor asks
        /// for folders to be ensured, creates each parent folder with MKCOL and tries once more.
        /// Returns false if the attempts fail; a failed property update throws instead of returning
        /// false.
        /// </summary>
        public bool Upload(FileInfo fileInfo, string ListNameOrID)
        {
            // Connect to lists
            Lists ws = new Lists();
            ws.Url = GetServiceURL();
            ws.Credentials = GetNetworkCredentials();

            // Determine List Information (ID and root web url)
            ListInfoCollection listInfos = new ListInfoCollection(ws);
            // The list lookup is only needed to write properties after the upload, so it is
            // skipped for bare uploads; TryToUpload reads m_listInfo only when HasProperties is
            // true.
            if (fileInfo.HasProperties)
                fileInfo.m_listInfo = listInfos.Find(fileInfo, SPUrl, ListNameOrID, UserName, Password, Domain);

            // Try to Upload
            bool uploaded = TryToUpload(fileInfo, ws);

            // If unsuccessful, ensure that folders exist, and try again
            if (!uploaded && fileInfo.m_ensureFolders)
            {
                // Removing the path from the absolute URI leaves the scheme, host and port as the
                // starting point.
                string sourceWeb = fileInfo.URI.AbsoluteUri.Replace(fileInfo.URI.AbsolutePath, "");
                for (int i = 0; i < fileInfo.URI.Segments.Length - 1; i++)
                {
                    sourceWeb += fileInfo.URI.Segments[i];
                    // CreateFolder's result is ignored: a folder that already exists makes MKCOL
                    // fail, and the retry below is what decides success.
                    if (i > 1)
                        CreateFolder(sourceWeb);
                }

                // After the first attempt ws.Url may point at the list's web; TryToUpload sets it
                // again before using it, so the retry behaves the same.
                uploaded = TryToUpload(fileInfo, ws);
            }

            return uploaded;
        }

        /// <summary>
        /// Sends the bytes with an HTTP PUT to m_URL, then, when properties are present, updates
        /// the uploaded item's fields through UpdateListItems on the list's own web. Only
        /// WebException is turned into false; the property-update Exception and any other error
        /// propagate to the caller.
        /// </summary>
        private bool TryToUpload(FileInfo fileInfo, Lists ws)
        {
            try
            {
                // Upload File
                WebRequest request = WebRequest.Create(fileInfo.m_URL);
                request.Credentials = GetNetworkCredentials();
                request.Method = "PUT";
                // The bytes go into the request stream in 1024-byte chunks; 2500 bytes, for
                // example, are written as 1024, 1024 and 452.
                byte[] data = new byte[1024];
                int length;
                using (Stream output = request.GetRequestStream())
                using (MemoryStream input = new MemoryStream(fileInfo.m_bytes))
                    for (length = input.Read(data, 0, data.Length); length > 0; length = input.Read(data, 0, data.Length))
                        output.Write(data, 0, length);

                // GetResponse sends the request and throws WebException on an error status, which
                // becomes false below; the response is closed at once to release the connection.
                WebResponse response = request.GetResponse();
                response.Close();

                if (fileInfo.HasProperties)
                {
                    // Prepare Item Changes
                    StringBuilder batch = new StringBuilder();
                    // The ID field is left empty and FileRef carries the file's URL, so the item
                    // is located by its path rather than by a numeric ID.
                    batch.Append("<Method ID='1' Cmd='Update'><Field Name='ID'/>");
                    batch.AppendFormat("<Field Name='FileRef'>{0}</Field>", SecurityElement.Escape(Convert.ToString(fileInfo.m_URL)));

                    // Each property key becomes a field internal name and each value is converted
                    // with Convert.ToString; both are escaped so a value like "A & B" stays valid
                    // XML.
                    foreach (KeyValuePair<string, object> keyValue in fileInfo.m_properties)
                        batch.AppendFormat("<Field Name='{0}'>{1}</Field>", SecurityElement.Escape(keyValue.Key), SecurityElement.Escape(Convert.ToString(keyValue.Value)));
                    batch.Append("</Method>");

                    XmlElement batchElement = new XmlDocument().CreateElement("Batch");
                    // OnError=Continue lets a batch run past a failing method; with a single
                    // method here, success is judged from its error code below.
                    batchElement.SetAttribute("OnError", "Continue");
                    batchElement.SetAttribute("PreCalc", "TRUE");
                    batchElement.InnerXml = batch.ToString();

                    // Apply Changes
                    ws.Url = fileInfo.m_listInfo.m_webUrl + "/_vti_bin/Lists.asmx";
                    // The update goes to the Lists.asmx of the web that owns the list, as found by
                    // ListInfoCollection.Find, and this changes the Url of the ws object passed
                    // in.
                    XmlNode ndResult = ws.UpdateListItems(fileInfo.m_listInfo.m_listName, batchElement);

                    // The first Result element's first child holds the error code; "0x00000000"
                    // means success, and anything else raises an Exception that the WebException
                    // handler below does not catch.
                    if (ndResult.FirstChild.FirstChild.InnerText != "0x00000000")
                        throw new Exception("Could not update properties.");
                }

                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// MKCOL is the WebDAV verb that creates a collection (folder) at the URL. Returns false on
        /// any WebException, including a folder that already exists or a missing parent.
        /// </summary>
        private bool CreateFolder(string folderURL)
        {
            try
            {
                WebRequest request = WebRequest.Create(folderURL);
                request.Credentials = GetNetworkCredentials();
                request.Method = "MKCOL";
                WebResponse response = request.GetResponse();
                response.Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the stream from its current position until Read returns 0, in 16 KB chunks, and
        /// returns the bytes as a new array; the stream itself is not closed.
        /// </summary>
        private byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /********************** Get Folders in Matters Documents List *********************/
        public string[] GetFoldersInMatter(string MatterName, string ListNameOrID)
        {
            // Returns the paths of the folders below the matter folder "Matters
            // Documents/MatterName", relative to that folder. Example: a folder whose FileRef ends
            // in "Matters Documents/Smith v Jones/Pleadings/Drafts", with MatterName "Smith v
            // Jones", yields "Pleadings/Drafts". At most 5000 rows are read.
            List<string> rtnTable = new List<string>();
            // Connect to lists
            // The site URL may be set with or without its trailing slash.
            string vUrl = this.SPUrl.TrimEnd('/') + "/";
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";

            // FSObjType 1 selects folders only, and the Contains on FileRef keeps only paths that
            // include the matter name.
            filter = "<Where><And><Contains><FieldRef Name=\"FileRef\" /><Value Type=\"Text\">" + SecurityElement.Escape(MatterName) + "</Value></Contains><Eq><FieldRef Name='FSObjType' /><Value Type='Integer'>1</Value></Eq></And></Where>";

            // Override='TRUE' replaces the view's own sort with ascending ID.
            filter += "<OrderBy Override='TRUE'><FieldRef Name='ID' /></OrderBy>";
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name='ID' /><FieldRef Name='Title' /><FieldRef Name='FileRef' /><FieldRef Name='FileLeafRef'/>";
            // RecursiveAll returns items from all subfolders, not only the top level.
            queryOptions.InnerXml = "<ViewAttributes Scope='RecursiveAll' />";
            // Pull from a particular folder
            string searchFolderPath = String.Format("{0}{1}/{2}/", vUrl, "Matters Documents", MatterName);
            // The Folder option is sent beside the ViewAttributes set above, so folders at every
            // level under the matter come back.
            queryOptions.InnerXml += String.Format("<Folder>{0}</Folder>", SecurityElement.Escape(searchFolderPath));

            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, queryOptions, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {

                            // The relative path is everything after the first occurrence of
                            // MatterName in FileRef, minus one leading slash.
                            string _fileReference = node.ChildNodes[x].Attributes["ows_FileRef"].Value;
                            string _fileName = "";
                            string _replaceStringForMatterName = MatterName;
                            int _indexOfMatterName = _fileReference.IndexOf(_replaceStringForMatterName) + _replaceStringForMatterName.Length;
                            _fileName = _fileReference.Substring(_indexOfMatterName);
                            if (_fileName.Length > 0)
                            {
                                if (_fileName.Substring(0, 1) == "/")
                                    _fileName = _fileName.Substring(1, _fileName.Length - 1);
                            }
                            // The matter folder itself leaves an empty remainder and is dropped,
                            // as is any remainder of only whitespace.
                            if (_fileName.Trim() != "")
                                rtnTable.Add(_fileName);
                        }
                    }
                }
            }

            return rtnTable.ToArray();
        }


        /********************** Get Folders in Firm Documents List *********************/
        public string[] GetFirmDocs(string ListNameOrID)
        {
            // Returns the paths of the folders in the list, relative to "Firm Documents", sorted
            // by Title. Example: a FileRef ending in "Firm Documents/Templates/Letters" yields
            // "Templates/Letters". At most 5000 rows are read.
            List<string> rtnTable = new List<string>();
            // Connect to lists
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";

            // Only folders are selected (FSObjType 1); documents are left out.
            filter = "<Where><Eq><FieldRef Name='FSObjType' /><Value Type='Integer'>1</Value></Eq></Where>";

            filter += "<OrderBy><FieldRef Name=\"Title\" Ascending=\"TRUE\"/></OrderBy>";
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name='ID' /><FieldRef Name='Title' /><FieldRef Name='FileRef' /><FieldRef Name='FileLeafRef'/>";
            // Folders at every level come back, such as "Forms/Engagement".
            queryOptions.InnerXml = "<ViewAttributes Scope='RecursiveAll' />";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, queryOptions, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {

                            string _fileReference = node.ChildNodes[x].Attributes["ows_FileRef"].Value;
                            string _fileName = "";
                            string _replaceStringForLibraryName = "Firm Documents";
                            // The cut point is just past the first "Firm Documents" in FileRef, so
                            // a folder whose own name also contains that text is still cut at the
                            // library's occurrence.
                            int _indexOfLibraryName = _fileReference.IndexOf(_replaceStringForLibraryName) + _replaceStringForLibraryName.Length;
                            _fileName = _fileReference.Substring(_indexOfLibraryName);
                            if (_fileName.Length > 0)
                            {
                                if (_fileName.Substring(0, 1) == "/")
                                    _fileName = _fileName.Substring(1, _fileName.Length - 1);
                            }
                            // A row for the library root, or one leaving only whitespace, is
                            // skipped.
                            if (_fileName.Trim() != "")
                                rtnTable.Add(_fileName);
                        }
                    }
                }
            }

            return rtnTable.ToArray();
        }

        /// <summary>
        /// Finds the first document whose FileRef contains FilePath and returns its ID, title,
        /// path, type, status, summary and version; returns null when no row matches. Only "%20" is
        /// decoded, so "Contracts/Lease%20Draft.docx" becomes "Contracts/Lease Draft.docx" while
        /// other escapes stay as they are.
        /// </summary>
        public LegalWorksFile GetLegalWorksFile(string ListNameOrID, string FilePath)
        {
            if (FilePath.Contains("%20"))
            {
                FilePath = FilePath.Replace("%20", " ");
            }
            LegalWorksFile rtnVal = new LegalWorksFile();
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;
            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";

            // Contains is a substring match, so a short FilePath can match several documents; only
            // the first row returned is used.
            filter = "<Where><Contains><FieldRef Name=\"FileRef\" /><Value Type=\"Text\">" + SecurityElement.Escape(FilePath) + "</Value></Contains></Where>";
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name='ID' /><FieldRef Name='Title' /><FieldRef Name='FileRef' /><FieldRef Name='FileLeafRef'/><FieldRef Name='DocTypes' /><FieldRef Name='Doc_x0020_Status' /><FieldRef Name='_UIVersionString' /><FieldRef Name='Summary' />";
            // RecursiveAll makes documents inside folders part of the search.
            queryOptions.InnerXml = "<ViewAttributes Scope='RecursiveAll' />";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, queryOptions, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            // Each field is read in its own try, so a missing attribute only
                            // leaves that property unset instead of losing the whole result.
                            try
                            {
                                rtnVal.FileID = node.ChildNodes[x].Attributes["ows_ID"].Value;
                            }
                            catch { }
                            try
                            {
                                rtnVal.FileName = node.ChildNodes[x].Attributes["ows_Title"].Value;
                            }
                            catch { }
                            try
                            {
                                rtnVal.FilePath = node.ChildNodes[x].Attributes["ows_FileRef"].Value;
                            }
                            catch { }
                            try
                            {
                                rtnVal.DocType = node.ChildNodes[x].Attributes["ows_DocTypes"].Value;
                                // Lookup values arrive as "id;#text"; splitting on '#' and taking
                                // the second part turns "3;#Draft" into "Draft".
                                if (rtnVal.DocType.Contains(";#"))
                                    rtnVal.DocType = rtnVal.DocType.Split('#')[1];
                            }
                            catch { }
                            try
                            {
                                rtnVal.DocStatus = node.ChildNodes[x].Attributes["ows_Doc_x0020_Status"].Value;
                                if (rtnVal.DocStatus.Contains(";#"))
                                    rtnVal.DocStatus = rtnVal.DocStatus.Split('#')[1];
                            }
                            catch { }
                            try
                            {
                                rtnVal.Summary = node.ChildNodes[x].Attributes["ows_Summary"].Value;
                            }
                            catch { }
                            try
                            {
                                rtnVal.Version = node.ChildNodes[x].Attributes["ows__UIVersionString"].Value;
                            }
                            catch { }
                            // Returns on the first z:row, so later matches are ignored.
                            return rtnVal;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reads every row, up to 5000, of the document-type list as ID/Name pairs, with no Where
        /// sent. An ID that fails Convert.ToInt32 leaves the ID unset.
        /// </summary>
        public List<LegalWorksDocType> GetDocTypes(string ListNameOrID)
        {
            List<LegalWorksDocType> rtnList = new List<LegalWorksDocType>();

            // Connect to lists
            string _ignoreVar = string.Empty;
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;

            // Create CAML queries
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";

            // An empty Query adds no filter and no sort.
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name='ID' /><FieldRef Name='Title' />";
            queryOptions.InnerXml = "";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, _ignoreVar, query, viewFields, itemCount, queryOptions, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            LegalWorksDocType _legalWorksDocType = new LegalWorksDocType();
                            try
                            {
                                _legalWorksDocType.ID = Convert.ToInt32(node.ChildNodes[x].Attributes["ows_ID"].Value);
                            }
                            catch { }
                            try
                            {
                                _legalWorksDocType.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;
                            }
                            catch { }
                            try
                            {
                                // Same "id;#text" handling as for DocType; for example
                                // "2;#Pleading" becomes "Pleading".
                                if (_legalWorksDocType.Name.Contains(";#"))
                                    _legalWorksDocType.Name = _legalWorksDocType.Name.Split('#')[1];

                                // The Add sits inside this try, so a row whose ";#" check throws
                                // is not added; GetDocStatus adds such rows anyway.
                                rtnList.Add(_legalWorksDocType);
                            }
                            catch { }
                        }
                    }
                }
            }

            return rtnList;
        }

        /// <summary>
        /// Same query as GetDocTypes against the status list, up to 5000 rows; here every z:row is
        /// added, even when its ID or Title could not be read.
        /// </summary>
        public List<LegalWorksDocStatus> GetDocStatus(string ListNameOrID)
        {
            List<LegalWorksDocStatus> rtnList = new List<LegalWorksDocStatus>();

            // Connect to lists
            string _ignoreVar = string.Empty;
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;

            // Create CAML queries
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";

            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name='ID' /><FieldRef Name='Title' />";
            queryOptions.InnerXml = "";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, _ignoreVar, query, viewFields, itemCount, queryOptions, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            LegalWorksDocStatus _legalWorksDocStatus = new LegalWorksDocStatus();
                            try
                            {
                                _legalWorksDocStatus.ID = Convert.ToInt32(node.ChildNodes[x].Attributes["ows_ID"].Value);
                            }
                            catch { }
                            try
                            {
                                _legalWorksDocStatus.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;
                            }
                            catch { }
                            try
                            {
                                if (_legalWorksDocStatus.Name.Contains(";#"))
                                    _legalWorksDocStatus.Name = _legalWorksDocStatus.Name.Split('#')[1];
                            }
                            catch { }
                            rtnList.Add(_legalWorksDocStatus);
                        }
                    }
                }
            }

            return rtnList;
        }

        /// <summary>
        /// Sets fields on the document at FilePath in ListName, on the web at SPUrl, locating the
        /// item by FileRef with an empty ID field. Returns true on success and throws when the
        /// batch reports a non-zero error code.
        /// </summary>
        public bool UpdateSPFileProperties(string ListName, string FilePath, Dictionary<string, object> properties)
        {
            // Connect to lists
            Lists ws = new Lists();
            ws.Url = GetServiceURL();
            ws.Credentials = GetNetworkCredentials();

            // Prepare Item Changes
            StringBuilder batch = new StringBuilder();
            batch.Append("<Method ID='1' Cmd='Update'><Field Name='ID'/>");
            // FilePath is used as given for FileRef, only XML-escaped.
            batch.AppendFormat("<Field Name='FileRef'>{0}</Field>", SecurityElement.Escape(FilePath));

            foreach (KeyValuePair<string, object> keyValue in properties)
                batch.AppendFormat("<Field Name='{0}'>{1}</Field>", SecurityElement.Escape(keyValue.Key), SecurityElement.Escape(Convert.ToString(keyValue.Value)));
            batch.Append("</Method>");

            XmlElement batchElement = new XmlDocument().CreateElement("Batch");
            batchElement.SetAttribute("OnError", "Continue");
            batchElement.SetAttribute("PreCalc", "TRUE");
            batchElement.InnerXml = batch.ToString();

            // Apply Changes
            XmlNode ndResult = ws.UpdateListItems(ListName, batchElement);

            if (ndResult.FirstChild.FirstChild.InnerText != "0x00000000")
                throw new Exception("Could not update properties.");

            return true;
        }

        /// <summary>
        /// Runs a read-only query for item ID -99, which matches no item, so success only shows
        /// that the server accepted the request and the credentials. rtnMessage is changed only on
        /// failure.
        /// </summary>
        public bool ValidateCredentials(ref string rtnMessage, string ListNameOrID)
        {
            string _ignoreVar = string.Empty;
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;

            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";
            // The query's result is discarded; only whether GetListItems throws matters.
            filter = "<Where><Eq><FieldRef Name='ID' /><Value Type=\"Counter\">" + -99 + "</Value></Eq></Where>";
            filter += "<OrderBy><FieldRef Name=\"Title\" Ascending=\"TRUE\"/></OrderBy>";
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name=\"Title\" /><FieldRef Name='Closed0'/>";
            queryOptions.InnerXml = "";
            try
            {
                //Matter title query is just a random query to verify that the username and password is correct
                //We could also do a query on another list to verify (such as firm contacts or company's)
                //We are wrapping this in a try/catch - and if an error is thrown, it could be that the username and password was incorrect
                XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, _ignoreVar, query, viewFields, itemCount, null, null);
            }
            catch (Exception ex)
            {
                // Tells a rejected login apart from other failures by the HTTP status: in the
                // exception message, or in its response where Mono leaves it out of the message.
                WebException webEx = ex as WebException;
                // Any failure other than a 401, including an unknown list name or an unreachable
                // host, is reported as a URL problem.
                if (ex.Message.Contains("401") || (webEx != null && webEx.Response is HttpWebResponse && ((HttpWebResponse)webEx.Response).StatusCode == HttpStatusCode.Unauthorized))
                    rtnMessage = "Invalid User Name and/or Password.";
                else
                    rtnMessage = "Unable to connect to the Site URL.  Please make sure the URL is correct.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a list title to its ID string case-insensitively, so "matters" finds "Matters";
        /// returns an empty string when no list has that title. The first call loads all list
        /// titles from GetListCollection into spLists, and later calls reuse that cache without
        /// contacting the server.
        /// </summary>
        public string GetListGuidByName(string ListName)
        {
            string rtnVal = "";
            if (spLists == null)
            {
                //Connect to SP
                Lists listsService = new Lists();
                listsService.Url = GetServiceURL();
                listsService.Credentials = GetNetworkCredentials();
                listsService.Proxy = null;
                XmlNode ndListCollection = listsService.GetListCollection();
                // Set only once the collection has come back, so a failed call is tried again.
                spLists = new List<KeyValuePair<string, string>>();
                foreach (XmlNode ndList in ndListCollection)
                {
                    if ((ndList.Name == "List"))
                    {
                        // Lists without a Title attribute or with an empty title are left out of
                        // the cache.
                        if ((ndList.Attributes["Title"] != null))
                        {
                            if (ndList.Attributes["Title"].Value.Length > 0)
                            {
                                // The key is the list title and the value its ID attribute.
                                KeyValuePair<string, string> _dir = new KeyValuePair<string, string>(ndList.Attributes["Title"].Value, ndList.Attributes["ID"].Value);
                                spLists.Add(_dir);
                            }
                        }
                    }
                }
            }

            // ToLower on both sides makes the match case-insensitive; if two lists share a title,
            // the one listed first wins. ListName must not be null.
            KeyValuePair<string, string> result = spLists.FirstOrDefault(s => s.Key.ToLower() == ListName.ToLower());
            // FirstOrDefault on a KeyValuePair yields a pair with a null Value when nothing
            // matches, which keeps rtnVal empty.
            if (result.Value != null)
                rtnVal = result.Value;
            return rtnVal;
        }

        /// <summary>
        /// Updates fields of the item with the given numeric ID; for example ItemListID 42 produces
        /// &lt;Field Name='ID'&gt;42&lt;/Field&gt;. Like UpdateSPFileProperties it throws on a
        /// non-zero error code and otherwise returns true.
        /// </summary>
        public bool UpdateSPListItemProperties(string ListNameOrID, int ItemListID, Dictionary<string, object> properties)
        {
            // Connect to lists
            Lists ws = new Lists();
            ws.Url = GetServiceURL();
            ws.Credentials = GetNetworkCredentials();

            // Prepare Item Changes
            StringBuilder batch = new StringBuilder();
            batch.Append("<Method ID='1' Cmd='Update'>");
            batch.AppendFormat("<Field Name='ID'>{0}</Field>", ItemListID.ToString());

            foreach (KeyValuePair<string, object> keyValue in properties)
                batch.AppendFormat("<Field Name='{0}'>{1}</Field>", SecurityElement.Escape(keyValue.Key), SecurityElement.Escape(Convert.ToString(keyValue.Value)));
            batch.Append("</Method>");

            XmlElement batchElement = new XmlDocument().CreateElement("Batch");
            batchElement.SetAttribute("OnError", "Continue");
            batchElement.SetAttribute("PreCalc", "TRUE");
            batchElement.InnerXml = batch.ToString();

            // Apply Changes
            XmlNode ndResult = ws.UpdateListItems(ListNameOrID, batchElement);

            if (ndResult.FirstChild.FirstChild.InnerText != "0x00000000")
                throw new Exception("Could not update properties.");

            return true;
        }

        /// <summary>
        /// Returns matters that are closed (Closed0 set) and not flagged Archived, sorted by Title,
        /// up to 5000 rows; rows are read the same way as in GetMatters.
        /// </summary>
        public List<Matter> GetMattersReadyToArchive(string ListNameOrID)
        {
            List<Matter> rtnMatters = new List<Matter>();

            // Connect to lists
            string itemCount = "5000";
            NetworkCredential _networkCreds = GetNetworkCredentials();
            CredentialCache _credentials = new CredentialCache();
            string serviceUrl = GetServiceURL();
            _credentials.Add(new Uri(serviceUrl), "NTLM", _networkCreds);
            Lists listsService = new Lists();
            listsService.Url = serviceUrl;
            listsService.Credentials = _networkCreds;

            // Create CAML queries
            XmlDocument xmlDoc = new System.Xml.XmlDocument();
            XmlElement query = xmlDoc.CreateElement("Query");
            XmlElement viewFields = xmlDoc.CreateElement("ViewFields");
            XmlElement queryOptions = xmlDoc.CreateElement("QueryOptions");
            string filter = "";



            string closed = "<IsNotNull><FieldRef Name='Closed0' /></IsNotNull>";
            // Neq against Boolean 1 selects items whose Archived field is not true.
            string archived = "<Neq><FieldRef Name='Archived' /><Value Type='Boolean'>1</Value></Neq>";

            filter = "<Where><And>" + closed + archived + "</And></Where>";

            filter += "<OrderBy><FieldRef Name=\"Title\" Ascending=\"TRUE\"/></OrderBy>";
            query.InnerXml = filter;
            viewFields.InnerXml = "<FieldRef Name=\"Title\" /><FieldRef Name='Closed0'/>";
            queryOptions.InnerXml = "";
            XmlNode nodeListItems = listsService.GetListItems(ListNameOrID, "", query, viewFields, itemCount, null, null);
            foreach (XmlNode node in nodeListItems)
            {
                if (node.Name == "rs:data")
                {
                    for (int x = 0; x < node.ChildNodes.Count; x++)
                    {
                        if (node.ChildNodes[x].Name == "z:row")
                        {
                            Matter newMatter = new Matter();

                            // Ignore "Could not find an attribute"
                            try
                            {
                                newMatter.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;
                            }
                            catch { }

                            if (newMatter.Name.Length == 0)
                                newMatter.Name = node.ChildNodes[x].Attributes["ows_Title"].Value;

                            newMatter.ID = node.ChildNodes[x].Attributes["ows_ID"].Value;
                            rtnMatters.Add(newMatter);
                        }
                    }
                }
            }
            return rtnMatters;
        }

        /// <summary>
        /// Sets the matter's Archived field to "1" through UpdateSPListItemProperties and returns
        /// an empty string on success; errors raised by that update propagate as exceptions.
        /// </summary>
        public string SetMatterArchived(string ListNameOrID, int MatterID)
        {
            string rtnVal = "";
            Dictionary<string, object> properties = new Dictionary<string, object>();
            properties.Add("Archived", "1");
            if (!UpdateSPListItemProperties(ListNameOrID, MatterID, properties))
                rtnVal = "Could Not Update Matter!";
            return rtnVal;
        }

        /// <summary>
        /// Writes FileContent plus a line break to FileName in the temp folder and passes the full
        /// path back through FilePath. Returns an empty string on success or an error message;
        /// FilePath is left unchanged on failure.
        /// </summary>
        public string CreateArchiveTextFile(string FileName, string FileContent, ref string FilePath)
        {
            string rtnVal = "";
            try
            {
                // GetTempPath ends with a directory separator, so plain concatenation gives a full
                // path; a FileName naming a subfolder that does not exist makes File.Create fail.
                string path = Path.GetTempPath() + FileName;
                // File.Create truncates any existing file of that name, so the append-mode writer
                // below starts from an empty file and the content is written once.
                File.Create(path).Dispose();
                using (TextWriter tw = new StreamWriter(path, true))
                {
                    tw.WriteLine(FileContent);
                    tw.Close();
                }
                FilePath = path;
            }
            catch (Exception ex)
            {
                rtnVal = "An Error Occured.  Message: " + ex.Message;
            }

            return rtnVal;
        }

        /// <summary>
        /// Deletes every file and subfolder inside SourcePath but keeps SourcePath itself. The
        /// first failure stops the work, leaves already deleted items gone, and is returned as a
        /// message; success returns an empty string.
        /// </summary>
        public string DeleteDirectory(string SourcePath)
        {
            System.IO.DirectoryInfo sourceDir = new System.IO.DirectoryInfo(SourcePath);
            string rtnVal = "";
            try
            {
                foreach (System.IO.FileInfo fileInfo in sourceDir.GetFiles())
                    fileInfo.Delete();

                foreach (System.IO.DirectoryInfo childDir in sourceDir.GetDirectories())
                    childDir.Delete(true);
            }
            catch (Exception ex)
            {
                rtnVal = "An Error Occurred.  Error Message:  " + ex.Message;
            }
            return rtnVal;
        }

        /// <summary>
        /// Ensures DestinationRootPath has a RootFolder subdirectory and copies the tree at
        /// SourcePath into it. Example: DestinationRootPath "D:\Archive" and RootFolder "M1" copy
        /// into "D:\Archive\M1".
        /// </summary>
        public string CopyDirectory(string SourcePath, string DestinationRootPath, string RootFolder)
        {
            System.IO.DirectoryInfo destRootDir = new System.IO.DirectoryInfo(DestinationRootPath);

            // DestinationRootPath must already exist, otherwise GetDirectories throws, and this
            // overload does not catch it; RootFolder is used there as a search pattern.
            if (destRootDir.GetDirectories(RootFolder).Count() == 0) //Need to make sure that matter does not exist first
            {
                destRootDir.CreateSubdirectory(RootFolder);
            }

            // The backslash joins the parts as a Windows path.
            string destPath = destRootDir.FullName + "\\" + RootFolder;

            return CopyDirectory(SourcePath, destPath);
        }

        /// <summary>
        /// Recreates SourcePath's directory tree under DestinationPath, including empty folders,
        /// then copies every file. Each path is mapped by replacing SourcePath with
        /// DestinationPath, so "C:\Temp\M1\Letters\a.doc" becomes "D:\Archive\M1\Letters\a.doc". An
        /// error stops the copy and comes back as a message; success returns an empty string.
        /// </summary>
        public string CopyDirectory(string SourcePath, string DestinationPath)
        {
            string rtnVal = "";
            try
            {
                //Now Create all of the directories
                // Directories are created before files are copied, because File.Copy does not
                // create missing target folders.
                foreach (string dirPath in System.IO.Directory.GetDirectories(SourcePath, "*", System.IO.SearchOption.AllDirectories))
                {
                    System.IO.Directory.CreateDirectory(dirPath.Replace(SourcePath, DestinationPath));
                }

                //Copy all files
                foreach (string newPath in System.IO.Directory.GetFiles(SourcePath, "*.*", System.IO.SearchOption.AllDirectories))
                {
                    // Overwrite is true, so files already at the target are replaced.
                    System.IO.File.Copy(newPath, newPath.Replace(SourcePath, DestinationPath), true);
                }
            }
            catch (Exception ex)
            {
                rtnVal = "An Error Occurred.  Error Message:  " + ex.Message;
            }

            return rtnVal;
        }

    }

}
