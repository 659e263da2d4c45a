// Written for the build: SupplyTrack.NADGlobal.Service, the SOAP client of the NAD Global (GaldaRio) integration service
// that TransferGaldaRioFileBLL.StatusTransaction calls (its web reference is not in the first commit). Its address is
// the appSettings key "NADGlobal.Service" (this machine by default).
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace SupplyTrack.NADGlobal
{
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class Service : SoapHttpClientProtocol
    {
        public Service()
        {
            Url = ConfigurationManager.AppSettings["NADGlobal.Service"] ?? "http://127.0.0.1/NADGlobal/Service.asmx";
        }

        /// <summary>The integration status lines of a transaction sent before.</summary>
        [SoapDocumentMethod("http://tempuri.org/GetValidaIntegracion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetValidaIntegracion(string IDTransaccion)
        {
            return (string[])Invoke("GetValidaIntegracion", new object[] { IDTransaccion })[0];
        }
    }
}
