// Stand-in of the firm's SharePoint site: the list data service (listdata.svc).
using System.Net;

namespace SharePointStandIn
{
    public partial class SiteServer
    {
        private void DataService(HttpListenerContext context, string entitySet, byte[] body)
        {
            Reply(context.Response, 404, "text/plain", "404 NOT FOUND");
        }
    }
}
