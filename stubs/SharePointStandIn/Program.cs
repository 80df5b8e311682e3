// Stand-in of the firm's SharePoint site (the LegalWorks site), not the real server: serves one
// site on 127.0.0.1 from a data file, for the helper library and the add-ins to run against.
using System;
using System.IO;

namespace SharePointStandIn
{
    public static class Program
    {
        /// <summary>
        /// SharePointStandIn PORT [DATA_FILE] [UPLOAD_FOLDER]: serves the site until Enter is
        /// pressed or the process is stopped. The data file defaults to site.xml beside the program,
        /// uploaded files go under UPLOAD_FOLDER (default: uploads in the current folder).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SharePointStandIn PORT [DATA_FILE] [UPLOAD_FOLDER]");
                return 2;
            }
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site.xml");
            string uploads = args.Length > 2 ? args[2] : Path.GetFullPath("uploads");
            SiteServer server = new SiteServer(dataFile, uploads);
            server.Start(int.Parse(args[0]));
            Console.WriteLine("Serving " + server.SiteUrl + " (uploads in " + uploads + ")");
            if (Console.IsInputRedirected)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            Console.ReadLine();
            server.Stop();
            return 0;
        }
    }
}
