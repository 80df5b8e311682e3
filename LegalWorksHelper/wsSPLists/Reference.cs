//------------------------------------------------------------------------------
// Web reference client of the site's Lists web service (_vti_bin/Lists.asmx), with the
// methods the helper calls.
//------------------------------------------------------------------------------

namespace LegalWorksHelper.wsSPLists {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="ListsSoap", Namespace="http://schemas.microsoft.com/sharepoint/soap/")]
    public partial class Lists : SoapHttpClientProtocol {

        /// <summary>
        /// Every call posts to Url, so a caller that targets a real site sets Url after
        /// construction and before the first call.
        /// </summary>
        public Lists() {
            this.Url = "http://localhost/_vti_bin/Lists.asmx";
        }

        [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListItems", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListItems(string listName, string viewName, System.Xml.XmlNode query, System.Xml.XmlNode viewFields, string rowLimit, System.Xml.XmlNode queryOptions, string webID) {
            // Invoke maps this array to the method's parameters by position, so the array's order
            // must match the signature's order.
            object[] results = this.Invoke("GetListItems", new object[] {
                        listName,
                        viewName,
                        query,
                        viewFields,
                        rowLimit,
                        queryOptions,
                        webID});
            // The wrapped response has a single result part, which is handed back as a raw XML
            // node for the caller to walk; nothing is parsed here.
            return ((System.Xml.XmlNode)(results[0]));
        }

        /// <summary>
        /// The list can be named by title or ID, and the updates node is a Batch of Method
        /// elements; errors for single items come back as ErrorCode values inside the returned
        /// node, so a caller checks that node instead of waiting for an exception.
        /// </summary>
        [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/UpdateListItems", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode UpdateListItems(string listName, System.Xml.XmlNode updates) {
            object[] results = this.Invoke("UpdateListItems", new object[] {
                        listName,
                        updates});
            return ((System.Xml.XmlNode)(results[0]));
        }

        [SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListCollection", RequestNamespace="http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace="http://schemas.microsoft.com/sharepoint/soap/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetListCollection() {
            // No arguments, hence the empty array; the result is a Lists element whose List
            // children carry the ID and Title attributes that ListInfoCollection.Find matches
            // against.
            object[] results = this.Invoke("GetListCollection", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
    }
}
