using System;
using System.Collections.Generic;
using System.Xml;
using LegalWorksHelper.wsSPLists;

namespace LegalWorksHelper
{
    /// <summary>
    /// A file to upload: its URL, its bytes and the list fields to write onto its item.
    /// </summary>
    public class FileInfo
    {
        public string m_URL;
        public byte[] m_bytes;
        public Dictionary<string, object> m_properties;
        public bool m_ensureFolders = true;
        public ListInfo m_listInfo;

        public FileInfo(string url, byte[] bytes, Dictionary<string, object> properties)
        {
            m_URL = url;
            m_bytes = bytes;
            m_properties = properties;
        }

        public Uri URI
        {
            get { return new Uri(m_URL); }
        }

        public bool HasProperties
        {
            get { return m_properties != null && m_properties.Count > 0; }
        }
    }

    /// <summary>
    /// The web a list lives in and the list's ID.
    /// </summary>
    public class ListInfo
    {
        public string m_webUrl;
        public string m_listName;
    }

    /// <summary>
    /// The lists of one web, read through its Lists service.
    /// </summary>
    public class ListInfoCollection
    {
        private Lists m_ws;

        public ListInfoCollection(Lists ws)
        {
            m_ws = ws;
        }

        /// <summary>
        /// Finds the list by title or ID in the site's list collection. An unknown list keeps the
        /// name it was asked for, so the update reports the error.
        /// </summary>
        public ListInfo Find(FileInfo fileInfo, string spUrl, string listNameOrID, string user, string password, string domain)
        {
            ListInfo listInfo = new ListInfo { m_webUrl = spUrl.TrimEnd('/'), m_listName = listNameOrID };
            foreach (XmlNode ndList in m_ws.GetListCollection())
            {
                if (ndList.Attributes == null || ndList.Attributes["ID"] == null)
                    continue;
                string id = ndList.Attributes["ID"].Value;
                if (string.Equals(id, listNameOrID, StringComparison.OrdinalIgnoreCase) || string.Equals(ndList.Attributes["Title"].Value, listNameOrID, StringComparison.OrdinalIgnoreCase))
                    listInfo.m_listName = id;
            }
            return listInfo;
        }
    }
}
