/*
 * Web API endpoint for transaction status, whose "Map" parameter picks the result. With 1 it
 * parses XMLFilters and builds a milestone graph for the companies and suppliers named there. With
 * 2 it returns an order-level or shipment-level transaction map for a document id. Any other
 * value, including a missing one, returns the transaction list. GetMilestonesGrapMap turns company
 * numbers (entities of type 'C') and supplier numbers into ids, logs the numbers it cannot
 * resolve, and takes the date range from the first purchase order in the filter.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using XmlV2Class.Transaction;
using System.Xml;
using Brimelor.Shared.Enums;




/// <summary>
/// Descripción breve de TransactionStatusAPI
/// </summary>
/// 

namespace SupplyTrack.Servicios
{
    public class TransactionStatusAPI : Tools.WebAPI
    {
        /// <Description>
        /// Procesa las peticiones al webservice y retorna el resultado del mismo
        /// </Description>
        /// <returns>XmlV2Class.Transaction</returns>
        public override object ProcessRequest(Tools.WebAPI.ParametersAPI parameters)
        {
            TransactionStatus transactionStatus = new TransactionStatus();
            bool Priority = false;
            int Page = 0;
            int NPP = 0;
            string XMLFilters = parameters.GetString("XMLFilters");
            string Login = parameters.GetString(LoginParameterName);
            string Password = parameters.GetString(PasswordParameterName);
            // Map is nullable; null, or any value other than 1 or 2, falls through to the
            // transaction list.
            int? Map = parameters.GetInteger("Map");
            XmlDocument XMLFilter = new XmlDocument();
            string authentication = parameters.GetString("auth");
            int? idDocument = parameters.GetInteger("idDocument");
            string documentType = parameters.GetString("documentType");
            string culture = parameters.GetString("culture");

            if (Priority)
            {
                throw new Exception();
            }
            else
            {
                // These two XPaths are added to XmlJsonSettings.ArrayXPaths before any branch
                // runs.
                XmlJsonSettings.ArrayXPaths.Add("/Transactions/Transaction");
                XmlJsonSettings.ArrayXPaths.Add("/Transactions/Transaction/EventMilestone/Document");

                if (Map == 1)
                {
                    // XMLFilters must be well-formed XML, or LoadXml throws.
                    XMLFilter.LoadXml(XMLFilters);
                    return GetMilestonesGrapMap(XMLFilter);

                }
                else if(Map == 2)
                {
                    // These BLL calls receive a newly constructed LoginInfo, not one obtained from
                    // credentials.
                    Objects.LoginInfo LogUser = new Objects.LoginInfo();
                    BLL.TransactionStatusBLL _transactionStatusBLL = new BLL.TransactionStatusBLL(LogUser);
                    if (idDocument.HasValue)
                    {
                        // documentType is compared with the enum member names using ordinal,
                        // case-sensitive Equals.
                        if (documentType.Equals(DocumentGeneralType.PurchaseOrder.ToString()))
                        {
                            return _transactionStatusBLL.GetTransactionMapOrderLevel(idDocument.Value,culture);
                        }

                        else if (documentType.Equals(DocumentGeneralType.TransportDocument.ToString()))
                        {
                            return _transactionStatusBLL.GetTransactionMapShipmentLevel(idDocument.Value,culture);
                        }
                    }
                    // Reached when no idDocument was given or documentType names neither a
                    // purchase order nor a transport document.
                    throw new Exception();
                        
                }
                else
                {
                    // In this branch XMLFilter is still an empty document, and NPP and Page are
                    // both 0.
                    return transactionStatus.getTransactions(XMLFilter, NPP, Page, Login, Password);
                }
            }
        }

        /// <summary>
        /// Builds the authentication parameter from the code and the PublicKeyEncrypt app setting,
        /// then hands it to LoginInfo.Authenticate.
        /// </summary>
        private Objects.LoginInfo Authenticate(string authenticationCode)
        {
            Brimelor.Shared.Params.AuthenticationBrimelorD authParam = 
                new Brimelor.Shared.Params.AuthenticationBrimelorD(authenticationCode, 
                    System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);

            return Objects.LoginInfo.Authenticate(authParam);
        }

        public object GetMilestonesGrapMap(XmlDocument XMLFilter)
        {
            EntidadBLL entidadbll = new EntidadBLL(new Objects.LoginInfo());
            TransactionStatusBLL milestonebll = new TransactionStatusBLL(new Objects.LoginInfo());
            List<int> lstIdCompanies = new List<int>();
            List<int> lstIdSuppliers = new List<int>();
            // The filter is re-read into the typed transaction classes, and only the first
            // Transactions element is used.
            Transaction3 transaction = Transaction3.LoadFromString(XMLFilter.InnerXml);
            TransactionsType transactionTrans = transaction.Transactions.First;
            // Each company entry may carry a company number, a supplier number, or both; blank
            // numbers are skipped.
            foreach (CompanyType2 TransacType in transactionTrans.Companies.First.Company2)
            {
                //Company
                string numberCompany = TransacType.CompanyNumber.First.Value; ;
                string numberSupplier = TransacType.SupplierNumber.First.Value;
                // Stays -1 when the company number is blank or does not resolve to exactly one
                // entity.
                int idCompany = -1;
                if (!string.IsNullOrEmpty(numberCompany))
                {
                    EntidadFinder finderC = new EntidadFinder();
                    finderC.NumeroEntidad = numberCompany;
                    finderC.Tipo = 'C';
                    IList<Objects.Entidad> entitiesC = entidadbll.SelectEntities(finderC);
                    // Exactly one matching company is required; zero or several matches are logged
                    // and that company is left out.
                    if (entitiesC.Count == 1)
                    {
                        idCompany = entitiesC[0].IdEntidad;
                        lstIdCompanies.Add(idCompany);                        
                    }
                    else
                    {
                        ErrorLog.Insert(new Exception("Company not found for map: " + numberCompany));
                    }

                }
                //Provider
                if (!string.IsNullOrEmpty(numberSupplier))
                {
                    EntidadFinder finderS = new EntidadFinder();
                    finderS.NumeroEntidad = numberSupplier;
                    finderS.IdEntidadP = idCompany;
                    // The supplier is resolved by the unique pair of supplier number and company
                    // number.
                    Entidad provider = entidadbll.SelectEntityByUniqueKey(numberSupplier, numberCompany);
                    if (provider != null)
                    {
                        lstIdSuppliers.Add(provider.IdEntidad);
                    }
                    else
                    {
                        ErrorLog.Insert(new Exception("Supplier not found for map: " + numberSupplier));
                    }
                }
            }
            // The date range comes from the first purchase order of the first transaction in the
            // filter.
            DateTime EndDate = transactionTrans.Transaction4.First.PurchaseOrder2.First.OrderDateEnd.First.Value.Value;
            DateTime StartDate = transactionTrans.Transaction4.First.PurchaseOrder2.First.OrderDateIni.First.Value.Value;
            // When no company or supplier resolved, an empty TransactionMap is returned and the
            // graph query is skipped.
            if (lstIdCompanies.Count == 0 && lstIdSuppliers.Count == 0)
            {
                return new TransactionMap();
            }
            return milestonebll.GetEventMilestoneGraph(lstIdCompanies, lstIdSuppliers, StartDate, EndDate);
        }
    }
}
