//------------------------------------------------------------------------------
// Web reference client of the site's Lists web service for the add-in: the helper's client plus
// GetListAndView.
//------------------------------------------------------------------------------

namespace LegalWorksOutlookPlugIn.wsSPLists {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [WebServiceBinding(Name="ListsSoap", Namespace="http://schemas.microsoft.com/sharepoint/soap/")]
    public partial class Lists : LegalWorksHelper.wsSPLists.Lists {

        /// <summary>
        /// The class inherits the connection settings and the other Lists methods from the helper's
        /// client, so a Url and credentials set on this object apply to GetListAndView too.
        /// </summary>
        [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListAndView", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListAndView(string listName, string viewName) {
            // Both names are sent in order as children of the wrapped request; an empty view name
            // lets the server pick the list's default view.
            object[] results = this.Invoke("GetListAndView", new object[] {
                        listName,
                        viewName});
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
