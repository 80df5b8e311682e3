// Stand-in of the firm's SharePoint site, not the real server. It serves the one site that its
// data file describes: the Lists web service (SOAP 1.1), file PUT and folder MKCOL in document
// libraries, and the list data service feeds, with Basic authentication against the file's users.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SharePointStandIn
{
    public partial class SiteServer
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace SP = "http://schemas.microsoft.com/sharepoint/soap/";
        static readonly XNamespace RS = "urn:schemas-microsoft-com:rowset";
        static readonly XNamespace Z = "#RowsetSchema";

        private readonly XElement site;
        private readonly string sitePath;
        private readonly string uploadFolder;
        private HttpListener listener;

        public int Port { get; private set; }

        /// <summary>The site's lists, users and items as they are now.</summary>
        public XElement Data { get { return site; } }

        public string SiteUrl
        {
            get { return string.Format("http://127.0.0.1:{0}{1}/", Port, sitePath); }
        }

        public SiteServer(string dataFile, string uploadFolder)
        {
            site = XDocument.Load(dataFile).Root;
            sitePath = "/" + ((string)site.Attribute("Path")).Trim('/');
            this.uploadFolder = uploadFolder;
        }

        /// <summary>Starts serving on the port, or on a free one when port is 0.</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                XElement user = Authenticate(context.Request.Headers["Authorization"]);
                if (user == null)
                {
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"LegalWorks\"");
                    Reply(response, 401, "text/plain", "401 UNAUTHORIZED");
                    return;
                }
                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimEnd('/');
                if (!path.StartsWith(sitePath + "/", StringComparison.OrdinalIgnoreCase))
                {
                    Reply(response, 404, "text/plain", "404 NOT FOUND");
                    return;
                }
                string relative = path.Substring(sitePath.Length + 1);
                string method = context.Request.HttpMethod;
                byte[] body;
                using (MemoryStream ms = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                lock (site)
                {
                    if (relative.Equals("_vti_bin/Lists.asmx", StringComparison.OrdinalIgnoreCase) && method == "POST")
                        ReplySoap(response, XDocument.Parse(Encoding.UTF8.GetString(body)), user);
                    else if (relative.StartsWith("_vti_bin/listdata.svc/", StringComparison.OrdinalIgnoreCase))
                        DataService(context, relative.Substring("_vti_bin/listdata.svc/".Length), body);
                    else if (method == "PUT")
                        Reply(response, PutFile(path, body), "text/plain", "");
                    else if (method == "MKCOL")
                        Reply(response, MakeFolder(path), "text/plain", "");
                    else
                        Reply(response, 404, "text/plain", "404 NOT FOUND");
                }
            }
            catch (Exception ex)
            {
                try { Reply(response, 500, "text/plain", ex.ToString()); } catch (Exception) { }
            }
        }

        private XElement Authenticate(string header)
        {
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            string pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            int colon = pair.IndexOf(':');
            if (colon < 0)
                return null;
            string name = pair.Substring(0, colon);
            name = name.Substring(name.LastIndexOf('\\') + 1);
            string password = pair.Substring(colon + 1);
            return site.Element("Users").Elements("User").FirstOrDefault(u =>
                string.Equals((string)u.Attribute("Name"), name, StringComparison.OrdinalIgnoreCase) && (string)u.Attribute("Password") == password);
        }

        private static void Reply(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        #region Lists web service

        private void ReplySoap(HttpListenerResponse response, XDocument request, XElement user)
        {
            XElement call = request.Root.Element(Soap + "Body").Elements().First();
            string name = call.Name.LocalName;
            Func<string, XElement> arg = n => call.Elements().FirstOrDefault(e => e.Name.LocalName == n);
            XElement result;
            try
            {
                switch (name)
                {
                    case "GetListCollection":
                        // Only ID, Title and ServerTemplate are given for each list; the real
                        // GetListCollection answers many more attributes per list.
                        result = new XElement(SP + "Lists", site.Elements("List").Select(l =>
                            new XElement(SP + "List", new XAttribute("ID", (string)l.Attribute("ID")), new XAttribute("Title", (string)l.Attribute("Title")),
                                new XAttribute("ServerTemplate", IsLibrary(l) ? "101" : "100"))));
                        break;
                    case "GetListAndView":
                        XElement list = FindList((string)arg("listName"));
                        result = new XElement(SP + "ListAndView",
                            new XElement(SP + "List", new XAttribute("Name", (string)list.Attribute("ID")), new XAttribute("Title", (string)list.Attribute("Title"))),
                            new XElement(SP + "View", new XAttribute("Name", (string)list.Attribute("ViewID") ?? "{00000000-0000-0000-0000-000000000000}")));
                        break;
                    case "GetListItems":
                        result = GetListItems(FindList((string)arg("listName")), arg("query"), arg("viewFields"), (string)arg("rowLimit"), arg("queryOptions"), user);
                        break;
                    case "UpdateListItems":
                        result = UpdateListItems(FindList((string)arg("listName")), arg("updates"));
                        break;
                    default:
                        throw new InvalidOperationException("Unknown method " + name);
                }
            }
            catch (InvalidOperationException ex)
            {
                XElement fault = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", "Exception of type 'Microsoft.SharePoint.SoapServer.SoapServerException' was thrown."),
                    new XElement("detail", new XElement(SP + "errorstring", ex.Message)));
                Reply(response, 500, "text/xml; charset=utf-8", Envelope(fault));
                return;
            }
            Reply(response, 200, "text/xml; charset=utf-8", Envelope(new XElement(SP + (name + "Response"), new XElement(SP + (name + "Result"), result))));
        }

        private static string Envelope(XElement content)
        {
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName), new XElement(Soap + "Body", content));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The list with this title or ID; an unknown list is a SOAP fault.</summary>
        public XElement FindList(string nameOrId)
        {
            XElement list = site.Elements("List").FirstOrDefault(l =>
                string.Equals((string)l.Attribute("Title"), nameOrId, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(((string)l.Attribute("ID")).Trim('{', '}'), (nameOrId ?? "").Trim('{', '}'), StringComparison.OrdinalIgnoreCase));
            if (list == null)
                throw new InvalidOperationException("List does not exist. The page you selected contains a list that does not exist.");
            return list;
        }

        private static bool IsLibrary(XElement list)
        {
            return (string)list.Attribute("Library") == "true";
        }

        private string RootPath(XElement list)
        {
            return sitePath + "/" + (string)list.Attribute("Url");
        }

        /// <summary>
        /// No paging: rows are cut at rowLimit with no ListItemCollectionPositionNext, and with no
        /// rowLimit every matching row is answered, where the real service falls back to the view's
        /// row limit.
        /// </summary>
        private XElement GetListItems(XElement list, XElement query, XElement viewFields, string rowLimit, XElement queryOptions, XElement user)
        {
            IEnumerable<XElement> items = list.Elements("Item");
            XElement folder = queryOptions == null ? null : queryOptions.Descendants().FirstOrDefault(e => e.Name.LocalName == "Folder");
            XElement attributes = queryOptions == null ? null : queryOptions.Descendants().FirstOrDefault(e => e.Name.LocalName == "ViewAttributes");
            string scope = attributes == null ? "" : (string)attributes.Attribute("Scope") ?? "";
            if (IsLibrary(list) && scope != "RecursiveAll")
            {
                string parent = folder != null && folder.Value.Length > 0 ? ServerPath(folder.Value) : RootPath(list);
                items = items.Where(i => string.Equals(Parent((string)i.Attribute("FileRef")), parent, StringComparison.OrdinalIgnoreCase));
            }
            else if (folder != null && folder.Value.Length > 0)
            {
                string root = ServerPath(folder.Value) + "/";
                items = items.Where(i => ((string)i.Attribute("FileRef")).StartsWith(root, StringComparison.OrdinalIgnoreCase));
            }
            if (scope == "Recursive")
                items = items.Where(i => (string)i.Attribute("FSObjType") != "1");

            XElement where = query == null ? null : query.Descendants().FirstOrDefault(e => e.Name.LocalName == "Where");
            if (where != null)
                items = items.Where(i => where.Elements().All(c => Match(c, list, i, user)));

            XElement orderBy = query == null ? null : query.Descendants().FirstOrDefault(e => e.Name.LocalName == "OrderBy");
            List<XElement> rows = items.ToList();
            if (orderBy != null)
            {
                List<XElement> keys = orderBy.Elements().Where(e => e.Name.LocalName == "FieldRef").ToList();
                rows.Sort((a, b) =>
                {
                    foreach (XElement key in keys)
                    {
                        string field = (string)key.Attribute("Name");
                        int c = Compare(Raw(list, a, field), Raw(list, b, field), FieldType(list, field));
                        if (c != 0)
                            return string.Equals((string)key.Attribute("Ascending"), "FALSE", StringComparison.OrdinalIgnoreCase) ? -c : c;
                    }
                    return 0;
                });
            }
            int limit;
            if (int.TryParse(rowLimit, out limit) && limit > 0)
                rows = rows.Take(limit).ToList();

            List<string> fields = viewFields == null ? new List<string>() :
                viewFields.Descendants().Where(e => e.Name.LocalName == "FieldRef").Select(e => (string)e.Attribute("Name")).ToList();
            if (fields.Count == 0)
            {
                fields = list.Elements("Field").Select(f => (string)f.Attribute("Name")).ToList();
                if (IsLibrary(list))
                    fields.AddRange(new[] { "FileRef", "FileLeafRef", "FSObjType" });
            }
            if (!fields.Contains("ID"))
                fields.Insert(0, "ID");

            return new XElement(SP + "listitems",
                new XAttribute(XNamespace.Xmlns + "s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882"),
                new XAttribute(XNamespace.Xmlns + "dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882"),
                new XAttribute(XNamespace.Xmlns + "rs", RS.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "z", Z.NamespaceName),
                new XElement(RS + "data", new XAttribute("ItemCount", rows.Count),
                    rows.Select(i => new XElement(Z + "row", fields.Distinct().Select(f => new { f, v = Render(list, i, f) })
                        .Where(p => !string.IsNullOrEmpty(p.v)).Select(p => new XAttribute("ows_" + p.f, p.v))))));
        }

        /// <summary>Evaluates one CAML condition (And, Or or a comparison) on an item.</summary>
        private bool Match(XElement condition, XElement list, XElement item, XElement user)
        {
            string op = condition.Name.LocalName;
            if (op == "And")
                return condition.Elements().All(c => Match(c, list, item, user));
            if (op == "Or")
                return condition.Elements().Any(c => Match(c, list, item, user));

            XElement fieldRef = condition.Elements().First(e => e.Name.LocalName == "FieldRef");
            string field = (string)fieldRef.Attribute("Name");
            string raw = Raw(list, item, field);
            if (op == "IsNull")
                return string.IsNullOrEmpty(raw);
            if (op == "IsNotNull")
                return !string.IsNullOrEmpty(raw);

            XElement value = condition.Elements().First(e => e.Name.LocalName == "Value");
            string type = (string)value.Attribute("Type") ?? "Text";
            string fieldType = FieldType(list, field);
            string expected = value.Value;
            bool byId = string.Equals((string)fieldRef.Attribute("LookupId"), "True", StringComparison.OrdinalIgnoreCase);
            if (value.Elements().Any(e => e.Name.LocalName == "UserID"))
            {
                expected = (string)user.Attribute("ID");
                byId = true;
            }
            List<string> actuals = new List<string>();
            if (fieldType.StartsWith("Lookup") || fieldType.StartsWith("User"))
            {
                foreach (string id in (raw ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    actuals.Add(byId ? id : LookupText(list, field, id));
                if (byId)
                    type = "Integer";
            }
            else
            {
                actuals.Add(raw ?? "");
                if (type == "Lookup" || type == "Text")
                    type = fieldType;
            }

            switch (op)
            {
                case "Eq": return actuals.Any(a => a.Length > 0 && Compare(a, expected, type) == 0);
                case "Neq": return !actuals.Any(a => a.Length > 0 && Compare(a, expected, type) == 0);
                case "Contains": return actuals.Any(a => byId ? a == expected : a.IndexOf(expected, StringComparison.OrdinalIgnoreCase) >= 0);
                case "BeginsWith": return actuals.Any(a => a.StartsWith(expected, StringComparison.OrdinalIgnoreCase));
                case "Lt": return actuals.Any(a => a.Length > 0 && Compare(a, expected, type) < 0);
                case "Leq": return actuals.Any(a => a.Length > 0 && Compare(a, expected, type) <= 0);
                case "Gt": return actuals.Any(a => a.Length > 0 && Compare(a, expected, type) > 0);
                case "Geq": return actuals.Any(a => a.Length > 0 && Compare(a, expected, type) >= 0);
                // CAML operators beyond these, such as In, Includes or DateRangesOverlap, give a
                // SOAP fault here, while the real server evaluates them.
                default: throw new InvalidOperationException("Unsupported CAML operator " + op);
            }
        }

        /// <summary>Compares two stored values as numbers, dates, booleans or text (ignoring case).</summary>
        private static int Compare(string a, string b, string type)
        {
            a = a ?? "";
            b = b ?? "";
            double x, y;
            DateTime d1, d2;
            switch (type)
            {
                case "Counter":
                case "Integer":
                case "Number":
                case "Currency":
                    if (double.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y))
                        return x.CompareTo(y);
                    break;
                case "DateTime":
                    if (DateTime.TryParse(a, CultureInfo.InvariantCulture, DateTimeStyles.None, out d1) && DateTime.TryParse(b, CultureInfo.InvariantCulture, DateTimeStyles.None, out d2))
                        return d1.CompareTo(d2);
                    break;
                case "Boolean":
                    return Bool(a).CompareTo(Bool(b));
            }
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static string Bool(string value)
        {
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase) ? "1" : "0";
        }

        private static string FieldType(XElement list, string field)
        {
            switch (field)
            {
                case "ID": return "Counter";
                case "FSObjType": return "Integer";
            }
            XElement definition = list.Elements("Field").FirstOrDefault(f => (string)f.Attribute("Name") == field);
            return definition == null ? "Text" : (string)definition.Attribute("Type");
        }

        /// <summary>The value as stored: lookups and users by their IDs, separated by commas.</summary>
        private static string Raw(XElement list, XElement item, string field)
        {
            string fileRef = (string)item.Attribute("FileRef");
            switch (field)
            {
                case "FileLeafRef": return fileRef == null ? null : fileRef.Substring(fileRef.LastIndexOf('/') + 1);
                case "FSObjType": return (string)item.Attribute("FSObjType") ?? "0";
                default: return (string)item.Attribute(field);
            }
        }

        private string LookupText(XElement list, string field, string id)
        {
            XElement definition = list.Elements("Field").First(f => (string)f.Attribute("Name") == field);
            XElement target = ((string)definition.Attribute("Type")).StartsWith("User")
                ? site.Element("Users").Elements("User").FirstOrDefault(u => (string)u.Attribute("ID") == id)
                : FindList((string)definition.Attribute("List")).Elements("Item").FirstOrDefault(i => (string)i.Attribute("ID") == id);
            return target == null ? "" : (string)target.Attribute("Title") ?? "";
        }

        /// <summary>The value as the Lists service shows it: "id;#text" for lookups and users.</summary>
        private string Render(XElement list, XElement item, string field)
        {
            string raw = Raw(list, item, field);
            if (string.IsNullOrEmpty(raw))
                return raw;
            string type = FieldType(list, field);
            if (type.StartsWith("Lookup") || type.StartsWith("User"))
                return string.Join(";#", raw.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => id + ";#" + LookupText(list, field, id)));
            if (type == "Boolean")
                return Bool(raw);
            return raw;
        }

        private XElement UpdateListItems(XElement list, XElement updates)
        {
            XElement results = new XElement(SP + "Results");
            foreach (XElement method in updates.Descendants().Where(e => e.Name.LocalName == "Method"))
            {
                Dictionary<string, string> fields = method.Elements().Where(e => e.Name.LocalName == "Field")
                    .GroupBy(f => (string)f.Attribute("Name")).ToDictionary(g => g.Key, g => g.Last().Value);
                string cmd = (string)method.Attribute("Cmd");
                XElement result = new XElement(SP + "Result", new XAttribute("ID", (string)method.Attribute("ID") + "," + cmd));
                results.Add(result);
                string id, fileRef;
                XElement item = null;
                if (fields.TryGetValue("ID", out id) && id.Length > 0)
                    item = list.Elements("Item").FirstOrDefault(i => (string)i.Attribute("ID") == id);
                else if (fields.TryGetValue("FileRef", out fileRef))
                    item = list.Elements("Item").FirstOrDefault(i => string.Equals((string)i.Attribute("FileRef"), ServerPath(fileRef), StringComparison.OrdinalIgnoreCase));
                string unknown = fields.Keys.FirstOrDefault(f => f != "ID" && f != "FileRef" && !list.Elements("Field").Any(d => (string)d.Attribute("Name") == f));
                // Only Cmd=Update is carried out; New and Delete, which the real UpdateListItems
                // performs, are answered here with the "Item does not exist" error.
                if (cmd != "Update" || item == null)
                {
                    result.Add(new XElement(SP + "ErrorCode", "0x81020016"), new XElement(SP + "ErrorText", "Item does not exist. It may have been deleted by another user."));
                    continue;
                }
                if (unknown != null)
                {
                    result.Add(new XElement(SP + "ErrorCode", "0x81020014"), new XElement(SP + "ErrorText", "One or more field types are not installed properly. Go to the list settings page to delete these fields."));
                    continue;
                }
                foreach (KeyValuePair<string, string> field in fields.Where(f => f.Key != "ID" && f.Key != "FileRef"))
                {
                    string type = FieldType(list, field.Key);
                    string value = field.Value;
                    if (type.StartsWith("Lookup") || type.StartsWith("User"))
                        value = value.Split(new[] { ";#" }, StringSplitOptions.None)[0];
                    else if (type == "Boolean")
                        value = Bool(value);
                    item.SetAttributeValue(field.Key, value.Length == 0 ? null : value);
                }
                result.Add(new XElement(SP + "ErrorCode", "0x00000000"));
                result.Add(new XElement(Z + "row", new XAttribute(XNamespace.Xmlns + "z", Z.NamespaceName), item.Attributes().Select(a => new XAttribute("ows_" + a.Name.LocalName, a.Value))));
            }
            return results;
        }

        #endregion

        #region Files and folders

        /// <summary>A full or server-relative URL, %20 or not, as the server-relative path.</summary>
        private string ServerPath(string url)
        {
            Uri absolute;
            if (Uri.TryCreate(url, UriKind.Absolute, out absolute) && (absolute.Scheme == "http" || absolute.Scheme == "https"))
                url = absolute.AbsolutePath;
            url = Uri.UnescapeDataString(url).TrimEnd('/');
            return url.StartsWith("/") ? url : sitePath + "/" + url;
        }

        private static string Parent(string path)
        {
            return path == null ? null : path.Substring(0, Math.Max(0, path.LastIndexOf('/')));
        }

        private XElement LibraryOf(string path)
        {
            return site.Elements("List").FirstOrDefault(l => IsLibrary(l) && path.StartsWith(RootPath(l) + "/", StringComparison.OrdinalIgnoreCase));
        }

        private bool FolderExists(XElement library, string path)
        {
            return string.Equals(path, RootPath(library), StringComparison.OrdinalIgnoreCase) ||
                library.Elements("Item").Any(i => (string)i.Attribute("FSObjType") == "1" && string.Equals((string)i.Attribute("FileRef"), path, StringComparison.OrdinalIgnoreCase));
        }

        private XElement NewItem(XElement list)
        {
            int next = list.Elements("Item").Select(i => (int)i.Attribute("ID")).DefaultIfEmpty(0).Max() + 1;
            XElement item = new XElement("Item", new XAttribute("ID", next));
            list.Add(item);
            return item;
        }

        private string LocalPath(string path)
        {
            return Path.Combine(uploadFolder, path.Substring(sitePath.Length + 1).Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>Creates or replaces the file item and writes the file under the upload folder.</summary>
        private int PutFile(string path, byte[] body)
        {
            XElement library = LibraryOf(path);
            if (library == null)
                return 404;
            if (!FolderExists(library, Parent(path)))
                return 409;
            XElement item = library.Elements("Item").FirstOrDefault(i => string.Equals((string)i.Attribute("FileRef"), path, StringComparison.OrdinalIgnoreCase));
            int status = item == null ? 201 : 200;
            if (item == null)
            {
                item = NewItem(library);
                item.SetAttributeValue("FileRef", path);
                item.SetAttributeValue("FSObjType", "0");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(LocalPath(path)));
            File.WriteAllBytes(LocalPath(path), body);
            return status;
        }

        private int MakeFolder(string path)
        {
            XElement library = LibraryOf(path);
            if (library == null)
                return 405;
            if (FolderExists(library, path))
                return 405;
            if (!FolderExists(library, Parent(path)))
                return 409;
            XElement item = NewItem(library);
            item.SetAttributeValue("FileRef", path);
            item.SetAttributeValue("FSObjType", "1");
            item.SetAttributeValue("Title", path.Substring(path.LastIndexOf('/') + 1));
            return 201;
        }

        #endregion
    }
}
