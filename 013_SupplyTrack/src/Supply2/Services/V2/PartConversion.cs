/*
 * Publishes a document-literal SOAP endpoint with bare parameters. Its only method hands the
 * incoming XML document, login, password and mail list to a new WSTransfer and returns the
 * XmlDocument that DataTransfer produces.
 */
using System;

using System.ComponentModel;

using System.Web;

using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;

namespace SupplyTrack.Servicios.V2
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.UOM")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [SoapDocumentService(SoapBindingUse.Literal, SoapParameterStyle.Bare)]
    [ToolboxItem(false)]
    
    public class PartConversion : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        [SoapDocumentMethod("urn:brimelor:MLD.WS", RequestNamespace = "urn:brimelor:MLD.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlDocument AddConversion(XmlDocument xmlDoc, String login, String password, String mails)
        {
            // A new WSTransfer is created for each request, so no instance is shared between
            // calls.
            WSTransfer oWSTransfer = new WSTransfer();
            return oWSTransfer.DataTransfer(xmlDoc, login, password, mails);
        }
    }
}
