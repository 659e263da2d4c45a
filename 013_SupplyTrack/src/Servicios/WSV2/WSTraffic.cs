/*
 * Exposes a SOAP operation that returns traffic data for an authenticated caller identified
 * through a "Credentials" SOAP header and the inherited CurrentSession. Each call writes an entry
 * log first, then, when a session exists, logs the serialized request and delegates to TrafficBLL.
 * Failures and missing sessions are reported inside the response's Log array rather than as SOAP
 * faults. The serialized response is logged last on every path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.Objects.WSV2.TrafficSystemWS;
using SupplyTrack.Tools;
using WebServiceClass = SupplyTrack.Objects.WebServiceClass;

namespace SupplyTrack.Servicios.V2
{
    /// <summary>
    /// Descripción breve de WSTraffic
    /// </summary>
    [WebService(Namespace = "http://www.brimelor.com/ns/MLD")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WSTraffic : WebServiceBase
    {
       /// <summary>
        /// Consulta información para Traffic System
        /// </summary>
        /// <param name="objTrafficDataRequest"></param>
        /// <returns></returns>
        [WebMethod]
        [SoapHeader("Credentials")]
        public Traffic GetTrafficData(TrafficDataRequest objTrafficDataRequest)
        {
            var wsReturn = new Traffic();
            var objSerialize = new Serialize();
            string strRef = objTrafficDataRequest.Reference;
            string strMethodName = "TrafficData";
            // The entry log is written before the session check, so calls with invalid credentials
            // are also recorded. The returned id links the later logs to this call.
            int idWSEntry = WebServiceClass.InserLogWebService(CurrentSession,
                                                               System.Web.HttpContext.Current.Request.Path,
                                                               strMethodName);
            if (CurrentSession != null)
            {
                try
                {
                    // The request is serialized to XML and logged together with the caller's
                    // Reference before any business logic runs.
                    WebServiceClass.RegisterLogReceivedInformation(CurrentSession, idWSEntry,
                                                                   objSerialize.save(
                                                                       objTrafficDataRequest).OuterXml, strMethodName,
                                                                   strRef);
                    var objTraffic = new TrafficBLL(CurrentSession);
                    wsReturn = objTraffic.GetTrafficData(objTrafficDataRequest);
                }
                catch (System.Exception ex)
                {
                    List<string> logList = new List<string>();
                    string errorMsg = string.Empty;
                    // The message shown to the caller is a resource prefix followed by the id that
                    // ErrorLogBLL returns, so the caller can cite the id without seeing exception
                    // details. wsReturn is still the empty Traffic created at the start, because
                    // it is replaced only when GetTrafficData succeeds.
                    errorMsg = Resources.LogMessages.WSidError + ErrorLogBLL.InsertErrorLog(ex, CurrentSession);
                    logList.Add(errorMsg);
                    wsReturn.Log = logList.ToArray();
                }
            }
            else
            {
                List<string> logList = new List<string>();
                string errorMsg = string.Empty;
                // A null CurrentSession is treated as an invalid user name; no business call is
                // made.
                errorMsg = Resources.LogMessages.InvalidUserName;
                logList.Add(errorMsg);
                wsReturn.Log = logList.ToArray();

            }

            // This runs on the success, error and invalid-session paths alike, so the logged XML
            // is always exactly what the caller receives.
            WebServiceClass.RegisterLog(CurrentSession, idWSEntry, objSerialize.save(
                wsReturn).OuterXml, "Returned data", strRef);
            return wsReturn;
        }
    }
}
