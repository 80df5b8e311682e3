// Stand-in of Word's interop types (Microsoft.Office.Interop.Word), not Word itself: an application
// with one active document, which is new (unsaved), a local file, or a library file opened by URL.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Document ActiveDocument { get; private set; }
        public bool Quitted { get; private set; }

        public Application(Document activeDocument)
        {
            ActiveDocument = activeDocument;
        }

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
            Quitted = true;
        }
    }

    public class Document
    {
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public string Path { get; private set; }
        public string Text { get; set; } = "";
        public bool Closed { get; private set; }

        /// <summary>A new document that has not been saved yet.</summary>
        public static Document New(string name, string text)
        {
            return new Document { Name = name, FullName = name, Path = "", Text = text };
        }

        /// <summary>A local file, or a library file by its URL (kept with spaces, as Word shows it).</summary>
        public static Document Open(string pathOrUrl)
        {
            Uri uri;
            if (Uri.TryCreate(pathOrUrl, UriKind.Absolute, out uri) && uri.Scheme.StartsWith("http"))
            {
                string url = Uri.UnescapeDataString(uri.AbsoluteUri);
                return new Document { FullName = url, Name = url.Substring(url.LastIndexOf('/') + 1), Path = url.Substring(0, url.LastIndexOf('/')) };
            }
            Document doc = new Document();
            doc.SetFile(pathOrUrl);
            doc.Text = File.ReadAllText(doc.FullName);
            return doc;
        }

        private void SetFile(string path)
        {
            FullName = System.IO.Path.GetFullPath(path.Replace('\\', '/'));
            Name = System.IO.Path.GetFileName(FullName);
            Path = System.IO.Path.GetDirectoryName(FullName);
        }

        /// <summary>Saves to the file named; "\" and "/" are both separators, as in Word on Windows.</summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            SetFile((string)FileName);
            Save();
        }

        /// <summary>Writes a local document to its file; a library document is left as the site has it.</summary>
        public void Save()
        {
            if (Path.Length > 0 && !Path.StartsWith("http"))
                File.WriteAllText(FullName, Text);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Closed = true;
        }
    }
}
