namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL : GenericBLL<Objects.OrdenCompra, DAL.OrdenCompraDAL, int, Objects.OrdenFinder>
    {
        /// <summary>
        /// Returns a ResultObjects whose XMLDoc is the caller's own XmlDocument, reloaded with the
        /// processed XML that includes the log texts appended for each header. Its Band is raised
        /// by the notification or release steps below. An exception while handling one header is
        /// wrapped, logged and rethrown. That ends the loop, so later headers are not processed and
        /// the log cleanup and FinishExecution call after the loop do not run.
        /// </summary>
        public Objects.ResultObjects LoadXML(System.Xml.XmlDocument XMLDoc, int idLogWebService, Objects.WSTransferParam objWSTransferParam, Objects.LoginInfo objLoginInfo)
        {
            // Database id of the header most recently inserted or updated; it stays -1 until then
            // and is read by the notification and license steps. It is declared outside the header
            // loop, so it is not reset between headers.
            int intIDOC = -1;
            Objects.Catalogo objCatalog = new Objects.Catalogo();
            Objects.Catalogo objCatalogUserUpdated;
            Objects.Catalogo objCatalogUserxCompany;
            // One detail object is created here and refilled by the material or service lines
            // below before being passed to InsertOrderDetail or an update method.
            Objects.OrdenDetalle objOrderDetail = new Objects.OrdenDetalle();
            Objects.CatalogoFinder objCatalogoObjFinder = new Objects.CatalogoFinder();
            Objects.CatalogFinder objCatFinder = new Objects.CatalogFinder();
            Objects.OrdenDetalleFinder objOrderDetailFinder = new Objects.OrdenDetalleFinder();
            Objects.FacturaDetalleFinder objFacturaDetfinder;
            // Returned to the caller. Band becomes true when the notification call succeeds while
            // the base class holds a message, or when CreateRelease returns -1. XMLDoc is assigned
            // just before returning.
            Objects.ResultObjects objResponse = new Objects.ResultObjects();

            System.Collections.Generic.IList<Objects.Catalogo> lstCatalogos = new System.Collections.Generic.List<Objects.Catalogo>() { };
            System.Collections.Generic.IList<Objects.Cause> objLstCauses = new System.Collections.Generic.List<Objects.Cause>() { };
            System.Collections.Generic.IList<Objects.OrdenDetalle> objListaDetalle;
            System.Collections.Generic.IList<Objects.FacturaDetalle> objListaDetalleFac;
            // A separate instance of this same class, built with the caller's login, performs the
            // header insert, update and select and the spot-buy check for the whole run.
            BLL.OrdenCompraBLL objOrderBLL = new BLL.OrdenCompraBLL(objLoginInfo);
            // Currency catalog access used to match the order currency by its ISO code.
            BLL.CatCurrencyBLL objCurrencyBLL = new BLL.CatCurrencyBLL(objLoginInfo);
            BLL.CatalogoBLL objCatalogoBLL = new BLL.CatalogoBLL(objLoginInfo);
            BLL.CauseBLL objCauseBLL = new BLL.CauseBLL(objLoginInfo);
            BLL.CostCenterXAccountXSubAccountBLL objcostCenterXaccountXsubAccountBLL = new BLL.CostCenterXAccountXSubAccountBLL(objLoginInfo);
            BLL.CostCenterBLL objcostCenterBLL = new BLL.CostCenterBLL(objLoginInfo);
            BLL.OrdenDetalleBLL objOrdenDetalleBLL = new BLL.OrdenDetalleBLL(objLoginInfo);
            BLL.FacturaDetalleBLL objfacturaDetalleBLL = new BLL.FacturaDetalleBLL(objLoginInfo);
            BLL.EntidadBLL objEntidadBLL = new BLL.EntidadBLL(objLoginInfo);
            BLL.UbicacionBLL objUbicacionBLL = new BLL.UbicacionBLL(objLoginInfo);
            BLL.CompaniaBLL objCompanyBLL = new BLL.CompaniaBLL(objLoginInfo);
            BLL.CatalogoBLL objCatalogoBLL2 = new BLL.CatalogoBLL(objLoginInfo);
            BLL.ServiceQuoteBLL objservicequoteBLL = new BLL.ServiceQuoteBLL(objLoginInfo);
            BLL.CauseBLL objCauseBLL1 = new BLL.CauseBLL(objLoginInfo);
            BLL.UserBLL objUserBLL = new BLL.UserBLL(objLoginInfo);
            BLL.CatPaymentPeriodBLL objcatPaymentPeriodBLL = new BLL.CatPaymentPeriodBLL(objLoginInfo);
            BLL.AppSettingsBLL objAppSettingsBLL = new BLL.AppSettingsBLL(objLoginInfo);
            // Data-access object used directly for the payment-term lookups by name.
            DAL.CatalogoDAL objCatalogoDAL = new DAL.CatalogoDAL();
            // Raised when a company, supplier, customer or destination entity fails validation or
            // creation. The header steps check it together with IsBanderaOrden and
            // blnLocationFound and are skipped once any of them is true.
            bool IsBandera = false;
            int intLinea = -1, intOrden = -1;
            // Raised by order-level and line-level failures, for example an empty order number, a
            // missing buyer, an unknown incoterm, an invalid line or a part-import error. Unlike
            // the other two flags, it is also checked by the material line loop and by the
            // notification step.
            bool IsBanderaOrden = false;
            string strCustomerEmail = string.Empty;
            Objects.FacturaDetalle ObjFacturaDetalle;
            // True means the record being built is new and will be inserted; false means an
            // existing order or detail line was found and will be updated. It is set back to true
            // at the start of each header and again at the start of each detail line.
            bool blnResult = true;
            string strValue;
            char cTipo;
            int intIdEntidad = -1;
            // Despite its name, true means a location lookup or creation failed. It blocks the
            // remaining header steps, the header save and the detail lines.
            bool blnLocationFound = false;
            int intIDCompania = -1;
            // Result of looking up the header company number at the start of each header. -1 means
            // the company did not exist and was created from the XML; user creation below then
            // passes intLocationUpdatedBy as the owning entity. Otherwise it passes this id.
            int intCompania = -1;
            // Set only when the header company is created from the XML, to the id of that new
            // entity.
            int intLocationUpdatedBy = -1;
            Objects.ResultObjects objResponseEntity = new Objects.ResultObjects();
            // Header company number. Later steps compare other company numbers with it to decide
            // how to scope their lookups, and entities created for the supplier and destination
            // are created under it.
            string strXMLCompanyNumber = string.Empty;
            bool blcolor = false;
            // Supplier id of the current material line. It is saved before intIdEntidad is reused
            // for the order id, so the part-by-supplier check can still use it.
            int intIdEntidadP = -1;
            // Company default e-mail from settings, empty when absent. In the authorizer and
            // requestor steps, an empty XML e-mail is an error only when this is empty too.
            string strEmailDefault = string.Empty;
            Objects.Settings ObjSettings = new Objects.Settings();
            BLL.SettingsBLL ObjSettingsBLL = new SettingsBLL(objLoginInfo);

            // Settings of the logged-in company; a null result or an empty DefaultEmail leaves
            // strEmailDefault empty.
            ObjSettings = ObjSettingsBLL.SelectCompany(objLoginInfo.IdCompany);
            if (ObjSettings != null && !string.IsNullOrEmpty(ObjSettings.DefaultEmail))
                strEmailDefault = ObjSettings.DefaultEmail;

            //Creación del XML con el formato definido por Talmero
            XmlV2Class.Purchase_Order.Purchase_Order2 xmlOrder = XmlV2Class.Purchase_Order.Purchase_Order2.LoadFromString(XMLDoc.OuterXml);
            // Only the first PurchaseOrders element is read.
            XmlV2Class.Purchase_Order.PurchaseOrdersType xmlOrders = xmlOrder.PurchaseOrders.First;

            XmlV2Class.Purchase_Order.Log xmlLog;
            // All headers in the run share one Log element: an existing one is reused, otherwise
            // one is appended. If no text is written to it, it is removed after the loop.
            if (xmlOrders.Log2.Exists)
            {
                // Reusing the existing element means the texts appended here follow whatever
                // entries the incoming document already carried.
                xmlLog = xmlOrders.Log2.First;
            }
            else
            {
                //agrega log
                xmlLog = xmlOrders.Log2.Append();
            }

            // Each PurchaseOrder header builds its own order object, but the failure flags and
            // several lookup variables are declared before the loop and carry their values from
            // one iteration to the next.
            foreach (XmlV2Class.Purchase_Order.PurchaseOrderHeader xmlPurchaseOrden in xmlOrders.PurchaseOrder)
            {

                // The try covers one header; the catch at its end wraps any exception with the
                // order number and rethrows it.
                try
                {
                    // UpdatePO gets the first chance at the header. The full import below runs
                    // only when UpdatePO returns false and ErrorFlag is not set. Because ErrorFlag
                    // belongs to the caller's transfer parameter, a flag raised by UpdatePO or by
                    // an earlier header also skips this one. The result section after this block
                    // still runs in either case.
                    if (!UpdatePO(xmlPurchaseOrden, xmlLog, idLogWebService, objWSTransferParam) && !objWSTransferParam.ErrorFlag)
                    {
                        // Header object filled step by step below; it is saved only if no failure
                        // flag is raised.
                        Objects.OrdenCompra objOrderProcess = new Objects.OrdenCompra();
                        // blExistsOrder later tells the event step whether an insert happened;
                        // blnResult starts each header on the insert path.
                        bool blExistsOrder = false; blnResult = true;
                        #region ---COMPANY---
                        // strIDCompany is reused below for the supplier, customer and destination
                        // company numbers, and in the service-line loop for the order number.
                        string strIDCompany = xmlPurchaseOrden.Company.First.CompanyNumber.Value;
                        strXMLCompanyNumber = strIDCompany;
                        // ValidateCompany returns the entity id, or -1 when the number is unknown.
                        // The second argument is null when the number checked is the header
                        // company itself, and the header company number otherwise; later steps
                        // repeat this pattern.
                        intCompania = objEntidadBLL.ValidateCompany(strIDCompany, null);
                        if (intCompania == -1)
                        {
                            strValue = xmlPurchaseOrden.Company.First.Type2.First.Value;
                            // Definedtype turns the XML type text into a one-character code. An
                            // unknown header company is created only when that code is 'C'; any
                            // other code stops the import with CompanyInvalid.
                            cTipo = objEntidadBLL.Definedtype(strValue);
                            if ((cTipo != 'C'))
                            {
                                xmlLog.LogText.Append().Value = Resources.LogMessages.CompanyInvalid;
                                // Every RegisterLog call in this method is guarded by a positive
                                // idLogWebService; each receives the header node and the document
                                // number extracted from it.
                                if (idLogWebService > 0)
                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.CompanyInvalid, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                IsBandera = true;
                                objWSTransferParam.ErrorFlag = true;
                            }
                            else
                            {
                                // LoadXMLNodo creates the entity from the Company node, here with
                                // an empty owner company number. Its response carries IdObject,
                                // which is -1 on failure, and an XMLDoc holding the entity
                                // import's own log.
                                objResponseEntity = objEntidadBLL.LoadXMLNodo(xmlPurchaseOrden.Company.First.Node, objLoginInfo, idLogWebService, string.Empty, objWSTransferParam);
                                if ((objResponseEntity != null && objResponseEntity.IdObject != -1))
                                {
                                    // The new entity id becomes both the order company and
                                    // intLocationUpdatedBy, which later user-creation calls use
                                    // while intCompania stays -1.
                                    objOrderProcess.IdCompania = objResponseEntity.IdObject;
                                    intLocationUpdatedBy = objResponseEntity.IdObject;
                                    // When the company node has a Location2 child, that location
                                    // is loaded too and objResponseEntity is replaced by the
                                    // location response.
                                    if (xmlPurchaseOrden.Company.First.Location2.Exists)
                                        objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.Company.First.Location2.First.Node, xmlPurchaseOrden.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                    // If no Location2 was loaded, objResponseEntity still holds
                                    // the successful entity response. So only a failed location
                                    // load raises blnLocationFound here.
                                    if ((objResponseEntity == null || objResponseEntity.IdObject == -1))
                                        blnLocationFound = true;
                                }
                                else
                                {
                                    IsBandera = true;
                                    objWSTransferParam.ErrorFlag = true;
                                    // On failure, the first LogText under Entities/Company/Log of
                                    // the entity response is copied into this order's log with a
                                    // 'Company: ' prefix. This relies on the response XML having
                                    // that shape.
                                    System.Xml.XmlNodeList res = objResponseEntity.XMLDoc.GetElementsByTagName("Entities");
                                    System.Xml.XmlNodeList entitiesXmls = ((System.Xml.XmlElement)(res[0])).GetElementsByTagName("Company");
                                    System.Xml.XmlNodeList xmlCompanies = ((System.Xml.XmlElement)(entitiesXmls[0])).GetElementsByTagName("Log");
                                    System.Xml.XmlNodeList xmlentities = ((System.Xml.XmlElement)(xmlCompanies[0])).GetElementsByTagName("LogText");
                                    strValue = "Company: " + xmlentities[0].InnerText;
                                    xmlLog.LogText.Append().Value = strValue;
                                    if (idLogWebService > 0)
                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, strValue, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                }
                            }
                        }
                        else
                        {
                            // Known company: its id is used directly, and only a null location
                            // response counts as a failure; an IdObject of -1 from the location
                            // load does not raise the flag on this path.
                            objOrderProcess.IdCompania = intCompania;
                            if (xmlPurchaseOrden.Company.First.Location2.Exists)
                                objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.Company.First.Location2.First.Node, xmlPurchaseOrden.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                            if ((objResponseEntity == null))
                                blnLocationFound = true;
                        }
                        #endregion
                        // This gate, repeated before each later header step, stops the chain at
                        // the first failure, so no further records are created for a rejected
                        // header.
                        if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                        {
                            #region ---SUPPLIER---
                            // The supplier's location number is read now but is resolved only
                            // after the supplier entity id is known.
                            string strIdLocation = xmlPurchaseOrden.SupplierLocation.First.Location2.First.LocationNumber.Value;
                            strIDCompany = xmlPurchaseOrden.SupplierLocation.First.Company.First.CompanyNumber.Value;
                            // ValidSupplier looks up the supplier company number within the header
                            // company and returns -1 when it is not registered.
                            intIDCompania = SupplyTrack.Objects.WebServiceValidation.ValidSupplier(strIDCompany, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                            if (intIDCompania == -1)
                            {
                                strValue = xmlPurchaseOrden.SupplierLocation.First.Company.First.Type2.First.Value;
                                cTipo = objEntidadBLL.Definedtype(strValue);
                                // An unknown supplier is created only for type codes '2' or 'P';
                                // other codes log SupplierInvalid and stop the header.
                                if (cTipo == '2' || cTipo == 'P')
                                {
                                    // Unlike the header company, the supplier entity is created
                                    // under the header company number.
                                    objResponseEntity = objEntidadBLL.LoadXMLNodo(xmlPurchaseOrden.SupplierLocation.First.Company.First.Node, objLoginInfo, idLogWebService, strXMLCompanyNumber, objWSTransferParam);
                                    if ((objResponseEntity != null && objResponseEntity.IdObject != -1))
                                    {
                                        objOrderProcess.IdProveedor = objResponseEntity.IdObject;
                                        // intIDCompania now holds the new supplier id, which the
                                        // location lookup after this block uses.
                                        intIDCompania = objResponseEntity.IdObject;

                                        if (xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.Exists)
                                            objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.SupplierLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                        // Only a null location response counts as a failure here.
                                        if ((objResponseEntity == null))
                                            blnLocationFound = true;
                                    }
                                    else
                                    {
                                        IsBandera = true;
                                        objWSTransferParam.ErrorFlag = true;
                                        // Same extraction of the entity log text as for the header
                                        // company, with a 'Supplier Company ' prefix.
                                        System.Xml.XmlNodeList res = objResponseEntity.XMLDoc.GetElementsByTagName("Entities");
                                        System.Xml.XmlNodeList entitiesXmls = ((System.Xml.XmlElement)(res[0])).GetElementsByTagName("Company");
                                        System.Xml.XmlNodeList xmlCompanies = ((System.Xml.XmlElement)(entitiesXmls[0])).GetElementsByTagName("Log");
                                        System.Xml.XmlNodeList xmlentities = ((System.Xml.XmlElement)(xmlCompanies[0])).GetElementsByTagName("LogText");
                                        strValue = "Supplier Company " + xmlentities[0].InnerText;
                                        xmlLog.LogText.Append().Value = strValue;
                                        if (idLogWebService > 0)
                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, strValue, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                    }
                                }
                                else
                                {
                                    xmlLog.LogText.Append().Value = Resources.LogMessages.SupplierInvalid;
                                    if (idLogWebService > 0)
                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.SupplierInvalid, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                    IsBandera = true;
                                    objWSTransferParam.ErrorFlag = true;
                                }
                            }
                            else
                            {
                                // The supplier passed ValidSupplier, but ValidateCompany is
                                // checked again, scoped to the header company. On a miss the
                                // supplier entity is created from the XML; on a hit that id
                                // becomes IdProveedor. intIDCompania keeps the ValidSupplier id
                                // for the location lookup.
                                intLinea = objEntidadBLL.ValidateCompany(strIDCompany, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                if (intLinea == -1)
                                {
                                    objResponseEntity = objEntidadBLL.LoadXMLNodo(xmlPurchaseOrden.SupplierLocation.First.Company.First.Node, objLoginInfo, idLogWebService, strXMLCompanyNumber, objWSTransferParam);
                                    if (objResponseEntity != null && objResponseEntity.IdObject != -1)
                                    {
                                        objOrderProcess.IdProveedor = objResponseEntity.IdObject;
                                        if (xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.Exists)
                                            objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.SupplierLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                    }
                                }
                                else
                                    objOrderProcess.IdProveedor = intLinea;

                                // The supplier company's Location2, when present, is loaded; a
                                // null response raises blnLocationFound.
                                if (xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.Exists)
                                    objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.SupplierLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.SupplierLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                if ((objResponseEntity == null))
                                    blnLocationFound = true;
                            }
                            // Supplier location resolution runs whenever a supplier id is known.
                            // ValidLocation returns -1 for a location number not registered under
                            // that company.
                            if (intIDCompania != -1)
                            {
                                //ubicación proveedor
                                intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                if (intIdEntidad == -1)
                                {
                                    // createLocationPurchaseOrder creates the location from the
                                    // XML and receives xmlLog for its own messages. A true return
                                    // is treated as failure; on false, a second ValidLocation call
                                    // fetches the new location id.
                                    blnLocationFound = objUbicacionBLL.createLocationPurchaseOrder(xmlPurchaseOrden, xmlPurchaseOrden.SupplierLocation.First.Location2.First, xmlLog, intIDCompania, idLogWebService);
                                    if (!blnLocationFound)
                                    {
                                        intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                        objOrderProcess.IdUbicacionProveedor = intIdEntidad;
                                    }
                                    else
                                    {
                                        // A failed creation is recorded in the web-service log
                                        // with a generic text, and blnLocationFound, now true,
                                        // blocks the rest of the header.
                                        if (idLogWebService > 0)
                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, "Error: Location", SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                    }
                                }
                                else
                                {
                                    // An existing location id is used as is.
                                    objOrderProcess.IdUbicacionProveedor = intIdEntidad;
                                }
                            }
                            #endregion
                            // The order number is checked only once company, supplier and their
                            // locations are settled, because the match needs both ids.
                            if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                            {
                                #region ---PURCHASE ORDER---
                                //numero orden compra
                                if (xmlPurchaseOrden.OrderNumber.Value != "")
                                {
                                    objOrderProcess.NumeroOrden = xmlPurchaseOrden.OrderNumber.Value;
                                    // ValidPurchseOrder matches company id, supplier id and order
                                    // number. A hit, for example id 55 for a number already
                                    // imported, sets IdOrden to 55 and blnResult to false, so the
                                    // header is updated instead of inserted.
                                    intOrden = SupplyTrack.Objects.WebServiceValidation.ValidPurchseOrder(objOrderProcess.IdCompania, objOrderProcess.IdProveedor, objOrderProcess.NumeroOrden);
                                    if (intOrden != -1)
                                    {
                                        blnResult = false;
                                        objOrderProcess.IdOrden = intOrden;
                                    }
                                }
                                else
                                {
                                    // An empty order number rejects the header, since the order
                                    // can neither be matched nor stored without one.
                                    IsBanderaOrden = true;
                                    xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidOrderNumber;
                                    objWSTransferParam.ErrorFlag = true;
                                    if (idLogWebService > 0)
                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.InvalidOrderNumber, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                }
                                #endregion

                                if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                {
                                    #region ---BUYER---
                                    string strDefaultBuyer;
                                    // intCompania below zero means the header company was created
                                    // during this header. No existing login is looked up, and
                                    // users are created under intLocationUpdatedBy.
                                    if (intCompania < 0)
                                    {
                                        if (!string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.eMail.Value))
                                        {
                                            // A buyer needs at least a first or a last name
                                            // besides the e-mail. The name passed on is first
                                            // name, a space and last name, so a missing part
                                            // leaves a leading or trailing space.
                                            if (!string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.FirstName.Value) || !string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.LastName.Value))
                                            {
                                                // createUser returns the login string stored in
                                                // Login; the remaining arguments are fixed flags and
                                                // an empty string.
                                                objOrderProcess.Login = objUserBLL.createUser(xmlPurchaseOrden.Buyer.First.eMail.Value,
                                                    xmlPurchaseOrden.Buyer.First.FirstName.Value + " " + xmlPurchaseOrden.Buyer.First.LastName.Value, intLocationUpdatedBy, true, true, "");
                                            }
                                            else
                                            {
                                                xmlLog.LogText.Append().Value = Resources.LogMessages.WS_BuyerUserName;
                                                IsBanderaOrden = true;
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0)
                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_BuyerUserName, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                            }
                                        }
                                        else
                                        {
                                            strDefaultBuyer = string.Empty;
                                            // Without a buyer e-mail the configured default buyer
                                            // is used; when that is empty too, the header fails
                                            // with WS_BuyerNotEmpty.
                                            strDefaultBuyer = DefaultBuyerFromSettings();

                                            if (!string.IsNullOrEmpty(strDefaultBuyer))
                                            {
                                                objOrderProcess.Login = strDefaultBuyer;
                                            }
                                            else
                                            {
                                                xmlLog.LogText.Append().Value = Resources.LogMessages.WS_BuyerNotEmpty;
                                                IsBanderaOrden = true;
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0)
                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_BuyerNotEmpty, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a known company, the buyer e-mail is first checked
                                        // as an existing login of that company. A non-empty result
                                        // becomes Login and no user is created.
                                        strCustomerEmail = SupplyTrack.Objects.WebServiceValidation.ValidLogin(xmlPurchaseOrden.Buyer.First.eMail.Value, xmlPurchaseOrden.Company.First.CompanyNumber.Value);

                                        if (string.IsNullOrEmpty(strCustomerEmail))
                                        {
                                            if (!string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.eMail.Value))
                                            {
                                                if (!string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.FirstName.Value) || !string.IsNullOrEmpty(xmlPurchaseOrden.Buyer.First.LastName.Value))
                                                {
                                                    // Same creation rule as above, but the new user is
                                                    // attached to the existing company id.
                                                    objOrderProcess.Login = objUserBLL.createUser(xmlPurchaseOrden.Buyer.First.eMail.Value,
                                                        xmlPurchaseOrden.Buyer.First.FirstName.Value + " " + xmlPurchaseOrden.Buyer.First.LastName.Value, intCompania, true, true, "");
                                                }
                                                else
                                                {
                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.WS_BuyerUserName;
                                                    IsBanderaOrden = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_BuyerUserName, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                }
                                            }
                                            else //se coloca el valor de la configuración
                                            {
                                                strDefaultBuyer = string.Empty;
                                                strDefaultBuyer = DefaultBuyerFromSettings();

                                                if (!string.IsNullOrEmpty(strDefaultBuyer))
                                                {
                                                    objOrderProcess.Login = strDefaultBuyer;
                                                }
                                                else
                                                {
                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.WS_BuyerNotEmpty;
                                                    IsBanderaOrden = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_BuyerNotEmpty, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                }
                                            }
                                        }
                                        else
                                            objOrderProcess.Login = strCustomerEmail;
                                    }
                                    #endregion

                                    // Dates, currency and payment term are filled only after the
                                    // parties and the buyer are settled.
                                    if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                    {
                                        if (xmlPurchaseOrden.EndDate.Exists)
                                        {
                                            // DateTime.Parse uses the current thread culture, so
                                            // date texts must be in a form that culture accepts. A
                                            // parse failure throws and is handled by the
                                            // per-header catch.
                                            objOrderProcess.FechaFinal = System.DateTime.Parse(xmlPurchaseOrden.EndDate.First.Value.ToString());
                                        }
                                        else
                                        {
                                            objOrderProcess.FechaFinal = null;
                                        }
                                        // CreationDate has no Exists check, so the import expects
                                        // it on every header.
                                        objOrderProcess.FechaCreacion = System.DateTime.Parse(xmlPurchaseOrden.CreationDate.First.Value.ToString());
                                        // DeliveryDate picks the order type: with it, Tipo is 'C'
                                        // and FechaEntrega is that date. Without it, Tipo is 'A'
                                        // and FechaEntrega falls back to InitialDate, then to the
                                        // MinDateRange application setting.
                                        if (xmlPurchaseOrden.DeliveryDate.Exists)
                                        {
                                            objOrderProcess.FechaEntrega = System.DateTime.Parse(xmlPurchaseOrden.DeliveryDate.First.Value.ToString());
                                            objOrderProcess.Tipo = "C";
                                        }
                                        else
                                        {
                                            objOrderProcess.Tipo = "A";
                                            if (xmlPurchaseOrden.InitialDate.Exists)
                                                objOrderProcess.FechaEntrega = System.DateTime.Parse(xmlPurchaseOrden.InitialDate.First.Value.ToString());
                                            else
                                                objOrderProcess.FechaEntrega = System.DateTime.Parse(SupplyTrack.Tools.ApplicationSettings.MinDateRange);
                                        }
                                        // FechaInicial stays null when InitialDate is absent, even
                                        // though FechaEntrega may have fallen back to a setting
                                        // value above.
                                        if (xmlPurchaseOrden.InitialDate.Exists)
                                        {
                                            objOrderProcess.FechaInicial = System.DateTime.Parse(xmlPurchaseOrden.InitialDate.First.Value.ToString());
                                        }
                                        else
                                        {
                                            objOrderProcess.FechaInicial = null;
                                        }
                                        // The currency is matched on its ISO code through
                                        // CodigoISO3. When no catalog entry has that code, the
                                        // currency is created from the Currency2 node.
                                        objOrderProcess.Moneda = xmlPurchaseOrden.Currency2.First.ISOCode.Value;
                                        objCatFinder = new Objects.CatalogFinder();
                                        objCatFinder.CodigoISO3 = objOrderProcess.Moneda;
                                        System.Collections.Generic.IList<Objects.CatCurrency> objlistaMonedas = objCurrencyBLL.Select(objCatFinder);
                                        if (objlistaMonedas.Count == 0)
                                        {
                                            BLL.CatCurrencyBLL ObjCurrencyBLL = new BLL.CatCurrencyBLL(objLoginInfo);
                                            // LoadNodoXML returns the new currency id, which is
                                            // stored directly in IdMoneda.
                                            intLinea = ObjCurrencyBLL.LoadNodoXML(xmlPurchaseOrden.Currency2.First.Node, idLogWebService, objWSTransferParam);
                                            objOrderProcess.IdMoneda = intLinea;
                                        }
                                        else
                                        {
                                            // With one or more matches, the first one's IdCatalog
                                            // is used.
                                            objOrderProcess.IdMoneda = (int)objlistaMonedas[0].IdCatalog;
                                        }
                                        // The finder name set here is consumed later by
                                        // SelectPaymentTerm.
                                        objCatalogoObjFinder.Name = xmlPurchaseOrden.PaymentTerm.First.Name.Value;

                                        Objects.CatPaymentPeriod objPaymentPeriod = new Objects.CatPaymentPeriod();

                                        //PAYMENT TERM//
                                        objCatalog = new Objects.Catalogo();
                                        // The payment term is mirrored into a catalog entry: a
                                        // fixed domain id, active, the login culture, and the name
                                        // and description each copied into both of their paired
                                        // properties.
                                        objCatalog.Activo = true;
                                        objCatalog.Name = xmlPurchaseOrden.PaymentTerm.First.Name.Value;
                                        objCatalog.Nombre = objCatalog.Name;
                                        objCatalog.IdDominio = 7;
                                        objCatalog.Culture = objLoginInfo.Culture;
                                        objCatalog.Description = xmlPurchaseOrden.PaymentTerm.First.Description2.First.DisplayDescription.Value;
                                        objCatalog.Descripcion = objCatalog.Description;

                                        // Exists is called as a method on Days, unlike the Exists
                                        // property used on other elements.
                                        if (xmlPurchaseOrden.PaymentTerm.First.Days.Exists())
                                        {
                                            if (!string.IsNullOrEmpty(xmlPurchaseOrden.PaymentTerm.First.Days.Value.ToString()))
                                            {
                                                objCatalog.StringVar1 = xmlPurchaseOrden.PaymentTerm.First.Days.Value.ToString();
                                            }
                                            else    // SE OBTIENE EL VALOR POR DEFAULT DE LA CONFIGURACION PARA PAYMENT TERM
                                            {
                                                // Without days in the XML, the CatalogosStringVar1
                                                // application setting supplies both the period's
                                                // DaysQuantity and StringVar1. Convert.ToInt32
                                                // throws FormatException when that setting is not a
                                                // whole number, which aborts the header through the
                                                // outer handler.
                                                objPaymentPeriod.DaysQuantity = System.Convert.ToInt32(objAppSettingsBLL.GetValueString("CatalogosStringVar1"));
                                                objCatalog.StringVar1 = objAppSettingsBLL.GetValueString("CatalogosStringVar1");
                                            }
                                        }
                                        else    // SE OBTIENE EL VALOR POR DEFAULT DE LA CONFIGURACION PARA PAYMENT TERM
                                        {
                                            objPaymentPeriod.DaysQuantity = System.Convert.ToInt32(objAppSettingsBLL.GetValueString("CatalogosStringVar1"));
                                            objCatalog.StringVar1 = objAppSettingsBLL.GetValueString("CatalogosStringVar1");
                                        }

                                        // Payment periods are looked up by a two-letter culture:
                                        // for example 'es-MX' becomes 'es', while a culture of two
                                        // characters or fewer is used unchanged.
                                        objPaymentPeriod.Culture = objLoginInfo.Culture.Length > 2 ? objLoginInfo.Culture.Substring(0, 2) : objLoginInfo.Culture;
                                        objPaymentPeriod.Active = true;

                                        // A matching period's id goes into StringVar2. With no
                                        // match, the period is inserted with translations and
                                        // StringVar2 stays unset.
                                        System.Collections.Generic.IList<Objects.CatPaymentPeriod> lstPaymentPeriod = objcatPaymentPeriodBLL.SelectPaymentPeriodByDays(objPaymentPeriod);
                                        if (lstPaymentPeriod.Count > 0)
                                        {
                                            objCatalog.StringVar2 = lstPaymentPeriod[0].IdCatalog.ToString();
                                        }
                                        else
                                        {
                                            objcatPaymentPeriodBLL.InsertWithTranslation(objPaymentPeriod);
                                        }
                                        //END PAYMENT TERM//

                                        lstCatalogos = objCatalogoDAL.SelectPaymentTerm(objCatalogoObjFinder);
                                        // An existing payment term with that name becomes the
                                        // order's IdFormaPago and is updated with the values built
                                        // above. When the XML has no Days element, its StringVar1
                                        // and StringVar2 are cleared before the update.
                                        if (lstCatalogos.Count > 0)
                                        {
                                            objOrderProcess.IdFormaPago = lstCatalogos[0].IdCatalogo;
                                            objCatalog.IdCatalogo = lstCatalogos[0].IdCatalogo;

                                            if (!xmlPurchaseOrden.PaymentTerm.First.Days.Exists())
                                            {
                                                objCatalog.StringVar1 = objCatalog.StringVar2 = string.Empty;
                                            }

                                            objCatalogoBLL.Update(objCatalog);
                                        }
                                        else //el termino de este pago no existe hay que crearlo
                                        {
                                            // A new payment term is inserted and then read back by
                                            // name to get its id. The read takes the first element
                                            // without a count check, so it assumes the insert made
                                            // the name findable.
                                            objCatalogoBLL.InsertCatalogo(objCatalog);
                                            objCatalogoObjFinder.Name = xmlPurchaseOrden.PaymentTerm.First.Name.Value;
                                            lstCatalogos = objCatalogoDAL.SelectPaymentTerm(objCatalogoObjFinder);
                                            objOrderProcess.IdFormaPago = lstCatalogos[0].IdCatalogo;
                                        }
                                        // The customer step also reuses strIdLocation,
                                        // strIDCompany and intIDCompania, overwriting the supplier
                                        // values held in them.
                                        if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                        {
                                            #region ---ENTITY---
                                            // The customer company lookup is scoped to the header
                                            // company unless the customer is the header company
                                            // itself.
                                            strIdLocation = xmlPurchaseOrden.CustomerLocation.First.Location2.First.LocationNumber.Value;
                                            strIDCompany = xmlPurchaseOrden.CustomerLocation.First.Company.First.CompanyNumber.Value;
                                            if (strIDCompany != strXMLCompanyNumber)
                                            {
                                                intIDCompania = objEntidadBLL.ValidateCompany(strIDCompany, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                            }
                                            else
                                            {
                                                intIDCompania = objEntidadBLL.ValidateCompany(strIDCompany, null);
                                            }
                                            if (intIDCompania == -1)
                                            {
                                                strValue = xmlPurchaseOrden.CustomerLocation.First.Company.First.Type2.First.Value;
                                                cTipo = objEntidadBLL.Definedtype(strValue);
                                                // ValidateCustomer decides from the type code
                                                // whether an unknown customer may be created;
                                                // otherwise CustomerInvalid stops the header.
                                                if (!ValidateCustomer(cTipo))
                                                {
                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.CustomerInvalid;
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.CustomerInvalid, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                    IsBandera = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                }
                                                else
                                                {

                                                    // The customer entity is created under the header
                                                    // company number, and its id replaces intIDCompania
                                                    // for the location step.
                                                    objResponseEntity = objEntidadBLL.LoadXMLNodo(xmlPurchaseOrden.CustomerLocation.First.Company.First.Node, objLoginInfo, idLogWebService, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objWSTransferParam);
                                                    if ((objResponseEntity != null && objResponseEntity.IdObject != -1))
                                                    {
                                                        intIDCompania = objResponseEntity.IdObject;
                                                        if (xmlPurchaseOrden.CustomerLocation.First.Company.First.Location2.Exists)
                                                            objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.CustomerLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.CustomerLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                                    }
                                                    else
                                                    {
                                                        IsBandera = true;
                                                        objWSTransferParam.ErrorFlag = true;
                                                        // Same entity log extraction, with a 'Customer
                                                        // Company' prefix.
                                                        System.Xml.XmlNodeList res = objResponseEntity.XMLDoc.GetElementsByTagName("Entities");
                                                        System.Xml.XmlNodeList entitiesXmls = ((System.Xml.XmlElement)(res[0])).GetElementsByTagName("Company");
                                                        System.Xml.XmlNodeList xmlCompanies = ((System.Xml.XmlElement)(entitiesXmls[0])).GetElementsByTagName("Log");
                                                        System.Xml.XmlNodeList xmlentities = ((System.Xml.XmlElement)(xmlCompanies[0])).GetElementsByTagName("LogText");
                                                        strValue = "Customer Company" + xmlentities[0].InnerText;
                                                        xmlLog.LogText.Append().Value = strValue;
                                                        if (idLogWebService > 0)
                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, strValue, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // For a known customer, only the company node's
                                                // location is loaded, and only a null response
                                                // raises blnLocationFound.
                                                if (xmlPurchaseOrden.CustomerLocation.First.Company.First.Location2.Exists)
                                                    objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.CustomerLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.CustomerLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                                if ((objResponseEntity == null))
                                                    blnLocationFound = true;
                                            }
                                            // Customer location resolution mirrors the supplier
                                            // one, but writes IdUbicacionCompania and logs
                                            // 'Invalid Customer Location' when creation fails.
                                            if (intIDCompania != -1)
                                            {
                                                intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                                if (intIdEntidad == -1)
                                                {
                                                    blnLocationFound = objUbicacionBLL.createLocationPurchaseOrder(xmlPurchaseOrden, xmlPurchaseOrden.CustomerLocation.First.Location2.First, xmlLog, intIDCompania, idLogWebService);
                                                    if (!blnLocationFound)
                                                    {
                                                        intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                                        objOrderProcess.IdUbicacionCompania = intIdEntidad;
                                                    }
                                                    else
                                                    {
                                                        if (idLogWebService > 0)
                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, "Invalid Customer Location", SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                    }
                                                }
                                                else
                                                {
                                                    objOrderProcess.IdUbicacionCompania = intIdEntidad;
                                                }
                                            }
                                            #endregion
                                            if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                            {
                                                #region ---ENTITY2---
                                                strIdLocation = xmlPurchaseOrden.DestinationLocation.First.Location2.First.LocationNumber.Value;
                                                strIDCompany = xmlPurchaseOrden.DestinationLocation.First.Company.First.CompanyNumber.Value;
                                                // Destination companies go through
                                                // CompaniaBLL.ValidDestination, with the same
                                                // scoping rule as customers.
                                                if (strIDCompany != strXMLCompanyNumber)
                                                {
                                                    intIDCompania = objCompanyBLL.ValidDestination(strIDCompany, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                                }
                                                else
                                                {
                                                    intIDCompania = objCompanyBLL.ValidDestination(strIDCompany, null);
                                                }
                                                if (intIDCompania == -1)
                                                {
                                                    strValue = xmlPurchaseOrden.DestinationLocation.First.Company.First.Type2.First.Value;
                                                    cTipo = objEntidadBLL.Definedtype(strValue);
                                                    // An unknown destination whose type code is 'S' is
                                                    // rejected with DestinationInvalid; any other code
                                                    // is created as an entity under the header company
                                                    // number.
                                                    if (cTipo == 'S')
                                                    {
                                                        xmlLog.LogText.Append().Value = Resources.LogMessages.DestinationInvalid;
                                                        if (idLogWebService > 0)
                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.DestinationInvalid, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        IsBandera = true;
                                                        objWSTransferParam.ErrorFlag = true;
                                                    }
                                                    else
                                                    {

                                                        objResponseEntity = objEntidadBLL.LoadXMLNodo(xmlPurchaseOrden.DestinationLocation.First.Company.First.Node, objLoginInfo, idLogWebService, strXMLCompanyNumber, objWSTransferParam);
                                                        if ((objResponseEntity != null && objResponseEntity.IdObject != -1))
                                                        {
                                                            intIDCompania = objResponseEntity.IdObject;
                                                            if (xmlPurchaseOrden.DestinationLocation.First.Company.First.Location2.Exists)
                                                                objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.DestinationLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.DestinationLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                                            // A null location response here both raises
                                                            // blnLocationFound and writes DestinationInvalid to
                                                            // the web-service log.
                                                            if ((objResponseEntity == null))
                                                            {
                                                                blnLocationFound = true;
                                                                if (idLogWebService > 0)
                                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.DestinationInvalid, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            IsBandera = true;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            // Destination entity failure copies the entity log
                                                            // text into the order log with a 'Destination
                                                            // Company: ' prefix.
                                                            System.Xml.XmlNodeList res = objResponseEntity.XMLDoc.GetElementsByTagName("Entities");
                                                            System.Xml.XmlNodeList entitiesXmls = ((System.Xml.XmlElement)(res[0])).GetElementsByTagName("Company");
                                                            System.Xml.XmlNodeList xmlCompanies = ((System.Xml.XmlElement)(entitiesXmls[0])).GetElementsByTagName("Log");
                                                            System.Xml.XmlNodeList xmlentities = ((System.Xml.XmlElement)(xmlCompanies[0])).GetElementsByTagName("LogText");
                                                            strValue = "Destination Company: " + xmlentities[0].InnerText;
                                                            xmlLog.LogText.Append().Value = strValue;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A known destination under another company number
                                                    // must also validate as a company scoped to the
                                                    // header company; otherwise the header fails with
                                                    // InvalidDestination.
                                                    if (strXMLCompanyNumber != strIDCompany)
                                                    {
                                                        intLinea = objEntidadBLL.ValidateCompany(strIDCompany, strXMLCompanyNumber);
                                                        if (intLinea == -1)
                                                        {
                                                            IsBanderaOrden = true;
                                                            xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidDestination;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            if (idLogWebService > 0)
                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.InvalidDestination, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        }
                                                    }
                                                    // Two location loads follow: first the destination
                                                    // company's own Location2, then the
                                                    // DestinationLocation's Location2 node. A null
                                                    // response from either raises blnLocationFound.
                                                    if (xmlPurchaseOrden.DestinationLocation.First.Company.First.Location2.Exists)
                                                        objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.DestinationLocation.First.Company.First.Location2.First.Node, xmlPurchaseOrden.DestinationLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                                    if ((objResponseEntity == null))
                                                        blnLocationFound = true;
                                                    objResponseEntity = objservicequoteBLL.LoadNodeXMLUicacion(xmlPurchaseOrden.DestinationLocation.First.Location2.First.Node, xmlPurchaseOrden.DestinationLocation.First.Company.First.Node, xmlPurchaseOrden.Company.First.CompanyNumber.Value, objLoginInfo, idLogWebService);
                                                    if ((objResponseEntity == null))
                                                        blnLocationFound = true;
                                                }
                                                // Destination location resolution sets IdUbicacion,
                                                // creating the location when ValidLocation returns
                                                // -1.
                                                if (intIDCompania != -1)
                                                {
                                                    intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                                    if (intIdEntidad == -1)
                                                    {
                                                        blnLocationFound = objUbicacionBLL.createLocationPurchaseOrder(xmlPurchaseOrden, xmlPurchaseOrden.DestinationLocation.First.Location2.First, xmlLog, intIDCompania, idLogWebService);
                                                        if (!blnLocationFound)
                                                        {
                                                            intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidLocation(intIDCompania, strIdLocation, string.Empty);
                                                            objOrderProcess.IdUbicacion = intIdEntidad;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        objOrderProcess.IdUbicacion = intIdEntidad;
                                                    }
                                                }
                                                #endregion
                                                if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                {
                                                    #region ---INCOTERM---
                                                    // The incoterm is matched by name in the catalog
                                                    // domain with id 8. Unlike currency and payment
                                                    // term, an unknown incoterm is not created; it
                                                    // rejects the header.
                                                    objOrderProcess.Incoterm = xmlPurchaseOrden.Incoterm2.First.Value;
                                                    objCatalogoObjFinder = new Objects.CatalogoFinder();
                                                    objCatalogoObjFinder.IdDominio = 8;
                                                    objCatalogoObjFinder.Name = objOrderProcess.Incoterm;
                                                    lstCatalogos = objCatalogoBLL.Select(objCatalogoObjFinder);
                                                    if (lstCatalogos.Count == 0) //el valor de incoterm por enviar no existe.
                                                    {
                                                        IsBanderaOrden = true;
                                                        xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidIncoterm;
                                                        objWSTransferParam.ErrorFlag = true;
                                                        if (idLogWebService > 0)
                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.InvalidIncoterm, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                    }
                                                    else
                                                    {
                                                        objOrderProcess.IdIncoterm = lstCatalogos[0].IdCatalogo;
                                                    }
                                                    #endregion
                                                    if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                    {
                                                        #region ---authorized---
                                                        // Comments and the authorizer e-mail are copied from
                                                        // the XML as given.
                                                        objOrderProcess.Observaciones = xmlPurchaseOrden.Comments.First.Value;
                                                        objOrderProcess.UserNameAuthorization = xmlPurchaseOrden.UserNameAuthorization.First.eMail.Value;
                                                        string nameAuthorization = string.Empty;
                                                        string intAuthorization = string.Empty;
                                                        // Authorizer resolution: the header fails only when
                                                        // both the XML e-mail and the company default e-mail
                                                        // are empty; otherwise the e-mail is checked with
                                                        // ValidLogin.
                                                        if (intCompania == -1)
                                                        {
                                                            if (string.IsNullOrEmpty(objOrderProcess.UserNameAuthorization) && strEmailDefault.Equals(string.Empty))
                                                            {
                                                                xmlLog.LogText.Append().Value = Resources.LogMessages.WS_UserNameEmailAuthorization;
                                                                IsBanderaOrden = true;
                                                                objWSTransferParam.ErrorFlag = true;
                                                                if (idLogWebService > 0)
                                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_UserNameEmailAuthorization, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                            }
                                                            else
                                                            {
                                                                strCustomerEmail = SupplyTrack.Objects.WebServiceValidation.ValidLogin(objOrderProcess.UserNameAuthorization, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                                            }

                                                            // When no existing login was found and an e-mail is
                                                            // available, a user is created from the authorizer
                                                            // e-mail and name, and its returned login becomes
                                                            // Authorized; otherwise the found login is used. For
                                                            // a header company created from the XML, the owning
                                                            // id is intLocationUpdatedBy.
                                                            if (strCustomerEmail.Length == 0 && (!string.IsNullOrEmpty(objOrderProcess.UserNameAuthorization) || !strEmailDefault.Equals(string.Empty)))
                                                            {
                                                                nameAuthorization = xmlPurchaseOrden.UserNameAuthorization.First.FirstName.Value + " " + xmlPurchaseOrden.UserNameAuthorization.First.LastName.Value;
                                                                intAuthorization = objUserBLL.createUser(objOrderProcess.UserNameAuthorization, nameAuthorization, intLocationUpdatedBy, null, true, true, "");
                                                                objOrderProcess.Authorized = intAuthorization;
                                                            }
                                                            else
                                                                objOrderProcess.Authorized = strCustomerEmail;
                                                        }
                                                        else
                                                        {
                                                            // Same authorizer rule for a known company.
                                                            if (string.IsNullOrEmpty(objOrderProcess.UserNameAuthorization) && strEmailDefault.Equals(string.Empty))
                                                            {
                                                                xmlLog.LogText.Append().Value = Resources.LogMessages.WS_UserNameEmailAuthorization;
                                                                IsBanderaOrden = true;
                                                                objWSTransferParam.ErrorFlag = true;
                                                                if (idLogWebService > 0)
                                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_UserNameEmailAuthorization, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                            }
                                                            else
                                                            {
                                                                strCustomerEmail = SupplyTrack.Objects.WebServiceValidation.ValidLogin(objOrderProcess.UserNameAuthorization, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                                            }
                                                            if (strCustomerEmail.Length == 0 && (!string.IsNullOrEmpty(objOrderProcess.UserNameAuthorization) || !strEmailDefault.Equals(string.Empty)))
                                                            {
                                                                nameAuthorization = xmlPurchaseOrden.UserNameAuthorization.First.FirstName.Value + " " + xmlPurchaseOrden.UserNameAuthorization.First.LastName.Value;
                                                                // For a known company, the new authorizer user is
                                                                // created under intCompania.
                                                                intAuthorization = objUserBLL.createUser(objOrderProcess.UserNameAuthorization, nameAuthorization, intCompania, null, true, true, "");
                                                                objOrderProcess.Authorized = intAuthorization;
                                                            }
                                                            else
                                                            {
                                                                objOrderProcess.Authorized = strCustomerEmail;
                                                            }
                                                        }
                                                        #endregion
                                                        if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                        {
                                                            #region ---requisition & Area---
                                                            // Requisition number and area are read without
                                                            // Exists checks; revision and printing dates are
                                                            // optional and become null when absent.
                                                            objOrderProcess.NoRequisicion = xmlPurchaseOrden.RequisitionNumber.First.Value;
                                                            objOrderProcess.Area = xmlPurchaseOrden.Area.First.Value;
                                                            if (xmlPurchaseOrden.RevisionDate.Exists)
                                                            {
                                                                objOrderProcess.FechaRevision = System.DateTime.Parse(xmlPurchaseOrden.RevisionDate.First.Value.ToString());
                                                            }
                                                            else
                                                            {
                                                                objOrderProcess.FechaRevision = null;
                                                            }
                                                            if (xmlPurchaseOrden.PrintingDate.Exists)
                                                            {
                                                                objOrderProcess.FechaImpresion = System.DateTime.Parse(xmlPurchaseOrden.PrintingDate.First.Value.ToString());
                                                            }
                                                            else
                                                            {
                                                                objOrderProcess.FechaImpresion = null;
                                                            }
                                                            #endregion
                                                            #region ---SPOTBUY---
                                                            // blnerror is true when reading SpotBuy succeeded.
                                                            // Any exception from the read is swallowed, and
                                                            // SpotBuy is then left unassigned on the order.
                                                            bool blnerror = true;
                                                            bool? varspotBuy = null;
                                                            try
                                                            {
                                                                varspotBuy = xmlPurchaseOrden.SpotBuy.First.Value;
                                                            }
                                                            catch
                                                            {
                                                                blnerror = false;
                                                            }
                                                            if (blnerror)
                                                                objOrderProcess.SpotBuy = varspotBuy;
                                                            // Only a true SpotBuy needs a cause. The cause text
                                                            // is matched by description. When none exists, a
                                                            // Cause is inserted, its returned id is stored on
                                                            // the order and copied into the cause, and InsertLng
                                                            // then saves it with the login culture.
                                                            if (objOrderProcess.SpotBuy == true)
                                                            {
                                                                Objects.CauseFinder objCauseFinder = new Objects.CauseFinder();
                                                                objOrderProcess.SpotBuyCause = xmlPurchaseOrden.SpotBuyCause.First.Value;
                                                                objCauseFinder.Description = objOrderProcess.SpotBuyCause;
                                                                objLstCauses = objCauseBLL.SelectByName(objCauseFinder);
                                                                if (objLstCauses.Count == 0)
                                                                {
                                                                    Objects.Cause objCause = new Objects.Cause();
                                                                    objCause.Description = objOrderProcess.SpotBuyCause;
                                                                    objCause.Culture = objLoginInfo.Culture;
                                                                    objOrderProcess.IdCauseSpotBuy = objCauseBLL1.Insert(objCause);
                                                                    objCause.IdCause = objOrderProcess.IdCauseSpotBuy;
                                                                    objCauseBLL1.InsertLng(objCause);
                                                                }
                                                                else
                                                                {
                                                                    objOrderProcess.IdCauseSpotBuy = objLstCauses[0].IdCause;
                                                                }
                                                            }
                                                            #endregion
                                                            if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                            {
                                                                // Classification 'M' marks a material order with
                                                                // Service false; any other value, including 'S',
                                                                // sets Service true.
                                                                if (xmlPurchaseOrden.Classification.First.Value == "M")
                                                                {
                                                                    objOrderProcess.Service = false;
                                                                }
                                                                else
                                                                {
                                                                    objOrderProcess.Service = true;
                                                                }
                                                                // Active comes straight from the XML; the material
                                                                // line step later refuses lines for an order whose
                                                                // Activo is false.
                                                                objOrderProcess.Activo = xmlPurchaseOrden.Active.First.Value;
                                                                #region ---Requestor---
                                                                // The requestor is resolved from PetitionerCode with
                                                                // the same e-mail rules as the authorizer, and the
                                                                // resulting login is written to Authorized.
                                                                string intResult3 = string.Empty;
                                                                if (intCompania == -1)
                                                                {
                                                                    if (string.IsNullOrEmpty(xmlPurchaseOrden.PetitionerCode.First.eMail.Value) && strEmailDefault.Equals(string.Empty))
                                                                    {
                                                                        xmlLog.LogText.Append().Value = Resources.LogMessages.WS_UserNameEmailPetitioner;
                                                                        IsBanderaOrden = true;
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                        if (idLogWebService > 0)
                                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_UserNameEmailPetitioner, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                    }
                                                                    else
                                                                    {
                                                                        strCustomerEmail = SupplyTrack.Objects.WebServiceValidation.ValidLogin(xmlPurchaseOrden.PetitionerCode.First.eMail.Value, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                                                    }
                                                                    // For a header company created from the XML, a
                                                                    // missing requestor login leads to a new user under
                                                                    // intLocationUpdatedBy.
                                                                    if (strCustomerEmail.Length == 0 && (!string.IsNullOrEmpty(xmlPurchaseOrden.PetitionerCode.First.eMail.Value) || !strEmailDefault.Equals(string.Empty)))
                                                                    {
                                                                        strValue = xmlPurchaseOrden.PetitionerCode.First.FirstName.Value + " " + xmlPurchaseOrden.PetitionerCode.First.LastName.Value;

                                                                        intResult3 = objUserBLL.createUser(xmlPurchaseOrden.PetitionerCode.First.eMail.Value, strValue, intLocationUpdatedBy, true, true, "");
                                                                        objOrderProcess.Authorized = intResult3;
                                                                    }
                                                                    else
                                                                        objOrderProcess.Authorized = strCustomerEmail;
                                                                }
                                                                else
                                                                {
                                                                    if (string.IsNullOrEmpty(xmlPurchaseOrden.PetitionerCode.First.eMail.Value) && strEmailDefault.Equals(string.Empty))
                                                                    {
                                                                        xmlLog.LogText.Append().Value = Resources.LogMessages.WS_UserNameEmailPetitioner;
                                                                        IsBanderaOrden = true;
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                        if (idLogWebService > 0)
                                                                            SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.WS_UserNameEmailPetitioner, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                    }
                                                                    else
                                                                    {
                                                                        strCustomerEmail = SupplyTrack.Objects.WebServiceValidation.ValidLogin(xmlPurchaseOrden.PetitionerCode.First.eMail.Value, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                                                    }
                                                                    // Solicitante receives the requestor's full name
                                                                    // only on the known-company path. A length of 1
                                                                    // means both name parts were empty: "" + " " + ""
                                                                    // gives a single space, which is cleared to an empty
                                                                    // string.
                                                                    strValue = xmlPurchaseOrden.PetitionerCode.First.FirstName.Value + " " + xmlPurchaseOrden.PetitionerCode.First.LastName.Value;
                                                                    objOrderProcess.Solicitante = strValue;
                                                                    if ((objOrderProcess.Solicitante.Length == 1)) objOrderProcess.Solicitante = "";
                                                                    if (strCustomerEmail.Length == 0 &&
                                                                        (!string.IsNullOrEmpty(xmlPurchaseOrden.PetitionerCode.First.eMail.Value) ||
                                                                            !strEmailDefault.Equals(string.Empty))
                                                                        )
                                                                    {
                                                                        strValue = xmlPurchaseOrden.PetitionerCode.First.FirstName.Value + " " + xmlPurchaseOrden.PetitionerCode.First.LastName.Value;

                                                                        // For a known company, the new requestor user is
                                                                        // created under intCompania.
                                                                        intResult3 = objUserBLL.createUser(xmlPurchaseOrden.PetitionerCode.First.eMail.Value, strValue, intCompania, true, true, "");
                                                                        objOrderProcess.Authorized = intResult3;
                                                                    }
                                                                    else
                                                                    {
                                                                        objOrderProcess.Authorized = strCustomerEmail;
                                                                    }
                                                                }
                                                                #endregion
                                                                if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                                {
                                                                    #region ---COST CENTER---
                                                                    // Cost center is optional and -1 when absent. An
                                                                    // unknown number is created, with the number as both
                                                                    // description and number, unless the
                                                                    // UsingCostCenterWS setting is on; then the header
                                                                    // fails with InvalidCostCenter.
                                                                    if (xmlPurchaseOrden.CostCenterNumber.Exists)
                                                                    {
                                                                        string strCostCenter = xmlPurchaseOrden.CostCenterNumber.First.Value;
                                                                        intLinea = SupplyTrack.Objects.WebServiceValidation.ValidCostCenter(objOrderProcess.IdCompania, strCostCenter);
                                                                        if (intLinea == -1)
                                                                        {
                                                                            if (!(new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult))
                                                                            {
                                                                                Objects.CostCenter objCentroCosto = new Objects.CostCenter();
                                                                                objCentroCosto.IdCompany = objOrderProcess.IdCompania;
                                                                                objCentroCosto.Description = strCostCenter;
                                                                                objCentroCosto.CostCenterNumber = strCostCenter;
                                                                                objOrderProcess.IdCostCenter = objcostCenterBLL.Insert(objCentroCosto);
                                                                            }
                                                                            else
                                                                            {
                                                                                IsBanderaOrden = true;
                                                                                xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidCostCenter + ": " + strCostCenter;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                                if (idLogWebService > 0)
                                                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.InvalidCostCenter + ": " + strCostCenter, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                            }

                                                                        }
                                                                        else
                                                                        {
                                                                            objOrderProcess.IdCostCenter = intLinea;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        objOrderProcess.IdCostCenter = -1;
                                                                    }
                                                                    #endregion
                                                                    if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                                    {
                                                                        #region ---LEDGER ACCOUNT ---
                                                                        // Ledger account is optional and -1 when absent. An
                                                                        // unknown number is always created, active, under
                                                                        // the order company, with no setting involved.
                                                                        if (xmlPurchaseOrden.LedgerAccountNumber.Exists)
                                                                        {
                                                                            string strLedgerAccount = xmlPurchaseOrden.LedgerAccountNumber.First.Value;
                                                                            intLinea = SupplyTrack.Objects.WebServiceValidation.ValidLedgerAccount(objOrderProcess.IdCompania, strLedgerAccount);
                                                                            if (intLinea == -1)
                                                                            {
                                                                                Objects.LedgerAccount objObjLedgerAccount = new Objects.LedgerAccount();
                                                                                BLL.LedgerAccountBLL objECA = new BLL.LedgerAccountBLL(objLoginInfo);
                                                                                objObjLedgerAccount.IdCompany = objOrderProcess.IdCompania;
                                                                                objObjLedgerAccount.Number = strLedgerAccount;
                                                                                objObjLedgerAccount.Active = true;
                                                                                objOrderProcess.IdLedgerAccount = objECA.Insert(objObjLedgerAccount);
                                                                            }
                                                                            else
                                                                            {
                                                                                objOrderProcess.IdLedgerAccount = intLinea;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            objOrderProcess.IdLedgerAccount = -1;
                                                                        }
                                                                        #endregion
                                                                        #region ---SUBLEDGER ACCOUNT ---
                                                                        if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                                                                        {
                                                                            // Sub-ledger account follows the same rule as the
                                                                            // ledger account.
                                                                            if (xmlPurchaseOrden.SubLedgerAccountNumber.Exists)
                                                                            {
                                                                                string strSubLedgerAccount = xmlPurchaseOrden.SubLedgerAccountNumber.First.Value;
                                                                                intLinea = SupplyTrack.Objects.WebServiceValidation.ValidSubLedgerAccount(objOrderProcess.IdCompania, strSubLedgerAccount);
                                                                                if (intLinea == -1)
                                                                                {
                                                                                    Objects.SubLedgerAccount objSubLedgerAccount = new Objects.SubLedgerAccount();
                                                                                    BLL.SubLedgerAccountBLL objESCA = new BLL.SubLedgerAccountBLL(objLoginInfo);
                                                                                    objSubLedgerAccount.IdCompany = objOrderProcess.IdCompania;
                                                                                    objSubLedgerAccount.Number = strSubLedgerAccount;
                                                                                    objSubLedgerAccount.Active = true;
                                                                                    objOrderProcess.IdSubLedgerAccount = objESCA.Insert(objSubLedgerAccount);
                                                                                }
                                                                                else
                                                                                {
                                                                                    objOrderProcess.IdSubLedgerAccount = intLinea;
                                                                                }
                                                                                if (!IsBanderaOrden)
                                                                                {
                                                                                    // With UsingCostCenterWS off, the combination of
                                                                                    // ledger account, sub-ledger account and cost center
                                                                                    // is registered if missing. Absent parts pass -1;
                                                                                    // for example, a sub-ledger without ledger or cost
                                                                                    // center checks the triple (-1, sub-ledger id, -1).
                                                                                    if (!(new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("UsingCostCenterWS").BoolResult))
                                                                                    {
                                                                                        intLinea = SupplyTrack.Objects.WebServiceValidation.ValidCostCenterXAccountXSubAccount(objOrderProcess.IdLedgerAccount, objOrderProcess.IdSubLedgerAccount, objOrderProcess.IdCostCenter);
                                                                                        if (intLinea == -1)
                                                                                        {
                                                                                            Objects.CostCenterXAccountXSubAccount objCCXACXSubACXC = new Objects.CostCenterXAccountXSubAccount();
                                                                                            objCCXACXSubACXC.IdCostCenter = objOrderProcess.IdCostCenter;
                                                                                            objCCXACXSubACXC.IdLedgerAccount = objOrderProcess.IdLedgerAccount;
                                                                                            objCCXACXSubACXC.IdSubLedgerAccount = objOrderProcess.IdSubLedgerAccount;
                                                                                            objcostCenterXaccountXsubAccountBLL.Insert(objCCXACXSubACXC);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Without a sub-ledger, the combination step is
                                                                                // skipped entirely.
                                                                                objOrderProcess.IdSubLedgerAccount = -1;
                                                                            }
                                                                        }
                                                                        #endregion
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Header persistence: nothing is saved when a flag is raised; otherwise
                        // blnResult chooses between insert and update.
                        if (IsBanderaOrden || blnLocationFound || IsBandera)
                        {
                            //do nothing
                        }
                        else if (blnResult)
                        {
                            // InsertPurchaseOrder returns the new id for the notification and
                            // license steps. blExistsOrder records that an insert happened, which
                            // is what triggers the creation event later.
                            intIDOC = objOrderBLL.InsertPurchaseOrder(objOrderProcess);
                            blExistsOrder = true;
                            foreach (XmlV2Class.Purchase_Order.AttachedDocument xmlArchivo in xmlPurchaseOrden.File)
                            {
                                // Attached documents are loaded after the header is saved, each
                                // through its own AttachedFileBLL.
                                AttachedFileBLL objArchivosAdjuntosBLL = new AttachedFileBLL(objLoginInfo);
                                objArchivosAdjuntosBLL.loadAttachedDocument(xmlArchivo.Node, objLoginInfo, idLogWebService, objWSTransferParam);
                            }
                        }
                        else
                        {
                            #region ---UPDATE PO ---
                            // On the update path, the id comes from the earlier order-number
                            // match, and the update is recorded as RegisterUpdate.
                            objOrderBLL.UpdatePurchaseOrder(objOrderProcess);
                            intIDOC = objOrderProcess.IdOrden;
                            if (idLogWebService > 0)
                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, Resources.LogMessages.RegisterUpdate, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                            foreach (XmlV2Class.Purchase_Order.AttachedDocument xmlArchivo in xmlPurchaseOrden.File)
                            {
                                AttachedFileBLL objArchivosAdjuntosBLL = new AttachedFileBLL(objLoginInfo);
                                objArchivosAdjuntosBLL.loadAttachedDocument(xmlArchivo.Node, objLoginInfo, idLogWebService, objWSTransferParam);
                            }
                            #endregion
                        }
                        #region ---PART DETAIL---
                        // Detail lines are processed only for a header that passed every step.
                        // Classification picks material or service lines, and any other value adds
                        // no lines.
                        if (!IsBanderaOrden && !blnLocationFound && !IsBandera)
                        {
                            if (xmlPurchaseOrden.Classification.First.Value == "M")
                            {
                                foreach (XmlV2Class.Purchase_Order.MaterialItemsType xmlAgregar in xmlPurchaseOrden.MaterialItems)
                                {
                                    //TAG "MaterialItem"
                                    foreach (XmlV2Class.Purchase_Order.Purchase_Order_Item xmlIten in xmlAgregar.MaterialItem)
                                    {
                                        // Each material line starts on the insert path until an
                                        // existing line with the same item number is found.
                                        blnResult = true;
                                        string strCompanyNumber = xmlIten.CompanyNumber.First.Value;
                                        objOrderDetail.CompanyNumber = strCompanyNumber;
                                        if (strXMLCompanyNumber != xmlPurchaseOrden.Company.First.CompanyNumber.Value)
                                        {
                                            // The line's own company number must validate as a
                                            // company; otherwise the line fails with
                                            // InvalidCompany.
                                            intIdEntidad = objEntidadBLL.ValidateCompany(objOrderDetail.CompanyNumber, xmlPurchaseOrden.Company.First.CompanyNumber.Value);
                                        }
                                        else
                                        {
                                            intIdEntidad = objEntidadBLL.ValidateCompany(objOrderDetail.CompanyNumber, null);
                                        }
                                        if (intIdEntidad == -1)
                                        {
                                            IsBanderaOrden = true;
                                            xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidCompany;
                                            objWSTransferParam.ErrorFlag = true;
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.InvalidCompany, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                        }
                                        else
                                        {
                                            objOrderDetail.IdCompania = intIdEntidad;

                                            // The line supplier is validated scoped to the line
                                            // company when the two numbers differ, and unscoped
                                            // when they match.
                                            string strIdProveedor = xmlIten.SupplierNumber.First.Value;
                                            if (strIdProveedor != objOrderDetail.CompanyNumber)
                                            {
                                                intIdEntidad = objEntidadBLL.ValidateCompany(strIdProveedor, objOrderDetail.CompanyNumber);
                                            }
                                            else
                                            {
                                                intIdEntidad = objEntidadBLL.ValidateCompany(strIdProveedor, null);
                                            }
                                            if (intIdEntidad == -1)
                                            {
                                                IsBanderaOrden = true;
                                                xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidSupplier;
                                                objWSTransferParam.ErrorFlag = true;
                                                if (idLogWebService > 0)
                                                    SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.InvalidSupplier, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                            }
                                            else
                                            {
                                                // The supplier id is saved in intIdEntidadP before
                                                // intIdEntidad is reused for the order lookup. The
                                                // order is matched by line company, supplier and the
                                                // line's own OrderNumber, so the line must point at
                                                // an order that already exists, such as the header
                                                // just saved.
                                                intIdEntidadP = intIdEntidad;
                                                strIDCompany = xmlIten.OrderNumber.First.Value;
                                                objOrderDetail.NumeroOrden = strIDCompany;
                                                intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidPurchseOrder(objOrderDetail.IdCompania, intIdEntidad, strIDCompany);
                                                if (intIdEntidad == -1)
                                                {
                                                    IsBanderaOrden = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.OrderNumberNotFound;
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.OrderNumberNotFound, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                }
                                                else
                                                {
                                                    objOrderDetail.IdOrden = intIdEntidad;
                                                    // Lines cannot be added to an order whose Activo is
                                                    // false; such a line fails with DetailNotAdded and
                                                    // OrderInctive.
                                                    Objects.OrdenCompra objOrden = objOrderBLL.Select(intIdEntidad);
                                                    bool blnDetail = objOrden.Activo;
                                                    if (!blnDetail)
                                                    {
                                                        IsBanderaOrden = true;
                                                        if (!blnDetail)
                                                        {
                                                            objWSTransferParam.ErrorFlag = true;
                                                            xmlLog.LogText.Append().Value = Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive;
                                                            if (idLogWebService > 0)
                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.DetailNotAdded + " : " + Resources.LogMessages.OrderInctive, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        intLinea = 0;
                                                        // Dots are stripped and spaces trimmed before
                                                        // parsing the item number, so '010.' gives 10. Text
                                                        // that still fails to parse leaves 0, because
                                                        // TryParse sets its out value to 0 on failure.
                                                        int.TryParse(xmlIten.Item.Value.Replace(".", "").Trim().Replace(".", "").Trim(), out intLinea);
                                                        objOrderDetail.Item = intLinea;
                                                        objOrderDetailFinder = new Objects.OrdenDetalleFinder();
                                                        objOrderDetailFinder.IdOrden = objOrderDetail.IdOrden;
                                                        objOrderDetailFinder.Item = objOrderDetail.Item;
                                                        // When a line with the same order id and item number
                                                        // already exists, its id is kept and blnResult
                                                        // switches this line to the update path.
                                                        objListaDetalle = objOrdenDetalleBLL.SelectByItem(objOrderDetailFinder);
                                                        if (objListaDetalle.Count > 0)
                                                        {
                                                            objOrderDetail.IdPartesXOrdenCompra = objListaDetalle[0].IdPartesXOrdenCompra;
                                                            blnResult = false;
                                                        }
                                                        string strCompanyPartNumber = xmlIten.PartModel2.First.CompanyPartNumber.First.Value;
                                                        // The part type code is the first character of the
                                                        // part model's Type2 text, so that text must not be
                                                        // empty.
                                                        cTipo = xmlIten.PartModel2.First.Type2.First.Value[0];
                                                        objOrderDetail.IdParte = -1;
                                                        // ValidCompanyPart returns the part id for this
                                                        // company part number, company number and type code,
                                                        // or -1 when the part is unknown.
                                                        intLinea = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(strCompanyPartNumber, strCompanyNumber, cTipo);
                                                        objCatalog = new Objects.Catalogo();
                                                        // The consumption unit is resolved through a catalog
                                                        // entry named after CUM in domain 15. When CUM
                                                        // carries a Type2 value, the matching catalog in
                                                        // domain 67 is looked up and its StringVar1 is
                                                        // copied into StringVar4. SelectUMinsertUpdate then
                                                        // returns the unit id stored as IdUMC.
                                                        objCatalog.IdDominio = 15;
                                                        objCatalog.Name = xmlIten.CUM.First.Name.Value;
                                                        if (xmlIten.CUM.First.Type2.Value != "")
                                                        {
                                                            objCatalogUserUpdated = new Objects.Catalogo();
                                                            objCatalogUserUpdated.Name = xmlIten.CUM.First.Type2.Value;
                                                            objCatalogUserUpdated.IdDominio = 67;//uom group
                                                            objCatalogUserxCompany = objCatalogoBLL2.SelectCatalogTypeMeasureUnit(objCatalogUserUpdated);
                                                            objCatalog.StringVar4 = objCatalogUserxCompany.StringVar1;
                                                        }
                                                        objOrderDetail.IdUMC = objCatalogoBLL2.SelectUMinsertUpdate(objCatalog);
                                                        if (intLinea == -1)
                                                        {
                                                            #region ---PARTE---
                                                            // An unknown part is imported through a small
                                                            // standalone document, PartsModels >
                                                            // Company[CompanyNumber] > PartModel, whose
                                                            // PartModel children are copies of the line's part
                                                            // model children. That document is passed to the
                                                            // part model import.
                                                            System.Xml.XmlNode part = xmlIten.PartModel2.First.Node;
                                                            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                                                            System.Xml.XmlElement eltPartsModels = xmlDoc.CreateElement("PartsModels");
                                                            xmlDoc.AppendChild(eltPartsModels);

                                                            System.Xml.XmlElement eltCompany = xmlDoc.CreateElement("Company");
                                                            string ids = xmlIten.CompanyNumber.First.Value;
                                                            eltCompany.SetAttribute("CompanyNumber", ids);
                                                            eltPartsModels.AppendChild(eltCompany);

                                                            System.Xml.XmlElement eltPart = xmlDoc.CreateElement("PartModel");
                                                            System.Xml.XmlNodeList children = part.ChildNodes;
                                                            foreach (System.Xml.XmlNode child in children)
                                                            {
                                                                // A deep ImportNode is needed because
                                                                // XmlNode.AppendChild throws ArgumentException for a
                                                                // node owned by another document; the copy belongs
                                                                // to xmlDoc.
                                                                System.Xml.XmlNode eltchild = eltPart.OwnerDocument.ImportNode(child, true); //replicate
                                                                eltPart.AppendChild(eltchild);
                                                            }
                                                            eltCompany.AppendChild(eltPart);
                                                            BLL.ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
                                                            // The part import reports through its returned
                                                            // XMLDoc and through the shared ErrorFlag.
                                                            Objects.ResultObjects objResponsePartModel = objParteModeloBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
                                                            System.Xml.XmlDocument xmlDocUpdated = objResponsePartModel.XMLDoc;
                                                            // With ErrorFlag set after the part import, each
                                                            // LogText in the returned document that is neither
                                                            // empty nor the OKXML text is copied into the order
                                                            // log and fails the line.
                                                            if (objWSTransferParam.ErrorFlag)
                                                            {
                                                                if (xmlDocUpdated.SelectNodes("descendant::Log") != null)
                                                                {
                                                                    foreach (System.Xml.XmlNode xmlNode in xmlDocUpdated.SelectNodes("descendant::LogText"))
                                                                    {
                                                                        // The single | on two booleans evaluates both sides
                                                                        // and yields the same result as ||.
                                                                        if (!(xmlNode.InnerText == string.Empty | xmlNode.InnerText == Resources.LogMessages.OKXML))
                                                                        {
                                                                            xmlLog.LogText.Append().Value = xmlNode.InnerText;
                                                                            if (idLogWebService > 0)
                                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, xmlNode.InnerText, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                            IsBanderaOrden = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // After a successful part import, the part id is
                                                            // fetched again. With a PartBySupplier element,
                                                            // ProcessesPartBySupplier handles the supplier
                                                            // relation and its return value, true meaning
                                                            // failure, becomes IsBanderaOrden. Without it,
                                                            // addPartXSuppler links the part, its consumption
                                                            // unit, intIDCompania and the supplier number with
                                                            // the code 'L'.
                                                            if (!IsBanderaOrden)
                                                            {
                                                                intLinea = SupplyTrack.Objects.WebServiceValidation.ValidCompanyPart(strCompanyPartNumber, strCompanyNumber, cTipo);
                                                                objOrderDetail.IdParte = intLinea;

                                                                if (xmlIten.PartBySupplier2.Exists)
                                                                {
                                                                    IsBanderaOrden = ProcessesPartBySupplier(xmlIten.PartBySupplier2.First, xmlLog, idLogWebService, xmlIten.PartModel2.First.Type2.First.Value[0]);
                                                                }
                                                                else
                                                                    SupplyTrack.Objects.WebServiceValidation.addPartXSuppler(objOrderDetail.IdParte, objOrderDetail.IdUMC, intIDCompania, xmlIten.SupplierNumber.First.Value, "L");
                                                            }
                                                            #endregion
                                                        }
                                                        else
                                                        {
                                                            // For a known part, the supplier relation is checked
                                                            // against the line supplier saved in intIdEntidadP.
                                                            // ProcessesPartBySupplier runs only when no valid
                                                            // relation is found.
                                                            objOrderDetail.IdParte = intLinea;
                                                            if (xmlIten.PartBySupplier2.Exists)
                                                            {
                                                                DAL.PartsXSupplierDAL objPartsXSupplierDAL = new DAL.PartsXSupplierDAL();
                                                                Objects.PartsXSupplierFinder objPartsXSupplierFinder = new Objects.PartsXSupplierFinder();
                                                                System.Collections.Generic.IList<Objects.PartsXSupplier> lstPartsXSupplier = new System.Collections.Generic.List<Objects.PartsXSupplier>();
                                                                objPartsXSupplierFinder.IdParte = intLinea;
                                                                objPartsXSupplierFinder.IdProveedor = intIdEntidadP;
                                                                lstPartsXSupplier = objPartsXSupplierDAL.SelectValidPartXSupplier(objPartsXSupplierFinder);
                                                                if (lstPartsXSupplier.Count == 0)
                                                                {
                                                                    IsBanderaOrden = ProcessesPartBySupplier(xmlIten.PartBySupplier2.First, xmlLog, idLogWebService, xmlIten.PartModel2.First.Type2.First.Value[0]);
                                                                }
                                                            }
                                                            else
                                                                SupplyTrack.Objects.WebServiceValidation.addPartXSuppler(objOrderDetail.IdParte, objOrderDetail.IdUMC, intIDCompania, xmlIten.SupplierNumber.First.Value, "L");
                                                        }
                                                        // Description and delivery date come from the line;
                                                        // the delivery date is parsed with the current
                                                        // culture.
                                                        objOrderDetail.Descripcion = xmlIten.PartModel2.First.Description2.First.DisplayDescription.Value;
                                                        strValue = xmlIten.DeliveryDate.First.Value.ToString();
                                                        objOrderDetail.FechaEntrega = System.DateTime.Parse(strValue);
                                                        // Unit price is required and parsed with
                                                        // decimal.Parse under the current culture, so the
                                                        // decimal separator in the XML must match that
                                                        // culture.
                                                        string strEntity1 = xmlIten.UnitPrice.First.Value.ToString();
                                                        if (strEntity1.Length == 0)
                                                        {
                                                            IsBanderaOrden = true;
                                                            xmlLog.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            if (idLogWebService > 0)
                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.UnitPriceRequired, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        }
                                                        else
                                                        {
                                                            objOrderDetail.PrecioUnitario = decimal.Parse(strEntity1);
                                                        }
                                                        // The purchase unit is resolved the same way as the
                                                        // consumption unit and stored as IdUMP, and an empty
                                                        // purchase quantity stops the line.
                                                        string strEntity2 = xmlIten.PUMQuantity.First.Value.ToString();
                                                        objCatalog = new Objects.Catalogo();
                                                        objCatalog.IdDominio = 15;
                                                        objCatalog.Name = xmlIten.PUM.First.Name.Value;
                                                        if (xmlIten.PUM.First.Type2.Value != "")
                                                        {
                                                            objCatalogUserUpdated = new Objects.Catalogo();
                                                            objCatalogUserUpdated.Name = xmlIten.PUM.First.Type2.Value;
                                                            objCatalogUserUpdated.IdDominio = 67;//uom group
                                                            objCatalogUserxCompany = objCatalogoBLL2.SelectCatalogTypeMeasureUnit(objCatalogUserUpdated);
                                                            objCatalog.StringVar4 = objCatalogUserxCompany.StringVar1;
                                                        }
                                                        objOrderDetail.IdUMP = objCatalogoBLL2.SelectUMinsertUpdate(objCatalog);
                                                        if (strEntity2.Length == 0)
                                                        {
                                                            IsBanderaOrden = true;
                                                            xmlLog.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            if (idLogWebService > 0)
                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.UnitPriceRequired, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        }
                                                        else
                                                        {
                                                            objOrderDetail.CantidadUMP = decimal.Parse(strEntity2);
                                                        }
                                                        // Consumption quantity is required and parsed with
                                                        // the current culture.
                                                        string strEntity3 = xmlIten.CUMQuantity.First.Value.ToString();
                                                        if (strEntity3.Length == 0)
                                                        {
                                                            IsBanderaOrden = true;
                                                            xmlLog.LogText.Append().Value = Resources.LogMessages.CUMQuantityRequired;
                                                            objWSTransferParam.ErrorFlag = true;
                                                            if (idLogWebService > 0)
                                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.CUMQuantityRequired, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                        }
                                                        else
                                                        {
                                                            objOrderDetail.CantidadUMC = decimal.Parse(strEntity3);
                                                        }
                                                        objCatalog = new Objects.Catalogo();
                                                        objCatalog.IdDominio = 15;
                                                        objCatalog.Name = xmlIten.CUM.First.Name.Value;
                                                        if (xmlIten.CUM.First.Type2.Value != "")
                                                        {
                                                            objCatalogUserUpdated = new Objects.Catalogo();
                                                            objCatalogUserUpdated.Name = xmlIten.CUM.First.Type2.Value;
                                                            objCatalogUserUpdated.IdDominio = 67;//uom group
                                                            objCatalogUserxCompany = objCatalogoBLL2.SelectCatalogTypeMeasureUnit(objCatalogUserUpdated);
                                                            objCatalog.StringVar4 = objCatalogUserxCompany.StringVar1;
                                                        }
                                                        objOrderDetail.IdUMC = objCatalogoBLL2.SelectUMinsertUpdate(objCatalog);
                                                        // Blocked and Comments are copied only when present.
                                                        if (xmlIten.Blocked.Exists)
                                                            objOrderDetail.Bloqueado = xmlIten.Blocked.First.Value;
                                                        if (xmlIten.Comments.Exists)
                                                            objOrderDetail.Comments = xmlIten.Comments.First.Value;
                                                        // An update of an existing line is checked against
                                                        // the first invoice detail recorded for it. Part,
                                                        // purchase unit and consumption unit must match, and
                                                        // the purchase quantity may not fall below the
                                                        // invoiced one. With 40 units invoiced, a new
                                                        // quantity of 30 fails with PUMQuantityLower, while
                                                        // 40 or 50 passes. Several mismatches each append
                                                        // their own message.
                                                        if (!blnResult)
                                                        {
                                                            #region---FACTURADETALLE--
                                                            objFacturaDetfinder = new Objects.FacturaDetalleFinder();
                                                            objFacturaDetfinder.IdPartesXOrdenCompra = objOrderDetail.IdPartesXOrdenCompra;
                                                            objListaDetalleFac = objfacturaDetalleBLL.SelectByOrderDetail(objFacturaDetfinder);
                                                            if (objListaDetalleFac.Count > 0)
                                                            {
                                                                ObjFacturaDetalle = objListaDetalleFac[0];
                                                                if (objOrderDetail.IdParte != ObjFacturaDetalle.IdParte)
                                                                {
                                                                    IsBanderaOrden = true;
                                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.DifferentPart;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    if (idLogWebService > 0)
                                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.DifferentPart, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                }
                                                                if (objOrderDetail.IdUMP != ObjFacturaDetalle.IdUMP)
                                                                {
                                                                    IsBanderaOrden = true;
                                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.DifferentPUM;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    if (idLogWebService > 0)
                                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.DifferentPUM, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                }
                                                                if (objOrderDetail.IdUMC != ObjFacturaDetalle.IdUMC)
                                                                {
                                                                    IsBanderaOrden = true;
                                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.DifferentCUM;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    if (idLogWebService > 0)
                                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.DifferentCUM, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                }
                                                                if (objOrderDetail.CantidadUMP < ObjFacturaDetalle.CantidadUMP)
                                                                {
                                                                    IsBanderaOrden = true;
                                                                    xmlLog.LogText.Append().Value = Resources.LogMessages.PUMQuantityLower;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                    if (idLogWebService > 0)
                                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.PUMQuantityLower, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                                }
                                                            }
                                                            #endregion
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Only IsBanderaOrden is checked here, since the line
                                        // failures above raise only that flag.
                                        if (IsBanderaOrden)
                                        {
                                            //do nothing
                                        }
                                        else if (blnResult)
                                        {
                                            #region ---DETAIL INSERT---
                                            // InsertOrderDetail returns the new line id.
                                            int intLineItem = objOrdenDetalleBLL.InsertOrderDetail(objOrderDetail);
                                            if (blcolor)
                                            {
                                                int x;
                                                x = CreateRelease(intLineItem, objOrderDetail.CantidadUMP, objOrderDetail.Item, xmlLog);
                                                if (x == -1)
                                                {
                                                    bool bandCustum = true;
                                                    objResponse.Band = bandCustum;
                                                }
                                            }
                                            // With the ClosedOrderAsSpotBuy setting on, IsSpotBuy
                                            // is asked about the saved line, and a true answer is
                                            // logged as OrderAsSpotBuy.
                                            if (new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("ClosedOrderAsSpotBuy").BoolResult)
                                            {
                                                if (objOrderBLL.IsSpotBuy(objOrderDetail))
                                                {
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.OrderAsSpotBuy, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            #region ---DETAIL UPDATE---
                                            // The stored line is read first. ModificationDate is
                                            // set to the local time only when the consumption
                                            // quantity or the unit price differs, for example a
                                            // price going from 10.00 to 12.50; changes to other
                                            // fields do not set it here.
                                            Objects.OrdenDetalle objExisteOrdenDetalleMOD = objOrdenDetalleBLL.Select(objOrderDetail.IdPartesXOrdenCompra);
                                            if ((objExisteOrdenDetalleMOD.CantidadUMC != objOrderDetail.CantidadUMC) || (objExisteOrdenDetalleMOD.PrecioUnitario != objOrderDetail.PrecioUnitario))
                                            {
                                                objOrderDetail.ModificationDate = System.DateTime.Now;
                                            }
                                            objOrdenDetalleBLL.UpdateOrderDetail(objOrderDetail);
                                            if (blcolor)
                                            {
                                                int x;
                                                x = CreateRelease(objOrderDetail.IdPartesXOrdenCompra, objOrderDetail.CantidadUMP, objOrderDetail.Item, xmlLog);
                                                if (x == -1)
                                                {
                                                    bool bandCustum = true;
                                                    objResponse.Band = bandCustum;
                                                }
                                            }
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.RegisterUpdate, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                            #endregion
                                        }
                                    }
                                }
                            }
                            else if (xmlPurchaseOrden.Classification.First.Value == "S")
                            {
                                // Service lines take the order number and company from the header
                                // instead of from the line.
                                foreach (XmlV2Class.Purchase_Order.ServiceItemsType xmlAgregar in xmlPurchaseOrden.ServiceItems)
                                {
                                    //TAG "Service Line"
                                    foreach (XmlV2Class.Purchase_Order.Service_Item xmlIten in xmlAgregar.ServiceItem)
                                    {
                                        blnResult = true;
                                        strIDCompany = xmlPurchaseOrden.OrderNumber.Value;

                                        objOrderDetail.NumeroOrden = strIDCompany;
                                        objOrderDetail.IdCompania = objOrderProcess.IdCompania;

                                        // The supplier id is looked up again from the header
                                        // supplier company and passed straight to the order
                                        // lookup, whose result becomes the line's IdOrden.
                                        intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidSupplier(xmlPurchaseOrden.SupplierLocation.First.Company.First.CompanyNumber.Value, xmlPurchaseOrden.Company.First.CompanyNumber.Value);

                                        intIdEntidad = SupplyTrack.Objects.WebServiceValidation.ValidPurchseOrder(objOrderDetail.IdCompania, intIdEntidad, strIDCompany);
                                        objOrderDetail.IdOrden = intIdEntidad;
                                        // Unlike material lines, the service item number is parsed
                                        // with int.Parse, so a non-numeric item throws and aborts
                                        // the header through the outer handler.
                                        objOrderDetail.Item = int.Parse(xmlIten.Item.Value.ToString());

                                        objOrderDetailFinder = new Objects.OrdenDetalleFinder();
                                        objOrderDetailFinder.IdOrden = objOrderDetail.IdOrden;
                                        objOrderDetailFinder.Item = objOrderDetail.Item;
                                        // An existing line with this order id and item number
                                        // switches the line to the update path.
                                        objListaDetalle = objOrdenDetalleBLL.SelectByItem(objOrderDetailFinder);
                                        if (objListaDetalle.Count > 0)
                                        {
                                            // el item existe, hay actualizacion de orden.
                                            objOrderDetail.IdPartesXOrdenCompra = objListaDetalle[0].IdPartesXOrdenCompra;
                                            blnResult = false;
                                        }

                                        ServiceBLL ObjServiceBLL = new ServiceBLL(objLoginInfo);
                                        Objects.Service objService = new Objects.Service();
                                        System.Collections.Generic.IList<Objects.Service> objListaService = new System.Collections.Generic.List<Objects.Service>();
                                        // The service is looked up by its number and must exist
                                        // with a positive part id, which becomes the line's
                                        // IdParte; otherwise the line fails with
                                        // InvalidNumberService.
                                        objService.NumeroServicio = xmlIten.Service2.First.Number.First.Value;
                                        objListaService = ObjServiceBLL.Select(objService);

                                        if (objListaService.Count > 0 && objListaService[0].IdParte > 0)
                                        {
                                            objOrderDetail.IdParte = objListaService[0].IdParte;
                                        }
                                        else
                                        {
                                            IsBanderaOrden = true;
                                            xmlLog.LogText.Append().Value = Resources.LogMessages.InvalidNumberService;
                                            objWSTransferParam.ErrorFlag = true;
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.InvalidNumberService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                        }

                                        #region ---UNIT PRICE---
                                        //unit price -- Talmero sends only  unit price for service lines no part, no quantity.
                                        string strEntity1 = xmlIten.UnitaryPrice.First.Value.ToString();
                                        // The unit price is required and parsed with the current
                                        // culture.
                                        if (strEntity1.Length == 0)
                                        {
                                            IsBanderaOrden = true;
                                            xmlLog.LogText.Append().Value = Resources.LogMessages.UnitPriceRequired;
                                            objWSTransferParam.ErrorFlag = true;
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.UnitPriceRequired, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                        }
                                        else
                                        {
                                            objOrderDetail.PrecioUnitario = decimal.Parse(strEntity1);
                                        }
                                        #endregion
                                        if (xmlIten.Comments.Exists)
                                            objOrderDetail.Comments = xmlIten.Comments.First.Value;

                                        // Insert and update mirror the material path, but updates
                                        // go through UpdateOrderDetailService.
                                        if (IsBanderaOrden)
                                        {
                                            //do nothing
                                        }
                                        else if (blnResult)
                                        {
                                            objOrdenDetalleBLL.InsertOrderDetail(objOrderDetail);
                                            if (new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("ClosedOrderAsSpotBuy").BoolResult)
                                            {
                                                if (objOrderBLL.IsSpotBuy(objOrderDetail))
                                                {
                                                    if (idLogWebService > 0)
                                                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.OrderAsSpotBuy, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Objects.OrdenDetalle objExisteOrdenDetalleMOD = objOrdenDetalleBLL.Select(objOrderDetail.IdPartesXOrdenCompra);
                                            if ((objExisteOrdenDetalleMOD.CantidadUMC != objOrderDetail.CantidadUMC) || (objExisteOrdenDetalleMOD.PrecioUnitario != objOrderDetail.PrecioUnitario))
                                            {
                                                objOrderDetail.ModificationDate = System.DateTime.Now;
                                            }
                                            objOrdenDetalleBLL.UpdateOrderDetailService(objOrderDetail);
                                            if (idLogWebService > 0)
                                                SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlIten.Node, Resources.LogMessages.RegisterUpdate, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));

                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region ---REVIEW---
                        // Notification runs when no order-level failure was flagged and a header
                        // id exists. The 'Generar' or 'Modificar' choice reads blnResult, which at
                        // this point holds the value left by the header match or by the last
                        // detail line processed.
                        if (!IsBanderaOrden && intIDOC != -1)
                        {
                            string strTipoDetalle = "Generar";
                            if (!blnResult)
                                strTipoDetalle = "Modificar";

                            // EnviarNotificacion receives the document code 'OC', the action, the
                            // header id and intCompania. When it returns true and the base class's
                            // MessageExeption is not empty, Band is raised on the response.
                            if (EnviarNotificacion("OC", strTipoDetalle, intIDOC, intCompania))
                            {
                                if (base.MessageExeption != string.Empty)
                                {
                                    objResponse.Band = true;
                                }
                            }
                        }
                        #endregion

                        #region ---EVENTOS---
                        // The creation event fires only after an insert, not an update, and only
                        // when the PORequiredPOSent setting is on. The using block disposes the
                        // event object right after IdPurchaseOrder is set from IdOrdenCompra.
                        if (blExistsOrder == true)
                        {
                            if (new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("PORequiredPOSent").BoolResult)
                            {
                                using (Events.PurchaseOrderCreatedWebService objEvents = new Events.PurchaseOrderCreatedWebService())
                                {
                                    objEvents.IdPurchaseOrder = objOrderProcess.IdOrdenCompra;
                                }
                            }
                        }
                        #endregion
                    }
                    #region ---RESULT---
                    // Success is reported when IsBanderaOrden, ErrorFlag and IsBandera are all
                    // clear; this also runs when UpdatePO handled the header and the import block
                    // was skipped. The '{0}' placeholder in the message is replaced by the order
                    // number.
                    if (!IsBanderaOrden && !objWSTransferParam.ErrorFlag && !IsBandera)
                    {
                        xmlLog.LogText.Append().Value = Resources.LogMessages.PurchaseOrderTransferredSuccessfully.Replace("{0}", xmlPurchaseOrden.OrderNumber.Value);
                        // When a license web service is configured, licenses are requested for the
                        // header only if the detail finder, with SoloDetalles and Compra set,
                        // returns at least one line for it.
                        if (SupplyTrack.Tools.ApplicationSettings.LicenseWebService != string.Empty)
                        {
                            Objects.OrdenDetalleFinder finder = new Objects.OrdenDetalleFinder();
                            finder.IdOrden = intIDOC;
                            finder.SoloDetalles = true;
                            finder.Compra = true;//compra = true, venta = false
                            BLL.OrdenDetalleBLL objODBLL = new BLL.OrdenDetalleBLL(objLoginInfo);
                            if (objODBLL.Select(finder).Count > 0)
                            {
                                GetLicenses(intIDOC, -1, SupplyTrack.Tools.ApplicationSettings.LicenseWebService);
                            }
                        }
                    }
                    #endregion
                }
                catch (System.Exception e)
                {
                    // The exception is wrapped with its own message, a generic loading text and
                    // the order number substituted for '#orderNumber#'. It is saved to the error
                    // log, recorded in the web-service log when one exists, and rethrown to the
                    // caller.
                    SupplyTrack.Exceptions.SupplyTrackUnhandledException stUnhandledOWSexception = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(e.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + Resources.LogMessages.WS_UnhandledExceptionPurchaseOrders.Replace("#orderNumber#", xmlPurchaseOrden.OrderNumber.Value), e);
                    ErrorLogBLL.InsertErrorLog(stUnhandledOWSexception, objLoginInfo);
                    if (idLogWebService > 0)
                        SupplyTrack.Objects.WebServiceClass.RegisterLog(objLoginInfo, idLogWebService, xmlPurchaseOrden.Node, stUnhandledOWSexception.Message, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.PurchaseOrders, xmlPurchaseOrden.Node));

                    throw stUnhandledOWSexception;
                }
            }
            // A Log element that received no text is removed, so the returned document carries no
            // empty log.
            if (xmlLog.LogText.Exists != true)
            {
                xmlOrders.Log2.Remove();
            }
            // Together the two conditions mean idLogWebService is positive; FinishExecution is
            // called for that log id only then.
            if (idLogWebService != 0 && idLogWebService > 0)
                SupplyTrack.Objects.WebServiceClass.FinishExecution(idLogWebService);
            // The caller's XmlDocument is reloaded from the wrapper's inner XML, so the same
            // object returned in XMLDoc now contains the appended log texts or lacks the removed
            // Log element.
            XMLDoc.LoadXml(xmlOrder.Node.InnerXml);
            objResponse.XMLDoc = XMLDoc;
            return objResponse;
        }
    }
}
