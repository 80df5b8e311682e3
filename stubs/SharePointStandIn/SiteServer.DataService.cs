// Stand-in of the firm's SharePoint site: the list data service (listdata.svc), Atom only. GET of
// an entity set (a list's title without spaces) answers its items as a feed; POST of an entry adds
// an item and answers it with its new Id.
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SharePointStandIn
{
    public partial class SiteServer
    {
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
        static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

        /// <summary>
        /// Any method but POST is answered with the whole feed; query options such as $filter and
        /// $top, key segments such as Items(5) and JSON are not handled, whereas the real list data
        /// service supports them.
        /// </summary>
        private void DataService(HttpListenerContext context, string entitySet, byte[] body)
        {
            HttpListenerResponse response = context.Response;
            XElement list = site.Elements("List").FirstOrDefault(l => ((string)l.Attribute("Title")).Replace(" ", "") == entitySet);
            if (list == null)
            {
                Reply(response, 404, "text/plain", "Resource not found for the segment '" + entitySet + "'.");
                return;
            }
            string root = SiteUrl + "_vti_bin/listdata.svc/";
            response.AddHeader("DataServiceVersion", "1.0;");
            if (context.Request.HttpMethod == "POST")
            {
                XElement properties = XDocument.Parse(Encoding.UTF8.GetString(body)).Descendants(M + "properties").First();
                XElement item = NewItem(list);
                foreach (XElement property in properties.Elements())
                    if (property.Name.LocalName != "Id" && list.Elements("Field").Any(f => (string)f.Attribute("Name") == property.Name.LocalName))
                        item.SetAttributeValue(property.Name.LocalName, property.Value.Length == 0 ? null : property.Value);
                response.AddHeader("Location", root + entitySet + "(" + (string)item.Attribute("ID") + ")");
                Reply(response, 201, "application/atom+xml;charset=utf-8", Entry(list, entitySet, root, item, true).ToString(SaveOptions.DisableFormatting));
                return;
            }
            XElement feed = new XElement(Atom + "feed", new XAttribute(XNamespace.Xml + "base", root),
                new XAttribute(XNamespace.Xmlns + "d", D.NamespaceName), new XAttribute(XNamespace.Xmlns + "m", M.NamespaceName),
                new XElement(Atom + "title", new XAttribute("type", "text"), entitySet),
                new XElement(Atom + "id", root + entitySet),
                new XElement(Atom + "updated", XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc)),
                new XElement(Atom + "link", new XAttribute("rel", "self"), new XAttribute("title", entitySet), new XAttribute("href", entitySet)),
                list.Elements("Item").Select(i => Entry(list, entitySet, root, i, false)));
            Reply(response, 200, "application/atom+xml;charset=utf-8", feed.ToString(SaveOptions.DisableFormatting));
        }

        private static XElement Entry(XElement list, string entitySet, string root, XElement item, bool namespaces)
        {
            string id = (string)item.Attribute("ID");
            return new XElement(Atom + "entry",
                namespaces ? new object[] { new XAttribute(XNamespace.Xml + "base", root), new XAttribute(XNamespace.Xmlns + "d", D.NamespaceName), new XAttribute(XNamespace.Xmlns + "m", M.NamespaceName) } : null,
                new XElement(Atom + "id", root + entitySet + "(" + id + ")"),
                new XElement(Atom + "title", new XAttribute("type", "text"), (string)item.Attribute("Title") ?? ""),
                new XElement(Atom + "updated", XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc)),
                new XElement(Atom + "author", new XElement(Atom + "name")),
                new XElement(Atom + "link", new XAttribute("rel", "edit"), new XAttribute("title", entitySet + "Item"), new XAttribute("href", entitySet + "(" + id + ")")),
                new XElement(Atom + "category", new XAttribute("term", "Microsoft.SharePoint.DataService." + entitySet + "Item"),
                    new XAttribute("scheme", "http://schemas.microsoft.com/ado/2007/08/dataservices/scheme")),
                new XElement(Atom + "content", new XAttribute("type", "application/xml"),
                    new XElement(M + "properties",
                        new XElement(D + "Id", new XAttribute(M + "type", "Edm.Int32"), id),
                        list.Elements("Field").Select(f => (string)f.Attribute("Name")).Select(name => item.Attribute(name) == null
                            ? new XElement(D + name, new XAttribute(M + "null", "true"))
                            : new XElement(D + name, (string)item.Attribute(name))))));
        }
    }
}
