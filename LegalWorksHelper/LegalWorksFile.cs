/*
 * Plain data holders for a library document and for the ID and name pairs of document types and
 * statuses; the string fields of LegalWorksFile start empty rather than null, so unread fields
 * compare as empty.
 */
namespace LegalWorksHelper
{
    /// <summary>
    /// A document of a library with the fields GetLegalWorksFile reads.
    /// </summary>
    public class LegalWorksFile
    {
        public string FileID = "";
        public string FileName = "";
        public string FilePath = "";
        public string DocType = "";
        public string DocStatus = "";
        public string Summary = "";
        public string Version = "";
    }

    public class LegalWorksDocType
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public class LegalWorksDocStatus
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
