/*
 * Applies an incoming purchase-order XML message to an order that already exists for the sender's
 * company. UpdatePO finds the order by number and company and stops if a transport document exists
 * or any detail line has related documents. Otherwise UpdatePurchaseOrderHeader resolves each
 * header field to a catalog or master id, creating missing causes, cost centers, ledger accounts,
 * sub ledger accounts and users along the way. Only after that does UpdatePO delete the old detail
 * lines and add the new ones. Messages collect in the shared Log passed through every call, and
 * the Processes* helpers return -1 when a value cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Web;
using System.Xml.XPath;
using System.Xml;
using XmlV2Class.Purchase_Order;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using HtmlAgilityPack;
using System.Xml.Xsl;

namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder>
    {
        /// <summary>
        /// Looks up the incoterm in the catalog ('N/A' is read as 'No Aplica'). Logs an error when it does not exist.
        /// </summary>
        /// <param name="PurchaseOrder">Purchase order header section</param>
        /// <param name="xmlLog">Log</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Incoterm catalog id, or -1</returns>
        public Int32 ProcessesIncoTerm(PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // -1 is returned when the incoterm is not found, and the caller stores it unchanged as
            // the order's incoterm id.
            Int32 idIncoTerm = -1;
            SupplyTrack.Objects.CatalogoFinder findCatalogo = new CatalogoFinder();
            findCatalogo.IdDominio = (int)SupplyTrack.Objects.Dominios.Otros.IncoTerms;
            // The message carries the literal "N/A" where the catalog stores "No Aplica"; any
            // other value is matched as sent, so "FOB" is looked up as "FOB".
            findCatalogo.Name = PurchaseOrder.Incoterm2.First.Value == "N/A" ? "No Aplica" : PurchaseOrder.Incoterm2.First.Value;
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            IList<Objects.Catalogo> catalogos = catalogoBLL.Select(findCatalogo);
            // A missing incoterm is logged against the header node but does not stop processing
            // here; the entry written to the log is what later makes UpdatePurchaseOrderHeader
            // reject the update.
            if (catalogos.Count == 0)
            {
                AddWebServiceLog(PurchaseOrder.Node, xmlLog, IdLogWebService, Resources.LogMessages.InvalidIncoterm, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }
            else 
            {
                // When several catalog rows match, the first one returned wins.
                idIncoTerm = catalogos[0].IdCatalogo;
            }
            return idIncoTerm;
        }

        /// <summary>
        /// Finds the spot buy cause by its description. If it does not exist it inserts it.
        /// </summary>
        /// <param name="PurchaseOrder">Purchase order header section</param>
        /// <param name="xmlLog">Log</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Cause id</returns>
        public Int32 ProcessesSpotBuyCause(PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // Unlike the incoterm lookup, this method never logs: an unknown cause is created, so
            // it returns either an existing id or the id returned by the insert.
            Int32 idCause = -1;

            CauseFinder findCause = new CauseFinder();
            findCause.Description = PurchaseOrder.SpotBuyCause.First.Value;
            CauseBLL causeBLL = new CauseBLL(li);
            IList<SupplyTrack.Objects.Cause> causes = causeBLL.SelectByName(findCause);
            // No match by description means a new cause row is inserted using the same description
            // text that was searched for.
            if (causes.Count == 0)
            {
                SupplyTrack.Objects.Cause cause = new Cause();
                cause.Description = PurchaseOrder.SpotBuyCause.First.Value;
                idCause = causeBLL.Insert(cause);
            }
            else
            {
                idCause = causes[0].IdCause;
            }
            return idCause;
        }

        /// <summary>
        /// Validates the petitioner login and creates the user when needed.
        /// </summary>
        /// <param name="objPurchaseOrder">DB: Purchase Order</param>
        /// <param name="PurchaseOrder">Purchase order header section</param>
        /// <param name="xmlLog">Log</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Validation result</returns>
        public String ProcessesPetitioner(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // execute is set only when the login validation returned an empty string and an e-mail
            // is present; only then is a user created.
            bool execute = false;
            UserBLL userBLL = new UserBLL(li);
            String name = String.Empty;
            String validation = String.Empty;

            // An empty result from ValidLogin means validation passed; any other text is treated
            // as the validation message and is what the method returns unless a user is created.
            validation = WebServiceValidation.ValidLogin(PurchaseOrder.PetitionerCode.First.eMail.Value, PurchaseOrder.Company.First.CompanyNumber.Value);
            if (validation.Length == 0)
            {
                if (!String.IsNullOrEmpty(PurchaseOrder.PetitionerCode.First.eMail.Value)) { execute = true; }
            }
            else
            {
                // When validation fails and the order has a resolved company (not -1), the
                // validation text is stored as the order's petitioner.
                if (objPurchaseOrder.IdCompania != -1)
                    objPurchaseOrder.Solicitante = validation;
            }

            if (execute)
            {
                // The display name is first and last name joined by one space, e.g. "Ana" and
                // "Ruiz" give "Ana Ruiz".
                name = PurchaseOrder.PetitionerCode.First.FirstName.Value + " " + PurchaseOrder.PetitionerCode.First.LastName.Value;

                // The string returned by createUser replaces the validation result, so the caller
                // receives the user-creation outcome in this branch. The order's company id, two
                // true flags and an empty string are passed through as they are.
                validation = userBLL.createUser(PurchaseOrder.PetitionerCode.First.eMail.Value, name, objPurchaseOrder.IdCompania, true, true, "");
            }

            return validation;
        }

        /// <summary>
        /// Reads 'cost center number' field. If this value is not empty, it find record with specified number. If record does not exist it inserts it, unless the cost center web service is used.
        /// </summary>
        /// <param name="PurchaseOrder">Parte: purchase order header section</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Cost center id</returns>
        public Int32 ProcessesCostCenterNumber(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // Stays -1 when the message has no cost center number, and in that case nothing is
            // logged.
            Int32 idCostCenter = -1;

            if (PurchaseOrder.CostCenterNumber.Exists)
            {
                string number = PurchaseOrder.CostCenterNumber.First.Value;
                // ValidCostCenter returns -1 when the number is unknown for this company; any
                // other value is used as the id directly.
                idCostCenter = WebServiceValidation.ValidCostCenter(objPurchaseOrder.IdCompania, number);

                if (idCostCenter == -1)
                {
                    SettingsBLL settingsBLL = new SettingsBLL(li);

                    // With the UsingCostCenterWS setting off, an unknown cost center is created
                    // using its number as both description and number. With the setting on,
                    // nothing is created and the method logs the number and returns -1.
                    if (!settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult)
                    {
                        CostCenterBLL ccBLL = new CostCenterBLL(li);
                        CostCenter cc = new CostCenter();
                        cc.IdCompany = objPurchaseOrder.IdCompania;
                        cc.Description = number;
                        cc.CostCenterNumber = number;
                        idCostCenter = ccBLL.Insert(cc);
                    }
                    else
                    {
                        // The message names the rejected number, e.g. InvalidCostCenter + " : " +
                        // "CC-100".
                        string message = Resources.LogMessages.InvalidCostCenter + " : " + number;
                        AddWebServiceLog(PurchaseOrder.Node, xmlLog, IdLogWebService, message, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                    }
                }
            }
            return idCostCenter;
        }

        /// <summary>
        /// Reads 'ledger account number' field. If this value is not empty, it find record with specified number. If record does not exist it inserts it.
        /// </summary>
        /// <param name="PurchaseOrder">Parte: purchase order header section</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Ledger account id</returns>
        public Int32 ProcessesLedgerAccount(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // Stays -1 when the message has no ledger account number.
            Int32 idLedger = -1;

            if (PurchaseOrder.LedgerAccountNumber.Exists)
            {
                string number = PurchaseOrder.LedgerAccountNumber.First.Value;
                // A -1 from validation means no ledger account with this number exists for the
                // company.
                idLedger = WebServiceValidation.ValidLedgerAccount(objPurchaseOrder.IdCompania, number);

                if (idLedger == -1)
                {
                    LedgerAccount ledger = new LedgerAccount();
                    LedgerAccountBLL ledgerBLL = new LedgerAccountBLL(li);
                    ledger.IdCompany = objPurchaseOrder.IdCompania;
                    ledger.Number = number;
                    ledger.Active = true;
                    // Unknown ledger accounts are always inserted as active, with no check of the
                    // UsingCostCenterWS setting, so this method never logs.
                    idLedger = ledgerBLL.Insert(ledger);
                }
            }
            return idLedger;
        }

        /// <summary>
        /// Reads 'sub ledger account number' field. If this value is not empty, it find record with specified number. If record does not exist it inserts it.
        /// </summary>
        /// <param name="PurchaseOrder">Parte: purchase order header section</param>
        /// <param name="IdLogWebService">Log WS</param>
        /// <returns>Sub ledger account id</returns>
        public Int32 ProcessesSubLedgerAccount(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService)
        {
            // Stays -1 when the message has no sub ledger account number; in that case the cost
            // center and account link below is not checked either.
            Int32 idSubLedger = -1;

            if (PurchaseOrder.SubLedgerAccountNumber.Exists)
            {
                string number = PurchaseOrder.SubLedgerAccountNumber.First.Value;
                idSubLedger = WebServiceValidation.ValidSubLedgerAccount(objPurchaseOrder.IdCompania, number);

                if (idSubLedger == -1)
                {
                    SubLedgerAccount subLedger = new SubLedgerAccount();
                    SubLedgerAccountBLL subLedgerBLL = new SubLedgerAccountBLL(li);
                    subLedger.IdCompany = objPurchaseOrder.IdCompania;
                    subLedger.Number = number;
                    subLedger.Active = true;
                    // A newly inserted sub ledger id is written both to the local result and
                    // directly onto the order, so the check below can see it. When validation
                    // found an existing id, the order field keeps whatever value it held before
                    // this call.
                    objPurchaseOrder.IdSubLedgerAccount = idSubLedger = subLedgerBLL.Insert(subLedger);
                }

                // The link between cost center, ledger account and sub ledger account is only
                // considered when all three ids on the order are resolved, so the order's
                // IdCostCenter and IdLedgerAccount must already be set by the caller.
                if (objPurchaseOrder.IdLedgerAccount != -1 && objPurchaseOrder.IdSubLedgerAccount != -1 && objPurchaseOrder.IdCostCenter != -1)
                {
                    SettingsBLL settingsBLL = new SettingsBLL(li);

                    // The link row is created only when the cost center web service setting is
                    // off, the same setting that controls cost center creation.
                    if (!settingsBLL.SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult)
                    {
                        // A -1 result means this cost center, account and sub account combination
                        // is not yet registered, so it is inserted. The insert's return value is
                        // not used.
                        Int32 validation = WebServiceValidation.ValidCostCenterXAccountXSubAccount(objPurchaseOrder.IdLedgerAccount, objPurchaseOrder.IdSubLedgerAccount, objPurchaseOrder.IdCostCenter);
                        if (validation == -1)
                        {
                            CostCenterXAccountXSubAccountBLL ccXlaXsla = new CostCenterXAccountXSubAccountBLL(li);
                            CostCenterXAccountXSubAccount obj = new CostCenterXAccountXSubAccount();
                            obj.IdCostCenter = objPurchaseOrder.IdCostCenter;
                            obj.IdLedgerAccount = objPurchaseOrder.IdLedgerAccount;
                            obj.IdSubLedgerAccount = objPurchaseOrder.IdSubLedgerAccount;
                            ccXlaXsla.Insert(obj);
                        }
                    }
                }
            }

            return idSubLedger;
        }

        /// <summary>
        ///  Validates if purchase order exists for a company (company id, purchase order number)
        /// </summary>
        /// <param name="PurchaseOrder">Order Number</param>
        /// <param name="IdCompany">Company Id</param>
        /// <returns></returns>
        public Int32 ExistsPurchaseOrder(string PurchaseOrder, Int32 IdCompany)
        {
            // A DAL instance is created directly here instead of going through the base BLL.
            SupplyTrack.Objects.OrdenCompraFinder finder = new OrdenCompraFinder();
            SupplyTrack.DAL.OrdenCompraDAL DAL = new OrdenCompraDAL();
            finder.NumeroOrden = PurchaseOrder;
            finder.IdCompania = IdCompany;
            IList<Objects.OrdenCompra> list = DAL.SelectPurchaseOrderByCompany(finder);
            // When more than one order matches, the id of the first one returned is used; -1 means
            // no order with this number exists for the company.
            if (list.Count > 0)
            {
                return list[0].IdOrden;
            }
            else return -1;
        }
        /// <summary>
        /// Wraps a new, detached element named Name in a Log, so a step can collect its own
        /// messages apart from the caller's log and be checked afterwards for any LogText entries.
        /// </summary>
        public XmlV2Class.Purchase_Order.Log CreateLog(String Name)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlNode node = xmldoc.CreateElement(Name);
            XmlV2Class.Purchase_Order.Log log = new XmlV2Class.Purchase_Order.Log(node);
            return log;
        }
        /// <summary>
        /// Copies each non-empty LogText found anywhere under the source log into the output log,
        /// one new LogText entry per message.
        /// </summary>
        public void CopyLog(XmlV2Class.Purchase_Order.Log updatePOLog, XmlV2Class.Purchase_Order.Log xmlOutLog)
        {

            foreach (System.Xml.XmlNode noteLog in updatePOLog.Node.SelectNodes("descendant::LogText"))
            {
                if (noteLog.InnerText != String.Empty)
                {
                    // Each copied message gets a leading newline, so "Invalid unit" becomes
                    // "\nInvalid unit" in the output log.
                    xmlOutLog.LogText.Append().Value = "\n" + noteLog.InnerText;
                }
            }
        }
        /// <summary>
        /// Fills an order object with purchas order data
        /// </summary>
        /// <param name="PurchaseOrder">XML Object: PurchaseOrderHeader</param>
        /// <param name="objPurchaseOrder">DB: Purchase Order</param>
        /// <returns></returns>
        public bool UpdatePurchaseOrderHeader(PurchaseOrderHeader PurchaseOrder, OrdenCompra objPurchaseOrder, Log xmlLog, Int32 IdLogWebService, WSTransferParam objTransferParam)
        {
            // Returns true only when no header step logged a message and the order was written to
            // the database.
            bool haveError = false;
            // Every header step logs into this scratch log instead of xmlLog, so that the check
            // near the end can tell whether this header produced any message.
            XmlV2Class.Purchase_Order.Log updatePOLog = CreateLog("UpdatePO");
            // The company location set here is overwritten later by the customer location result,
            // so the later assignment is the one saved.
            objPurchaseOrder.IdUbicacionCompania = ProcessesCompanyLocation(objPurchaseOrder.IdCompania, PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.Incoterm = PurchaseOrder.Incoterm2.First.Value == "N/A" ? "No Aplica" : PurchaseOrder.Incoterm2.First.Value;
            objPurchaseOrder.IdIncoterm = ProcessesIncoTerm(PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.Login = ProcessesUser(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.IdProveedor = ProcessesSupplier(PurchaseOrder, updatePOLog, IdLogWebService, objTransferParam);
            objPurchaseOrder.IdUbicacionProveedor = ProcessesSupplierLocation(PurchaseOrder, updatePOLog, IdLogWebService);
            ProcessesDestination(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService, objTransferParam);
            objPurchaseOrder.IdUbicacion = ProcessesDestinationLocation(PurchaseOrder, updatePOLog, IdLogWebService);
            ProcessesCustomer(PurchaseOrder, updatePOLog, IdLogWebService, objTransferParam);
            objPurchaseOrder.IdUbicacionCompania = ProcessesCustumerLocation(PurchaseOrder, updatePOLog, IdLogWebService);
            // The date value is turned into a string and parsed again, which follows the current
            // culture. A value that cannot be parsed throws, and UpdatePO catches the exception
            // and logs it. An absent element leaves the date null.
            objPurchaseOrder.FechaInicial = (PurchaseOrder.InitialDate.Exists ? (DateTime?)DateTime.Parse(PurchaseOrder.InitialDate.First.Value + "") : (DateTime?)null);
            objPurchaseOrder.FechaFinal = (PurchaseOrder.EndDate.Exists ? (DateTime?)DateTime.Parse(PurchaseOrder.EndDate.First.Value + "") : (DateTime?)null);
            objPurchaseOrder.FechaCreacion = (PurchaseOrder.CreationDate.Exists ? (DateTime?)DateTime.Parse(PurchaseOrder.CreationDate.First.Value + "") : (DateTime?)null); ;
            ProcessesDeliveryDate(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.IdMoneda = ProcessesCurrency(PurchaseOrder, updatePOLog, IdLogWebService, objTransferParam);
            objPurchaseOrder.IdFormaPago = ProcessesPaymentTerm(PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.Observaciones = PurchaseOrder.Comments.First.Value;
            objPurchaseOrder.NoRequisicion = PurchaseOrder.RequisitionNumber.First.Value;
            objPurchaseOrder.Area = PurchaseOrder.Area.First.Value;
            objPurchaseOrder.FechaRevision = (PurchaseOrder.RevisionDate.Exists ? (DateTime?)DateTime.Parse(PurchaseOrder.RevisionDate.First.Value + "") : (DateTime?)null);
            objPurchaseOrder.FechaImpresion = (PurchaseOrder.PrintingDate.Exists ? (DateTime?)DateTime.Parse(PurchaseOrder.PrintingDate.First.Value + "") : (DateTime?)null);
            // Any exception while reading SpotBuy is swallowed, leaving SpotBuy with the value the
            // order object already held.
            try
            {
                objPurchaseOrder.SpotBuy = PurchaseOrder.SpotBuy.First.Value;
            }
            catch (Exception)
            { }
            // The spot buy cause is read and resolved (and created if unknown) only when SpotBuy
            // holds true.
            if (objPurchaseOrder.SpotBuy.GetValueOrDefault() && objPurchaseOrder.SpotBuy.HasValue)
            {
                objPurchaseOrder.SpotBuyCause = PurchaseOrder.SpotBuyCause.First.Value;
                objPurchaseOrder.IdCauseSpotBuy = ProcessesSpotBuyCause(PurchaseOrder, updatePOLog, IdLogWebService);
            }
            // Only the classification "M" marks the order as not a service; any other value,
            // including an empty one, sets Service to true.
            objPurchaseOrder.Service = PurchaseOrder.Classification.First.Value == "M" ? false : true;
            objPurchaseOrder.Activo = PurchaseOrder.Active.First.Value;
            // Authorized receives the petitioner validation or user-creation message rather than a
            // flag.
            objPurchaseOrder.Authorized = ProcessesPetitioner(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);
            // These three calls must stay in this order: ProcessesSubLedgerAccount reads
            // IdCostCenter and IdLedgerAccount from the order, so both are assigned before it
            // runs.
            objPurchaseOrder.IdCostCenter = ProcessesCostCenterNumber(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.IdLedgerAccount = ProcessesLedgerAccount(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);
            objPurchaseOrder.IdSubLedgerAccount = ProcessesSubLedgerAccount(objPurchaseOrder, PurchaseOrder, updatePOLog, IdLogWebService);

            // Any LogText in the scratch log rejects the update. Rows created by the lookups
            // above, such as causes, users, cost centers and accounts, were already inserted
            // before this point and remain in place.
            if (updatePOLog.LogText.Exists)
            {
                CopyLog(updatePOLog, xmlLog);
                haveError = true;
            }
            // A second BLL is built on the same li to perform the write.
            if (!haveError)
            {
                OrdenCompraBLL BLL = new OrdenCompraBLL(li);
                BLL.UpdatePurchaseOrder(objPurchaseOrder);
                // The success entry is registered only for a real web service log id; a value of 0
                // or below skips it.
                if (IdLogWebService > 0) WebServiceClass.RegisterLog(li, IdLogWebService, PurchaseOrder.Node, Resources.LogMessages.RegisterUpdate, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                return true;
            }
            return false;

        }

        /// <summary>
        /// Validates whether purchase order detail has relationships
        /// </summary>
        /// <param name="IdPurchaseOrder">IdPurchaseOrder</param>
        /// <returns></returns>
        public bool ValidateOrderDetails(Int32 IdPurchaseOrder)
        {
            // Loads all detail lines of the order so each can be checked for documents that depend
            // on it.
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(li);
            OrdenDetalleFinder findOrdenDetalle = new OrdenDetalleFinder();
            findOrdenDetalle.IdOrden = IdPurchaseOrder;
            IList<OrdenDetalle> lstOrdenDetalle = ordenDetalleBLL.SelectIdByNumber(findOrdenDetalle);

            // One parameter object is reused for every line. Invoice-by-order and release links
            // are checked and transactions are excluded; only IdOrderDetail changes inside the
            // loop.
            RelationshipParam param = new RelationshipParam();
            param.ST_FacturaXOrdenCompra = true;
            param.ST_Release = true;
            param.ST_Transaction = false;

            OrdenCompraDAL dal = new OrdenCompraDAL();
            bool relationship = false;
            foreach (OrdenDetalle objOrdenDetalle in lstOrdenDetalle)
            {
                param.IdOrderDetail = objOrdenDetalle.IdPartesXOrdenCompra;
                relationship = dal.CheckRelationshipsOrderDetails(param);
                // Stops at the first line with a relationship; with no detail lines the result is
                // false.
                if (relationship) return relationship;
            }
            return relationship;
        }

        /// <summary>
        /// Validates whether purchase order's release details have relationships
        /// </summary>
        /// <param name="IdPurchaseOrder"></param>
        /// <returns></returns>
        public bool ValidateReleaseDetails(Int32 IdPurchaseOrder)
        {
            // Collects the releases of the order through its document references.
            DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
            IList<SupplyTrack.Objects.ReleaseDetail> releas = documentReferenceBLL.GetReleases(IdPurchaseOrder);
            // Only release detail links are checked here; invoice-by-order, document reference and
            // transaction checks are switched off.
            RelationshipParam param = new RelationshipParam();
            param.ST_FacturaXOrdenCompra = false;
            param.ST_ReleaseDetail = true;
            param.ST_DocumentReference = false;
            param.ST_Transaction = false;

            OrdenCompraDAL dal = new OrdenCompraDAL();
            bool relationship = false;
            // Returns true at the first release detail with a relationship and false when the
            // order has none.
            foreach (SupplyTrack.Objects.ReleaseDetail objRelease in releas)
            {
                param.IdReleaseDetail = objRelease.IdReleaseDetail;
                relationship = dal.CheckRelationshipsReleaseDetails(param);
                if (relationship) return relationship;
            }
            return relationship;
        }

        /// <summary>
        /// Validates whether purchase order's invoices have relationships
        /// </summary>
        /// <param name="IdPurchaseOrder"></param>
        /// <returns></returns>
        public bool ValidateInvoiceDetails(Int32 IdPurchaseOrder)
        {
            // Loads the invoice detail lines tied to this purchase order.
            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
            IList<FacturaDetalle> idInvoiceDetails = facturaDetalleDAL.SelectInvoiceDetailxPurchaseOrder(IdPurchaseOrder);

            // Invoice-by-order and transaction checks are turned off; each iteration sets only
            // IdInvoiceDetail.
            RelationshipParam param = new RelationshipParam();
            param.ST_FacturaXOrdenCompra = false;
            param.ST_Transaction = false;

            OrdenCompraDAL dal = new OrdenCompraDAL();
            bool relationship = false;
            foreach (FacturaDetalle invoiceDetail in idInvoiceDetails)
            {
                param.IdInvoiceDetail = invoiceDetail.IdDetalleFactura;
                relationship = dal.CheckRelationshipsInvoiceDetails(param);
                if (relationship) return relationship;
            }
            return relationship;
        }

        /// <summary>
        /// Validates whether the purchase order details have relationships
        /// </summary>
        /// <param name="IdPurchaseOrder"></param>
        /// <returns></returns>
        public bool ChekRelationships(Int32 IdPurchaseOrder)
        {
            // The result depends only on the order detail check; release and invoice details are
            // not consulted here.
            bool executeUpdate = false;
            executeUpdate = ValidateOrderDetails(IdPurchaseOrder);
            return executeUpdate;
        }

        /// <summary>
        /// Deletes all the order details 
        /// </summary>
        /// <param name="IdPurchaseOrder"></param>
        /// <returns></returns>
        public bool DeleteDetails(Int32 IdPurchaseOrder)
        {
            // UpdatePO adds the new detail lines only when this returns true.
            OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
            return ordenDetalleDAL.DeleteAllOrderDetailsByPurchaseOrder(IdPurchaseOrder);
        }


        /// <summary>
        /// Updates purchase order
        /// </summary>
        /// <param name="PurchaseOrder">Purchase order header section</param>
        /// <param name="xmlLog">Log</param>
        /// <param name="objTransferParam">Object Transfer Param</param>
        /// <returns></returns>
        public bool UpdatePO(PurchaseOrderHeader PurchaseOrder, Log xmlLog, Int32 IdLogWebService, WSTransferParam objTransferParam)
        {
            // executeUpdate becomes true as soon as the order exists for the company and is not
            // cleared later. The return value therefore says the order existed, not that the
            // update succeeded.
            bool executeUpdate = false;
            string localMessageLog = string.Empty;
            bool proccesedOk = false;
            try
            {

                OrdenCompra objPurchaseOrder = new OrdenCompra();
                objPurchaseOrder.NumeroOrden = PurchaseOrder.OrderNumber.Value;
                // The company id must be resolved first, because order numbers are looked up per
                // company.
                objPurchaseOrder.IdCompania = ProcessesCompany(PurchaseOrder, xmlLog, IdLogWebService, objTransferParam);
                // IdOrdenCompra is -1 when the order is unknown; in that case nothing else runs
                // and false is returned.
                objPurchaseOrder.IdOrdenCompra = ExistsPurchaseOrder(objPurchaseOrder.NumeroOrden, objPurchaseOrder.IdCompania);
                if (objPurchaseOrder.IdOrdenCompra > 0)
                {
                    executeUpdate = true;
                    objPurchaseOrder.IdOrden = objPurchaseOrder.IdOrdenCompra;
                    // When a transport document already exists, the whole update is skipped, and
                    // this method itself writes no log entry for it.
                    if (!ValidateExistsTransportDocument(PurchaseOrder, xmlLog, IdLogWebService))
                    {
                        // Existing detail lines with related documents block the update and log
                        // Error_ThereAreDocumentsRelated.
                        if (!ChekRelationships(objPurchaseOrder.IdOrdenCompra))
                        {
                            proccesedOk = true;
                        }
                        else
                        {
                            AddWebServiceLog(PurchaseOrder.Node, xmlLog, IdLogWebService, Resources.LogMessages.Error_ThereAreDocumentsRelated, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                        }
                        if (proccesedOk)
                        {
                            if (UpdatePurchaseOrderHeader(PurchaseOrder, objPurchaseOrder, xmlLog, IdLogWebService, objTransferParam))
                            {
                                // Old detail lines are deleted only after the header was saved,
                                // and new ones are added only if the delete reports success.
                                if (DeleteDetails(objPurchaseOrder.IdOrdenCompra))
                                {
                                    AddOrderDetails(objPurchaseOrder, PurchaseOrder, xmlLog, IdLogWebService, objTransferParam);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including bad dates in the header, is logged
                // with its message and raises the transfer error flag; executeUpdate keeps the
                // value it had before the exception.
                AddWebServiceLog(PurchaseOrder.Node, xmlLog, IdLogWebService, ex.Message, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                objTransferParam.ErrorFlagTrue();
            }
            // Example: an order number found for the company but blocked by related documents
            // still returns true, with the error recorded in xmlLog.
            return executeUpdate;
        }

        /// <summary>
        /// Validates purchase order data
        /// </summary>
        /// <param name="PurchaseOrder">PurchaseOrder</param>
        /// <param name="Item">Order Detail</param>
        /// <returns></returns>
        public bool ValidateOrderData(PurchaseOrderHeader PurchaseOrder, Purchase_Order_Item Item, Log xmlLog, Int32 IdLogWebService)
        {
            // All four checks run even after one fails, so every mismatch between header and item
            // is logged separately; any failure returns false.
            bool executeInsert = true;
            string localMessageLog = string.Empty;
            // Validate Company
            if (PurchaseOrder.Company.First.CompanyNumber.Value != Item.CompanyNumber.First.Value)
            {
                executeInsert = false;
                // Placeholders in the resource text are replaced one by one with the order number,
                // the header company, the item number and the item's company.
                localMessageLog = Resources.LogMessages.Error_CompaniesDontMatch.Replace("#ORDERNUMBER#", PurchaseOrder.OrderNumber.Value);
                localMessageLog = localMessageLog.Replace("#COMPANYHEADER#", PurchaseOrder.Company.First.CompanyNumber.Value);
                localMessageLog = localMessageLog.Replace("#ITEM#", Item.Item.Value.ToString());
                localMessageLog = localMessageLog.Replace("#COMPANYDETAIL#", Item.CompanyNumber.First.Value);
                AddWebServiceLog(Item.Node, xmlLog, IdLogWebService, localMessageLog, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }

            // Valid Supplier
            if (PurchaseOrder.SupplierLocation.First.Company.First.CompanyNumber.Value != Item.SupplierNumber.First.Value)
            {
                // The item's supplier number must equal the company number of the header's
                // supplier location.
                executeInsert = false;
                localMessageLog = Resources.LogMessages.Error_SuppliersDontMatch.Replace("#ORDERNUMBER#", PurchaseOrder.OrderNumber.Value);
                localMessageLog = localMessageLog.Replace("#SUPPLIERHEADER#", PurchaseOrder.SupplierLocation.First.Company.First.CompanyNumber.Value);
                localMessageLog = localMessageLog.Replace("#ITEM#", Item.Item.Value.ToString());
                localMessageLog = localMessageLog.Replace("#SUPPLIERDETAIL#", Item.SupplierNumber.First.Value);
                AddWebServiceLog(Item.Node, xmlLog, IdLogWebService, localMessageLog, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }

            // Valid OrderNumber
            if (PurchaseOrder.OrderNumber.Value != Item.OrderNumber.First.Value)
            {
                // Order numbers are compared as exact strings, so "PO1" and "po1" do not match.
                executeInsert = false;
                localMessageLog = Resources.LogMessages.Error_OrderNumberDontMatch.Replace("#ORDERNUMBERHEADER#", PurchaseOrder.OrderNumber.Value);
                localMessageLog = localMessageLog.Replace("#ITEM#", Item.Item.Value.ToString());
                localMessageLog = localMessageLog.Replace("#ORDERNUMBERDETAIL#", Item.OrderNumber.First.Value);
                AddWebServiceLog(Item.Node, xmlLog, IdLogWebService, localMessageLog, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }

            // Valid Active
            if (!PurchaseOrder.Active.First.Value)
            {
                // An inactive order fails the check for every item, so each item logs its own
                // message.
                executeInsert = false;
                localMessageLog = Resources.LogMessages.Error_PurchaseOrderNotActive.Replace("#ITEM#", Item.Item.Value.ToString());
                localMessageLog = localMessageLog.Replace("#ORDERNUMBER#", PurchaseOrder.OrderNumber.Value);
                AddWebServiceLog(Item.Node, xmlLog, IdLogWebService, localMessageLog, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }

            return executeInsert;
        }

        /// <summary>
        /// Loads the part model of an order detail and its part by supplier data
        /// </summary>
        /// <param name="objPurchaseOrder">PurchaseOrder Object</param>
        /// <param name="PurchaseOrder">Purchase Order</param>
        /// <param name="MaterialItem">Order Detail</param>
        /// <param name="objTransferParam">Object Transfer Param</param>
        /// <returns>Part id</returns>
        public int ProcessesPart(OrdenCompra objPurchaseOrder, PurchaseOrderHeader PurchaseOrder, Purchase_Order_Item MaterialItem, Log xmlLog, Int32 IdLogWebService, WSTransferParam objTransferParam)
        {
            // Remains -1 when the part model could not be loaded or returned -1.
            int idParte = -1;
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
            // The part model node is processed by the part model BLL using the item's company
            // number; the result carries the part id and an XML log of its own.
            ResultObjects localResultObject = parteModeloBLL.LoadNodoXML(MaterialItem.PartModel2.First.Node, li, IdLogWebService, MaterialItem.CompanyNumber.First.Value, objTransferParam);
            if (localResultObject != null && localResultObject.IdObject != -1)
            {
                idParte = localResultObject.IdObject;
                if (MaterialItem.PartBySupplier2.Exists)
                {
                    PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(li);

                    // Part-by-supplier data is handled only for a loaded part, and only when the
                    // item includes it. The first character of the part model type is passed, so
                    // an empty type string would throw here.
                    ProcessesPartBySupplier(MaterialItem.PartBySupplier2.First, xmlLog, IdLogWebService, MaterialItem.PartModel2.First.Type2.First.Value[0]);
                }
            }
            // Messages from the part model load are copied into the order log whether or not the
            // part was found.
            XmlDocument xmldocLog = localResultObject.XMLDoc;
            if (xmldocLog.SelectNodes("descendant::Log") != null)
            {
                // Each non-empty LogText becomes its own entry on the order's header node.
                foreach (XmlNode noteLog in xmldocLog.SelectNodes("descendant::LogText"))
                {
                    if (noteLog.InnerText != String.Empty)
                    {
                        AddWebServiceLog(PurchaseOrder.Node, xmlLog, IdLogWebService, noteLog.InnerText, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                    }
                }
            }
            return idParte;
        }

        /// <summary>
        /// Processes the part by supplier data of an order detail
        /// </summary>
        /// <param name="objPurchaseOrder">PurchaseOrder Object</param>
        /// <param name="PurchaseOrder">Purchase Order</param>
        /// <param name="MaterialItem">Order Detail</param>
        /// <returns>Always -1</returns>
        public int ProcessesPartModel(OrdenCompra objPurchaseOrder, OrdenDetalle objOrderDetail, PurchaseOrderHeader PurchaseOrder, Purchase_Order_Item MaterialItem, Log xmlLog, Int32 IdLogWebService)
        {
            // Always returns -1; the method's only effect is processing the item's
            // part-by-supplier data when present.
            int idParte = -1;
            if (MaterialItem.PartBySupplier2.Exists)
            {
                ProcessesPartBySupplier(MaterialItem.PartBySupplier2.First, xmlLog, IdLogWebService, MaterialItem.PartModel2.First.Type2.First.Value[0]);
            }
            return idParte;
        }


        /// <summary>
        /// Finds the PUM measure unit of an order detail, inserting its catalog entry when missing
        /// </summary>
        /// <param name="objPurchaseOrder">PurchaseOrder Object</param>
        /// <param name="PurchaseOrder">Purchase Order</param>
        /// <param name="MaterialItem">Order Detail</param>
        /// <returns>PUM id</returns>
        public int ProcessesPUM(OrdenCompra objPurchaseOrder, OrdenDetalle objOrderDetail, PurchaseOrderHeader PurchaseOrder, Purchase_Order_Item MaterialItem, Log xmlLog, Int32 IdLogWebService)
        {
            // Stays -1 when no measure unit with the PUM name exists.
            int idPum = -1;
            String quantity = MaterialItem.PUMQuantity.First.Value.ToString();

            CatalogoBLL catalogoBLL = new CatalogoBLL(li);

            Catalogo cat = new Catalogo();
            cat.IdDominio = (Int32)Dominios.SupplyTrackDomains.Um;
            cat.Name = MaterialItem.PUM.First.Name.Value;

            // Catalog entries are searched by the unit of measure domain and the PUM name.
            IList<Catalogo> catalogoList = catalogoBLL.SelectCatalogoAll(cat);

            // A missing catalog entry is created with culture "en-US". The ISO code goes into
            // StringVar3 only when present, and the PUM type always goes into StringVar4.
            if (catalogoList.Count <= 0)
            {
                // Insert
                cat = new Catalogo();
                cat.IdDominio = (Int32)Dominios.SupplyTrackDomains.Um;
                cat.Culture = "en-US";
                cat.Name = MaterialItem.PUM.First.Name.Value;
                if (MaterialItem.PUM.First.ISOCode.Exists()) cat.StringVar3 = MaterialItem.PUM.First.ISOCode.Value;
                cat.StringVar4 = MaterialItem.PUM.First.Type2.Value;
                catalogoBLL.InsertCatalogo(cat);
            }

            // The returned id comes only from this measure unit lookup by name; the catalog step
            // above just makes sure an entry with that name exists.
            CatMeasureUnitBLL measureUnitBLL = new CatMeasureUnitBLL(li);
            String pum = MaterialItem.PUM.First.Name.Value;
            CatalogFinder find = new CatalogFinder();
            find.Name = pum;
            IList<CatMeasureUnit> measureUnitlist = measureUnitBLL.Select(find);
            // No measure unit by that name is logged against the item node as an invalid PUM unit,
            // and -1 is returned.
            if (measureUnitlist.Count == 0)
            {
                string message = Resources.LogMessages.InvalidUnit + " " + Resources.SupplyTrack.PUM + " : " + pum;
                AddWebServiceLog(MaterialItem.Node, xmlLog, IdLogWebService, message, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }
            else
            {
                // When several measure units share the name, the first one's catalog id is used.
                idPum = (Int32)measureUnitlist[0].IdCatalog;
            }
            return idPum;
        }
    }
}
