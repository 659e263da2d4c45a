/*
 * Answers a SOAP request for the import pedimento data of one invoice, identified by company and
 * control numbers. The caller's login and password hash are checked first, then the invoice is
 * looked up and the caller must be linked to the invoice's company through UserHasAccess. The
 * invoice header comes back with its balance status and its detail lines, each carrying its own
 * pedimento rows, and the invoice is stamped with the send time. Errors and a missing invoice
 * produce a response echoing the request's numbers with the message in StatusBalance; failed
 * credentials, denied access or an empty header lookup return null.
 */
namespace SupplyTrack.Servicios
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Services;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using SupplyTrack.BLL;

    /// <summary>
    /// Returns the import pedimento data of an invoice
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.ImportPedimento")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ImportPedimento : WebServiceBase
    {
        [WebMethod(EnableSession = true)]
        public ImportPedimentoDataResponse GetImportPedimento(RequestImportPedimentoDataRequest objRequestImportPedimentoDataRequest)
        {
            ImportPedimentoDataResponse objImportPedimentoDataResponse = new ImportPedimentoDataResponse();
            objImportPedimentoDataResponse = null;
                // Created before the try so the catch block can pass it to WebServiceClass.OnError
                // even when the credential lookup itself throws.
                LoginInfo log;
            log = new LoginInfo();
            try
            {
                string Message;
                //Get LoginInfo (Credentials)
                log = WebServiceClass.GetLoginInfo(objRequestImportPedimentoDataRequest.Login, objRequestImportPedimentoDataRequest.PasswordHash);

                if (log != null)
                {
                    //Validate if the user has access to the InvoiceCompany
                    FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(log);
                    FacturaVenta objInvoice = new FacturaVenta();
                    //Get the idFactura and idEntidad from CompanyNumber and ControlNumber
                    objInvoice = objFacturaVentaBLL.GetIdyCompaniaImportInvoice(objRequestImportPedimentoDataRequest);

                    // A null invoice means no invoice matched the request's company and control
                    // numbers; that case is handled by the else branch below.
                    if (objInvoice != null)
                    {
                        // When access is denied nothing else is set, so the method returns the
                        // null response.
                        if (UserHasAccess(log.Login, objInvoice.IdCompania))
                        {
                            //Get the collection of ImportPedimentoDataResponse
                            objImportPedimentoDataResponse = objFacturaVentaBLL.GetImportInvoiceByControlAndCompanyNumber(objInvoice.IdFactura);
                            // A null header leaves the response null; the detail and pedimento
                            // lookups run only when a header was found.
                            if (objImportPedimentoDataResponse != null)
                            {
                                //Get Status Process
                                objImportPedimentoDataResponse.StatusBalance = "Balance process: " + objFacturaVentaBLL.GetBalanceStatus(objInvoice);

                                //Get the collection of detail of invoice ImportPedimento
                                FacturaDetalleVentaBLL objFacturaDetalleVentaBLL = new FacturaDetalleVentaBLL(log);
                                IList<ImportPedimentoDataResponseDetail> lstFacturaDetalleVenta = new List<ImportPedimentoDataResponseDetail>();
                                // The detail lines are keyed by the invoice id resolved above, not
                                // by the request's numbers.
                                lstFacturaDetalleVenta = objFacturaDetalleVentaBLL.SelectDataResponseDetail(objInvoice.IdFactura);
                                //Validate that the collection is not empty
                                if (lstFacturaDetalleVenta.Count > 0)
                                {
                                    PedimentoBLL objPedimentoBLL = new PedimentoBLL(log);
                                    IList<ImportPedimentoData> lstImportPedimentoData = new List<ImportPedimentoData>();
                                    // The counter follows the foreach position so each pedimento
                                    // array is written onto the matching detail in the list.
                                    int i = 0;

                                    foreach (ImportPedimentoDataResponseDetail objDetail in lstFacturaDetalleVenta)
                                    {
                                        lstImportPedimentoData = objPedimentoBLL.GetImportPedimentoData(objDetail.IdDetalleFactura);
                                        if (lstImportPedimentoData.Count > 0)
                                        {
                                            ImportPedimentoData[] objArImportPedimentoData = lstImportPedimentoData.ToArray();
                                            lstFacturaDetalleVenta[i].lstImportPedimentoData = objArImportPedimentoData;
                                        }
                                        else
                                        {
                                            // A detail line without pedimento rows gets a null
                                            // array rather than an empty one.
                                            lstFacturaDetalleVenta[i].lstImportPedimentoData = null;
                                        }

                                        i++;
                                    }
                                    //Convert collection of list to collection of array
                                    ImportPedimentoDataResponseDetail[] objArrayFacturaDetalleVenta = lstFacturaDetalleVenta.ToArray();
                                    //Assigned the array to the main entity
                                    objImportPedimentoDataResponse.Details = objArrayFacturaDetalleVenta;

                                    //Save date of WebMethod 
                                    FacturaDetalleVenta objFacturaVenta = new FacturaDetalleVenta();
                                    // The send stamp is written only when the invoice has at least
                                    // one detail line; invoices with no details are returned
                                    // without being stamped.
                                    objFacturaVenta.IdFactura = objInvoice.IdFactura;
                                    objFacturaVenta.LastDateSendByImportPedimento = System.DateTime.Now;

                                    objFacturaDetalleVentaBLL.UpdateSendByImportPedimento(objFacturaVenta);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unknown invoices still get a response, with the request's numbers echoed
                        // back so the caller can tell which lookup failed.
                        objImportPedimentoDataResponse = new ImportPedimentoDataResponse();
                        objImportPedimentoDataResponse.CompanyNumber = objRequestImportPedimentoDataRequest.CompanyNumber;
                        objImportPedimentoDataResponse.ControlNumber = objRequestImportPedimentoDataRequest.ControlNumber;
                        objImportPedimentoDataResponse.StatusBalance = "Balance process: " + Resources.Errors.InvoiceNotFound;
                    }
                }
                else
                {
                    Message = Resources.LogMessages.InvalidCredentials;
                }
            }
            catch (System.Exception errorGetImportPedimento)
            {
                //Generate log
                string messageLog = WebServiceClass.OnError(errorGetImportPedimento, log);

                // Any exception from the lookups discards partial results and replaces them with
                // an error response built from the request and the logged message.
                objImportPedimentoDataResponse = new ImportPedimentoDataResponse();
                objImportPedimentoDataResponse.CompanyNumber = objRequestImportPedimentoDataRequest.CompanyNumber;
                objImportPedimentoDataResponse.ControlNumber = objRequestImportPedimentoDataRequest.ControlNumber;
                objImportPedimentoDataResponse.StatusBalance = "Balance process: BRIMELOR " + messageLog;
            }
            // Null here means invalid credentials, denied access or no header found for the
            // invoice.
            return objImportPedimentoDataResponse;
        }

        /// <summary>
        /// Validate if user has access
        /// </summary>
        /// <param name="login">login</param>
        /// <param name="idCompaniaFactura">int idCompania</param>
        /// <returns>bool True has access, False has not access</returns>
        private bool UserHasAccess(string login, int idCompaniaFactura)
        {
            // Checks access by listing the entities tied to the login and looking for one whose
            // IdEntidad equals the invoice company id. An empty list gives false. For example,
            // entities with ids 3 and 7 against company 7 match on the second entry and return
            // true; against company 5 the loop ends and false is returned.
            bool has;
            has = false;
            EntidadBLL objEntidadBLL = new EntidadBLL(new LoginInfo());
            IList<Entidad> lstEntidad = new List<Entidad>();
            EntidadFinder objEntidadFinder = new EntidadFinder();
            objEntidadFinder.Login = login;
            lstEntidad = objEntidadBLL.SelectEntityByUser(objEntidadFinder);
            if (lstEntidad.Count > 0)
            {
                foreach (Entidad objEntidadCCAUser in lstEntidad)
                {
                    if (objEntidadCCAUser.IdEntidad == idCompaniaFactura)
                    {
                        has = true;
                        break;
                    }
                }
            }

            return has;
        }
    }
}
