/*
 * Exposes a SOAP web method that takes a bill-of-lading XML document and credentials, checks it
 * against an XSD, and stores each BL element as a transport document. For each BL it also stores
 * receiver relations, one packing list per invoice with its detail rows, and a shipper relation,
 * then sends a notification. Codes and tax ids from the XML become database ids through private
 * lookup helpers, and each helper returns -1 unless exactly one row matches. A BL that fails a
 * check is skipped after its stored rows are removed, and a copy of it with Log messages goes into
 * an error document. The caller gets that document if any BL failed, and otherwise a Result
 * element with an OK or invalid-XML message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml.Linq;
using System.Xml;
using SupplyTrack.BLL;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Carga BL E-mail al WMS
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.LoadBillOfLading")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class LoadBillOfLading : System.Web.Services.WebService
    {
        public LoadBillOfLading()
        {
        }

        /// <summary>
        /// Método encargado de cargar BL's a ASN
        /// </summary>
        /// <param name="XMLdoc">Archivo xml de entrada</param>
        /// <param name="login">Usuario</param>
        /// <param name="password">Contraseña</param>
        /// <param name="mails">Mails de notificación (no se utiliza)</param>
        /// <returns>Retorna si el ASN se insertó con éxito</returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument InsertBillOfLading(XmlDocument XMLdoc, string login, string password, string mails)
        {
            string result;
            LoginInfo objLoginInfo  = new LoginInfo();
            XmlDataDocument xmld    = new XmlDataDocument();
            LogWebService objLog    = new LogWebService();

            string strTransportTypeCode = string.Empty;
            // int.MinValue, DateTime.MinValue and empty strings mark values not yet resolved. The
            // lookup helpers return -1, not int.MinValue, when they do not find exactly one row.
            int intTransportType	    = int.MinValue;
            int count                   = 0;
            XElement objBOL;
            
            string strCompanyName       = string.Empty;
            string strBillOfLadingNo    = string.Empty;
            string strOperationType     = string.Empty;

            string strOriginName        = string.Empty;
            string strOriginTAXID       = string.Empty;
            int originIdSupplier        = int.MinValue;

            string strOriginCity        = string.Empty;
            string strOriginState       = string.Empty;
            string strOriginCountry     = string.Empty;
            
            int originIdCatalogCityState		= int.MinValue;
            int originIdSupplierLocation		= int.MinValue;

            // Transportista
            string strTransportName             = string.Empty;
            string strTransportTAXID            = string.Empty;
            int transportIdSupplier             = int.MinValue;

            DateTime departureDate              = DateTime.MinValue;
            string strCurrencyCode              = string.Empty;
            string strEquipment                 = string.Empty;
            string strNumberEquipment           = string.Empty;
            decimal totalVolume                 = 0;
            decimal totalWeight                 = 0;
            string strPaymentType               = string.Empty;
            string strChargeType                = string.Empty;
            string strServiceType               = string.Empty;

            int originIdLocation                = int.MinValue;

            // Set to 1 whenever a BL is rejected and never reset. At the end it decides whether
            // the error document or the OK result is returned.
            int isOK                            = 0;
            // Holds the BL-level reason for the current destination or invoice failure, written
            // into a Log element on the rejected BL.
            string strLocalLog                  = string.Empty;

            #region POC
            
            // Filled by getDestinationList with the Destination elements that follow the current
            // BL as siblings, not its children.
            IList<XElement> lsDestination       = new List<XElement>();

            string strDestinationTAXID          = string.Empty;

            string strDestinationCity           = string.Empty;
            string strDestinationState          = string.Empty;
            string strDestinationCountry        = string.Empty;

            // A single receiver-relation object is reused for every destination of every BL.
            // IdReceiver, IdReceiverLocation and IdTransportDocument are overwritten before each
            // insert.
            RelReceiversBL objRelReceiversBL    = new RelReceiversBL();

            int destinationIdSupplier			= int.MinValue;
            int destinationIdCatalogCityState   = int.MinValue;
            // After the destination loop this holds the location of the last destination
            // processed, and every packing-list detail row of the BL takes it as IdLocation. A BL
            // with no destinations keeps the value left by the previous BL, or int.MinValue for
            // the first one.
            int destinationIdSupplierLocation   = int.MinValue;

            #endregion

            #region Invoice

            EntidadFinder oSupplierFinder   = new EntidadFinder();
            Entidad oSupplierEntity         = new Entidad();

            string strInvoiceTAXID          = string.Empty;
            string strInvoiceFolio          = string.Empty;

            int idInvoiceProveedor          = int.MinValue;
            IList<Entidad> ilProveedor      = new List<Entidad>();
            Factura oFactura                = new Factura();
            FacturaFinder oFacturaFinder    = new FacturaFinder();
            IList<Factura> lsFacturas       = new List<Factura>();

            string strInvoicePargNo = string.Empty;
            string strUnitMeasure   = string.Empty;
            int UnitMeasureId       = -1;
            decimal intQuantity     = 0;
            string strPackageType   = string.Empty;
            // Optional per-detail values read from attributes. Null means the attribute was
            // absent, and the detail row then stores 0, or -1 for the package type.
            int? iPackageTypeId     = null;
            int? iPQuantity         = null;
            decimal? dWeight        = null;
            decimal? dgWeight       = null;
            decimal? dPrice         = null;
            decimal? dHeight        = null;
            decimal? dLength        = null;
            decimal? dWidth         = null;
            decimal? dQutW          = null;
            
            CatalogoFinder finderUnidadMedida       = new CatalogoFinder();
            IList<Catalogo> ilUnidadMedida			= new List<Catalogo>();
            FacturaDetalleFinder finderFacDetalle   = new FacturaDetalleFinder();
            IList<FacturaDetalle> lfacDetalle       = new List<FacturaDetalle>();
            FacturaDetalle oFacDetalle              = new FacturaDetalle();
            
            PartsXSupplierFinder finderPartXSupplier = new PartsXSupplierFinder();
            IList<PartsXSupplier> partsXSupplierList = new List<PartsXSupplier>();
            int partId                               = int.MinValue;
            PartsXSupplier partXSupplier             = new PartsXSupplier();
            
            UbicacionFinder oUbicacionFinder        = new UbicacionFinder();
            IList<Ubicacion> lsUbicacion            = new List<Ubicacion>();
            int IdUbicacion                         = int.MinValue;
            int IdUbicacionO                        = int.MinValue;
            int IdDestType                          = int.MinValue;
            int IdOriginType                        = int.MinValue;
            int IdTransType                         = int.MinValue;
            int IdPackType                          = int.MinValue;
            int IdWeightType                        = int.MinValue;
            // A single transport-document object is reused for every BL. Each iteration overwrites
            // the fields it sets before Insert.
            DocumentoTransporte oDocExp             = new DocumentoTransporte();
            int rownum                              = int.MinValue;
            int idOrden                             = int.MinValue;
            RelShippersBL oRelShippersBL            = new RelShippersBL();
            
            EquipmentFinder oEquipmentFinder        = new EquipmentFinder();
            IList<Equipment> lsEquipment            = new List<Equipment>();
            int EquipmentId                         = int.MinValue;
            
            PackingList oPackingList                = new PackingList();
            int packingListId                       = int.MinValue;
            int intColumn                           = int.MinValue;
            int intRow                              = int.MinValue;

            PackingListDetail oPackingListDetail    = new PackingListDetail();
            #endregion

            try
            {
                // If GetLoginInfo yields null, no input is read and control falls through to the
                // final return null.
                objLoginInfo = WebServiceClass.GetLoginInfo(login, password);
                XmlDataDocument xmlDataDocument = new XmlDataDocument();

                if (objLoginInfo != null)
                {
                    // All business-layer objects are created once per call with the same login
                    // info and shared by every BL in the loop.
                    EntidadBLL objEntidadBLL            = new EntidadBLL(objLoginInfo);

                    FacturaBLL objFacturaBLL            = new FacturaBLL(objLoginInfo);
                    FacturaDetalleBLL objFacDetBLL      = new FacturaDetalleBLL(objLoginInfo);
                    CatalogoBLL objCatalogoBLL          = new CatalogoBLL(objLoginInfo);
                    PartsXSupplierBLL PartsXSupplierBLL = new PartsXSupplierBLL(objLoginInfo);
                    UbicacionBLL objUbicacionBLL        = new UbicacionBLL(objLoginInfo);
                    DocumentoTransporteBLL objDocExpBLL = new DocumentoTransporteBLL(objLoginInfo);
                    RelShippersBLBLL oRelShippersBLBLL  = new RelShippersBLBLL(objLoginInfo);
                    RelReceiversBLBLL oRelReceiversBLBLL = new RelReceiversBLBLL(objLoginInfo);
                    EquipmentBLL objEquipmentBLL        = new EquipmentBLL(objLoginInfo);
                    PackingListBLL objPackingListBLL    = new PackingListBLL(objLoginInfo);
                    PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(objLoginInfo);

                    // The request is reparsed from its OuterXml into a new XmlDataDocument.
                    // ValidateXML receives that copy and the schema path mapped under the service
                    // folder.
                    xmlDataDocument.LoadXml(XMLdoc.OuterXml);
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\BillOfLading.xsd"), xmlDataDocument))
                    {
                        // The validated copy is read into LINQ to XML through an XmlNodeReader.
                        // objXDocument starts as an empty Root and only ever collects rejected BLs
                        // and their reasons.
                        XDocument xDocument             = XDocument.Load(new XmlNodeReader(xmlDataDocument));
                        XDocument objXDocument          = new XDocument(new XElement("Root"));
                        XElement xElement               = xDocument.Root;

                        // Company is required here: Attribute returns null when it is missing,
                        // .Value then throws, and the catch reports the error. Writing the value
                        // back leaves the attribute as it was.
                        strCompanyName                  = xElement.Attribute("Company").Value;
                        xElement.SetAttributeValue("Company", strCompanyName);

                        XElement objNodePadre           = xElement.Element("Log");
                        // RemoveNodes empties an existing Log element but keeps the element, so
                        // only messages added during this call appear under it.
                        if (objNodePadre != null) objNodePadre.RemoveNodes();

                        #region TO

                        #region Obtener la compania a partir del número de entidad
                        // The root Company attribute is matched by entity number. The entity found
                        // becomes IdCompania of every transport document, and its
                        // IdDefaultLocation is the fallback for origins and destinations without
                        // city, state and country.
                        oSupplierFinder 				    = new EntidadFinder();
                        oSupplierFinder.NumeroEntidad 	    = xElement.Attribute("Company").Value;
                        ilProveedor 					    = objEntidadBLL.Select(oSupplierFinder);

                        // When the number matches zero or several entities, destinationIdSupplier
                        // stays int.MinValue.
                        if (ilProveedor.Count == 1)
                            destinationIdSupplier = ilProveedor[0].IdEntidad;

                        #endregion

                        #endregion

                        // Each BL is handled on its own. A rejection records it in objXDocument
                        // and moves on with continue, while BLs stored earlier in the loop stay
                        // stored.
                        IEnumerable<XElement> xmlBOL = xElement.Elements("BL");
                        foreach (XElement xElementBOL in xmlBOL)
                        {
                            // Clears Log content on the BL so that only this call's messages go
                            // into its copy in the error document.
                            XElement xElementBOLLog = xElementBOL.Element("Log");
                            if (xElementBOLLog != null) xElementBOLLog.RemoveNodes();
                            
                            strTransportTypeCode        = xElementBOL.Attribute("TransportType").Value;
                            // getIdTransportType matches the code among active transport types in
                            // the user's culture and returns -1 unless exactly one matches.
                            intTransportType            = getIdTransportType(objLoginInfo, strTransportTypeCode);

                            strBillOfLadingNo           = xElementBOL.Attribute("WayBillNumber").Value;
                            strOperationType            = xElementBOL.Attribute("OperationType").Value;

                            #region datos generales

                            // The origin and transport-supplier checks run before anything is
                            // inserted for this BL, so rejecting the BL at these points needs no
                            // clean-up.
                            strOriginName               = xElementBOL.Attribute("OriginCompanyName").Value;
                            strOriginTAXID              = xElementBOL.Attribute("OriginTAXID").Value;

                            // The origin company is found by its tax id (RFC) among active
                            // entities. Anything below 1 means no single match.
                            originIdSupplier            = getIdEntidad(objLoginInfo, strOriginTAXID);
                            if (originIdSupplier < 1)
                            {
                                ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.OriginCompanyNotFound);
                                isOK = 1;
                                continue;
                            }

                            // All three origin attributes must be present to resolve a specific
                            // location. If any is missing, the root company's default location is
                            // used, not the origin supplier's.
                            if (xElementBOL.Attribute("OriginCity") != null && xElementBOL.Attribute("OriginState") != null && xElementBOL.Attribute("OriginCountry") != null)
                            {
                                strOriginCountry    = xElementBOL.Attribute("OriginCountry").Value;
                                strOriginState      = xElementBOL.Attribute("OriginState").Value;
                                strOriginCity       = xElementBOL.Attribute("OriginCity").Value;

                                originIdCatalogCityState = getIdCatalogoCityStateCountry(objLoginInfo, strOriginCity, strOriginState, strOriginCountry);
                                // Both origin checks compare with -1, the value the helpers return
                                // when they do not find exactly one row.
                                if (originIdCatalogCityState == -1)
                                {
                                    ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.OriginCityNotFound);
                                    isOK = 1;
                                    continue;
                                }

                                // The origin location must belong to the origin supplier and lie
                                // in the resolved city.
                                originIdSupplierLocation    = getIdUbicacion(objLoginInfo, originIdSupplier, originIdCatalogCityState);
                                if (originIdSupplierLocation == -1)
                                {
                                    ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.SupplierLocationNotFound);
                                    isOK = 1;
                                    continue;
                                }
                            }
                            else
                            {
                                originIdSupplierLocation = ilProveedor[0].IdDefaultLocation;
                            }

                            strTransportTAXID = xElementBOL.Attribute("TAXID").Value;

                            // The carrier is resolved the same way as the origin, by tax id among
                            // active entities.
                            transportIdSupplier = getIdEntidad(objLoginInfo, strTransportTAXID);
                            if(transportIdSupplier < 1)
                            {
                                ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.TransportSupplierNotFound);
                                isOK = 1;
                                continue;
                            }

                            strCurrencyCode                 = xElementBOL.Attribute("Currency").Value;
                            // The currency id is not checked, so a code without a single match is
                            // stored as -1 on the document and packing lists.
                            int currencyId                  = getIdCurrency(objLoginInfo, strCurrencyCode);

                            // DateTime.Parse and Decimal.Parse use the server's current culture.
                            // An unparsable value throws, and the catch ends the whole call with
                            // an error result.
                            departureDate                   = DateTime.Parse(xElementBOL.Attribute("DepartureDate").Value);
                            
                            strEquipment                    = xElementBOL.Attribute("Equipment").Value;
                            
                            oEquipmentFinder                = new EquipmentFinder();
                            // Equipment is matched by code in the user's culture, and the first
                            // row returned supplies EquipmentId.
                            oEquipmentFinder.Code           = strEquipment;
                            oEquipmentFinder.Culture        = objLoginInfo.Culture;
                            lsEquipment                     = objEquipmentBLL.Select(oEquipmentFinder);
                            EquipmentId                     = lsEquipment[0].IdCatalogo;

                            strNumberEquipment              = xElementBOL.Attribute("NumberEquipment") != null ? xElementBOL.Attribute("NumberEquipment").Value : string.Empty;
                            totalVolume                     = Decimal.Parse(xElementBOL.Attribute("TotalVolume").Value);
                            totalWeight                     = Decimal.Parse(xElementBOL.Attribute("TotalWeight").Value);
                            strPaymentType                  = xElementBOL.Attribute("PaymentType").Value;
                            
                            // The attribute name is Chargetype with a lowercase t, and it must
                            // match the schema as written.
                            strChargeType                   = xElementBOL.Attribute("Chargetype").Value;
                            int chargeTypeId                = getIdChargeType(objLoginInfo, strChargeType);

                            // ServiceType is optional. When it is absent, the lookup runs with an
                            // empty code and returns -1 unless exactly one type matches it.
                            strServiceType                  = xElementBOL.Attribute("ServiceType") != null ? xElementBOL.Attribute("ServiceType").Value : string.Empty;
                            int serviceTypeId             = getIdTransportServiceType(objLoginInfo, strServiceType);

                            oDocExp.IdTipoTransporte        = intTransportType;
                            // OperationType "I" maps to 1, and any other value maps to 2.
                            oDocExp.TipoOperacion           = strOperationType == "I" ? 1 : 2;
                            oDocExp.IdTransportista         = transportIdSupplier;
                            oDocExp.Guia1                   = strBillOfLadingNo;
                            oDocExp.FechaSalida             = departureDate;
                            oDocExp.IdCompania              = destinationIdSupplier;
                            oDocExp.IdMoneda                = currencyId;
                            oDocExp.CreatedBy               = login;
                            oDocExp.DateCreated             = DateTime.Today;

                            // Insert returns the new document id, idOrden, which links every
                            // receiver, packing-list and shipper row created below. From here on,
                            // a rejection has stored rows to remove.
                            idOrden                         = objDocExpBLL.Insert(oDocExp);

                            #endregion

                            #region destinations

                            // Destinations are resolved and stored before any invoice, so an
                            // invoice failure has receiver rows to delete as well.
                            lsDestination               = getDestinationList(xElementBOL);

                            bool destinationError       = false;
                            strLocalLog                 = string.Empty;
                            // The loop stops at the first failing destination. strLocalLog keeps
                            // the specific reason, and destinationError triggers the clean-up
                            // after the loop.
                            foreach (XElement destination in lsDestination)
                            {
                                strDestinationTAXID     = destination.Attribute("DestinationTAXID").Value;

                                // The receiver is found by tax id among active entities, the same
                                // lookup used for the origin.
                                objRelReceiversBL.IdReceiver = getIdEntidad(objLoginInfo, strDestinationTAXID);

                                if (objRelReceiversBL.IdReceiver < 1)
                                {
                                    destinationError = true;
                                    strLocalLog = Resources.Errors.ReceptorEntityNotFound;
                                    break;
                                }

                                strDestinationCity      = destination.Attribute("DestinationCity") != null ? destination.Attribute("DestinationCity").Value : string.Empty;
                                strDestinationState     = destination.Attribute("DestinationState") != null ? destination.Attribute("DestinationState").Value : string.Empty;
                                strDestinationCountry   = destination.Attribute("DestinationCountry") != null ? destination.Attribute("DestinationCountry").Value : string.Empty;

                                // Unlike the origin, destination attributes count as given only
                                // when present and non-empty. Otherwise the root company's default
                                // location is used.
                                if (strDestinationCity != string.Empty && strDestinationState != string.Empty && strDestinationCountry != string.Empty)
                                {
                                    destinationIdCatalogCityState = getIdCatalogoCityStateCountry(objLoginInfo, strDestinationCity, strDestinationState, strDestinationCountry);
                                    if (destinationIdCatalogCityState < 1)
                                    {
                                        destinationError = true;
                                        strLocalLog = Resources.Errors.DestinationCityNotFound;
                                        break;
                                    }

                                    // The destination location must belong to the receiver entity
                                    // and lie in the resolved city.
                                    destinationIdSupplierLocation = getIdUbicacion(objLoginInfo, objRelReceiversBL.IdReceiver, destinationIdCatalogCityState);
                                    if (destinationIdSupplierLocation < 1)
                                    {
                                        destinationError = true;
                                        strLocalLog = Resources.Errors.DestinationLocationNotFound;
                                        break;
                                    }
                                }
                                else
                                {
                                    destinationIdSupplierLocation = ilProveedor[0].IdDefaultLocation;
                                }

                                objRelReceiversBL.IdReceiverLocation    = destinationIdSupplierLocation;
                                objRelReceiversBL.IdTransportDocument   = idOrden;

                                // Receivers are inserted one at a time, so when a later
                                // destination fails, the earlier ones are already stored and must
                                // be removed below.
                                oRelReceiversBLBLL.Insert(objRelReceiversBL);
                            }

                            if (destinationError)
                            {
                                // A new object carrying only IdTransportDocument is what
                                // PhysicalDelete receives for this BL's receiver relations. The
                                // transport document itself is not deleted on this path.
                                objRelReceiversBL = new RelReceiversBL();

                                objRelReceiversBL.IdTransportDocument = idOrden;
                                oRelReceiversBLBLL.PhysicalDelete(objRelReceiversBL);

                                // The specific reason is added to the BL before ErrorInBL.
                                // Root.Add copies an element that already has a parent, so
                                // anything added to xElementBOL afterwards would not reach the
                                // error document.
                                XElement xlog               = new XElement("Log", strLocalLog);
                                xElementBOL.Add(xlog);
                                ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.DestinationError);
                                isOK = 1;
                                continue;
                            }

                            #endregion

                            #region invoices

                            // Invoice elements are children of the BL, unlike the Destination
                            // siblings. The loop stops at the first failing invoice.
                            IEnumerable<XElement> invoices = xElementBOL.Elements("Invoice");
                            bool invoiceError           = false;
                            strLocalLog                 = string.Empty;

                            foreach (XElement xElementInv in invoices)
                            {
                                XElement xElementInvLog     = xElementInv.Element("Log");
                                // Clears earlier content of the invoice's Log so that only the
                                // detail reason written below shows in the copied BL.
                                if (xElementInvLog != null) xElementInvLog.RemoveNodes();

                                #region supplier

                                strInvoiceTAXID             = xElementInv.Attribute("TAXID").Value;
                                strInvoiceFolio             = xElementInv.Attribute("Invoice").Value;

                                // The invoice supplier is found by tax id among active entities.
                                // Its id then scopes both the invoice search and the part search.
                                idInvoiceProveedor          = getIdEntidad(objLoginInfo, strInvoiceTAXID);
                                if (idInvoiceProveedor < 1)
                                {
                                    invoiceError = true;
                                    strLocalLog = Resources.Errors.MaterialSupplierNotFound;
                                    break;
                                }

                                oFacturaFinder              = new FacturaFinder();
                                oFacturaFinder.IdProveedor  = idInvoiceProveedor;
                                oFacturaFinder.Folio        = strInvoiceFolio;

                                // The invoice must already be stored for that supplier and folio,
                                // and zero or several matches reject the BL.
                                lsFacturas                  = objFacturaBLL.SelectFacturaByNumberAndSupplierId(oFacturaFinder);
                                if (lsFacturas.Count != 1)
                                {
                                    invoiceError = true;
                                    strLocalLog = Resources.Errors.InvoiceNotFound;
                                    break;
                                }
                                
                                oFactura    = lsFacturas[0];
                                #endregion

                                #region PackingList

                                // Each invoice gets its own packing list on the BL. All of them
                                // carry the same BL-level equipment, currency, totals, payment,
                                // charge and service values, with the BL number as
                                // PackingListNumber.
                                oPackingList                        = new PackingList();
                                oPackingList.IdBL                   = idOrden;
                                oPackingList.IdEquipment            = EquipmentId;
                                oPackingList.IdCurrency             = currencyId;
                                oPackingList.EquipmentNumber        = strNumberEquipment;
                                oPackingList.PaymentType            = strPaymentType;
                                oPackingList.PackingListNumber      = strBillOfLadingNo;
                                oPackingList.TotalVolume            = totalVolume;
                                oPackingList.TotalWeight            = totalWeight;
                                oPackingList.IdCargoType            = chargeTypeId;
                                oPackingList.IdServiceType          = serviceTypeId;

                                // The packing list is inserted before its details are checked, so
                                // a detail failure leaves rows that deleteBLAndReferences must
                                // remove.
                                packingListId = objPackingListBLL.Insert(oPackingList);
                                #endregion

                                #region PL-Parts

                                // flag and localLog hold the first detail problem, and the Log on
                                // the invoice element is written only after the loop.
                                bool flag                           = false;
                                string localLog                     = string.Empty;

                                IEnumerable<XElement> invoiceDetails = xElementInv.Elements("InvoiceDetails");
                                foreach (var element in invoiceDetails)
                                {
                                    strInvoicePargNo                                = element.Attribute("PartNumber").Value;

                                    finderPartXSupplier                             = new PartsXSupplierFinder();
                                    finderPartXSupplier.SupplierPartNumber          = element.Attribute("PartNumber").Value;
                                    finderPartXSupplier.IdProveedor                 = oFactura.IdProveedor;

                                    // The part is matched by the supplier's part number for the
                                    // invoice's supplier, and exactly one match is required.
                                    partsXSupplierList                              = PartsXSupplierBLL.SelectPartXSupplierFull(finderPartXSupplier);

                                    if (partsXSupplierList.Count != 1)
                                    {
                                        flag        = true;
                                        localLog    = Resources.Errors.InvoiceDetailPartNotFound;
                                        break;
                                    }

                                    partXSupplier               = partsXSupplierList[0];

                                    // UnitMeasure is required on each detail: a missing or empty
                                    // attribute and an unknown code are rejected separately with
                                    // their own messages.
                                    strUnitMeasure              = element.Attribute("UnitMeasure") != null ? element.Attribute("UnitMeasure").Value : string.Empty;

                                    if (strUnitMeasure == string.Empty)
                                    {
                                        flag                    = true;
                                        localLog                = Resources.Errors.InvoiceDetailUnitMeasurement;
                                        break;
                                    }

                                    UnitMeasureId               = getIdUnitMeasure(objLoginInfo, strUnitMeasure);

                                    if (UnitMeasureId < 1)
                                    {
                                        flag                    = true;
                                        localLog                = Resources.Errors.InvoiceDetailUnitMeasurementNotFound;
                                        break;
                                    }

                                    // An explicit Quantity attribute is used as given. Otherwise
                                    // the quantity is the CantidadUMC of the first invoice line
                                    // for this invoice and part, and no such line rejects the
                                    // detail.
                                    if (element.Attribute("Quantity") != null)
                                        intQuantity             = decimal.Parse(element.Attribute("Quantity").Value);
                                    else
                                    {
                                        finderFacDetalle.IdFactura  = oFactura.IdFactura;
                                        finderFacDetalle.IdPart     = partXSupplier.IdParte;

                                        lfacDetalle                 = objFacDetBLL.Select(finderFacDetalle);

                                        if (lfacDetalle.Count == 0)
                                        {
                                            flag                    = true;
                                            localLog                = Resources.Errors.InvoiceDetailNotFound;
                                            break;
                                        }

                                        oFacDetalle                 = lfacDetalle[0];
                                        intQuantity                 = Convert.ToDecimal(oFacDetalle.CantidadUMC);
                                    }

                                    // PackageType is optional, but when present it must resolve to
                                    // a known type. getIdPackageType gives -1 for an unknown code,
                                    // which fails the check.
                                    if (element.Attribute("PackageType") != null)
                                    {
                                        iPackageTypeId = getIdPackageType(objLoginInfo, element.Attribute("PackageType").Value);
                                        if (iPackageTypeId < 1)
                                        {
                                            flag                = true;
                                            localLog            = Resources.Errors.PackageTypeNotFound;
                                            break;
                                        }
                                    }
                                    // Each of these attributes is optional. A present but
                                    // unparsable value throws, and the catch ends the whole call.
                                    iPQuantity = element.Attribute("QuantityPackages") == null ? null : (int?)int.Parse(element.Attribute("QuantityPackages").Value);
                                    dWeight = element.Attribute("Weight") == null ? null : (decimal?)decimal.Parse(element.Attribute("Weight").Value);
                                    dgWeight = element.Attribute("GrossWeight") == null ? null : (decimal?)decimal.Parse(element.Attribute("GrossWeight").Value);
                                    dPrice = element.Attribute("TotalPrice") == null ? null : (decimal?)decimal.Parse(element.Attribute("TotalPrice").Value);
                                    dHeight = element.Attribute("Height") == null ? null : (decimal?)decimal.Parse(element.Attribute("Height").Value);
                                    dLength = element.Attribute("Length") == null ? null : (decimal?)decimal.Parse(element.Attribute("Length").Value);
                                    dWidth = element.Attribute("Width") == null ? null : (decimal?)decimal.Parse(element.Attribute("Width").Value);
                                    dQutW = element.Attribute("QuantityPartsWithoutPacking") == null ? null : (decimal?)decimal.Parse(element.Attribute("QuantityPartsWithoutPacking").Value);

                                    oPackingListDetail                              = new PackingListDetail();

                                    oPackingListDetail.IdPackingList                = packingListId;
                                    oPackingListDetail.IdInvoiceDetail              = oFacDetalle.IdDetalleFactura;
                                    // Absent optional values are stored as 0, and an absent
                                    // package type as -1. For example, Weight given as 2.5 with no
                                    // GrossWeight gives UnitWeight 2.5 and GrossWeight 0.
                                    oPackingListDetail.IdPackageType                = iPackageTypeId == null ? -1 : iPackageTypeId.Value;
                                    oPackingListDetail.IdMeasureUnit                = UnitMeasureId;
                                    oPackingListDetail.IdPart                       = partXSupplier.IdParte;
                                    // Quantity is stored as a double while QtyCUM keeps the
                                    // decimal, and the same unit id fills both IdMeasureUnit and
                                    // IdCUM.
                                    oPackingListDetail.Quantity                     = Convert.ToDouble(intQuantity);
                                    oPackingListDetail.TotalValue                   = dPrice == null ? 0 : dPrice.Value;
                                    oPackingListDetail.Recibida                     = false;
                                    oPackingListDetail.PackagesQuantity             = iPQuantity == null ? 0 : iPQuantity.Value;
                                    oPackingListDetail.GrossWeight                  = Convert.ToDouble((dgWeight == null ? 0 : dgWeight.Value));
                                    oPackingListDetail.IdCUM                        = UnitMeasureId;
                                    oPackingListDetail.QtyCUM                       = intQuantity;
                                    oPackingListDetail.QtyWhitoutPackage            = dQutW == null ? 0 : dQutW.Value;
                                    oPackingListDetail.UnitWeight                   = dWeight == null ? 0 : dWeight.Value;
                                    oPackingListDetail.Height                       = dHeight == null ? 0 : dHeight.Value;
                                    oPackingListDetail.Width                        = dWidth == null ? 0 : dWidth.Value;
                                    oPackingListDetail.Length                       = dLength == null ? 0 : dLength.Value;
                                    // The destination is the last destination's location from the
                                    // loop above, and the origin is the location resolved for this
                                    // BL.
                                    oPackingListDetail.IdLocation                   = destinationIdSupplierLocation;
                                    oPackingListDetail.IdOriginLocation             = originIdSupplierLocation;

                                    objPackingListDetailBLL.Insert(oPackingListDetail);
                                }

                                // With no InvoiceDetails elements, every stored line of the
                                // invoice is copied into the packing list with its own unit, part,
                                // quantity and total. This block never runs when flag is set,
                                // because flag needs at least one detail element.
                                if (invoiceDetails.Count() == 0)
                                {
                                    #region DEFAULT
                                    finderFacDetalle                = new FacturaDetalleFinder();
                                    finderFacDetalle.IdFactura      = oFactura.IdFactura;
                                    lfacDetalle                     = objFacDetBLL.Select(finderFacDetalle);
                                    foreach (var item in lfacDetalle)
                                    {
                                        oPackingListDetail                  = new PackingListDetail();
                                        oPackingListDetail.IdPackingList    = packingListId;
                                        oPackingListDetail.IdInvoiceDetail  = item.IdDetalleFactura;
                                        oPackingListDetail.IdMeasureUnit    = item.IdUMC;
                                        oPackingListDetail.IdPart           = item.IdParte;
                                        oPackingListDetail.Quantity         = Convert.ToDouble(item.CantidadUMC);
                                        oPackingListDetail.TotalValue       = item.Total;
                                        oPackingListDetail.Recibida         = false;
                                        oPackingListDetail.IdCUM            = item.IdUMC;
                                        oPackingListDetail.QtyCUM           = item.CantidadUMC;
                                        oPackingListDetail.IdLocation       = destinationIdSupplierLocation;
                                        oPackingListDetail.IdOriginLocation = originIdSupplierLocation;
                                        objPackingListDetailBLL.Insert(oPackingListDetail);
                                    }
                                    #endregion
                                }

                                // The detail reason goes onto the invoice element, which is inside
                                // the BL, so the copied BL carries it. The BL-level Log then gets
                                // the general invoice-details message.
                                if (flag)
                                {
                                    XElement xlog                           = new XElement("Log", localLog);
                                    xElementInv.Add(xlog);

                                    invoiceError = true;
                                    strLocalLog = Resources.Errors.InvoiceDetailsProblems;
                                    break;
                                }

                                #endregion
                            }

                            // After an invoice failure the whole BL is removed, document included,
                            // because packing lists, details and receivers may already be stored.
                            if (invoiceError)
                            {
                                deleteBLAndReferences(idOrden, objLoginInfo);

                                XElement xlog               = new XElement("Log", strLocalLog);
                                xElementBOL.Add(xlog);
                                ErrorInBL(ref objXDocument, xElementBOL, Resources.Errors.InvoiceError);
                                isOK = 1;
                                continue;
                            }

                            #endregion

                            // The shipper relation is inserted only once every destination and
                            // invoice has succeeded.
                            oRelShippersBL                      = new RelShippersBL();
                            oRelShippersBL.IdShipper            = originIdSupplier;
                            oRelShippersBL.IdShipperLocation    = originIdSupplierLocation;
                            oRelShippersBL.IdTransportDocument  = idOrden;

                            oRelShippersBLBLL.Insert(oRelShippersBL);

                            // IdCompany is set on the business object before EnviarNotificacion.
                            // That call gets the action "Generar", the new document id, the login
                            // and the mapped path of the shipment notification XSLT.
                            objDocExpBLL.IdCompany = destinationIdSupplier;

                            objDocExpBLL.EnviarNotificacion("Generar", idOrden, login, Server.MapPath("../Recursos/Plantillas/NotificacionEmbarque.xslt"), "");
                        }

                        // One rejected BL is enough to return the error document, and that
                        // document lists only rejected BLs. BLs accepted in the same call stay
                        // stored but are not reported.
                        if (isOK == 1)
                        {
                            return XMLUtilities.ToXmlDocument(objXDocument);
                        }
                        else
                        {
                            return ResultNode(Resources.LogMessages.OK);
                            
                        }
                    }
                    else
                    {
                        // Schema validation failed, so nothing from the request was read or
                        // stored.
                        return ResultNode(Resources.LogMessages.InvalidXML);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is turned into the XML error result here, including a missing
                // required attribute, a failed parse or an indexer on an empty lookup list.
                result = WebServiceClass.OnError(ex, objLoginInfo);

                return WebServiceClass.XMLResult(result);
            }

            // Reached only when no login info was obtained.
            return null;
        }

        /// <summary>
        /// Collects the Destination elements that follow the given BL as siblings, stopping at the
        /// next BL or the end of its parent. For siblings BL, Destination, Destination, BL,
        /// Destination, the first BL gets two destinations and the second gets one. Other sibling
        /// elements in between are passed over.
        /// </summary>
        private IList<XElement> getDestinationList(XElement xeBL)
        {
            IList<XElement> destinationList = new List<XElement>();

            while (xeBL != null)
            {
                // NextNode moves one sibling forward, and a null result means the BL was the last
                // node.
                xeBL = (XElement)xeBL.NextNode;
                if (xeBL == null)
                {
                    break;
                }

                if (xeBL.Name == "BL")
                {
                    break;
                }

                if (xeBL.Name == "Destination")
                {
                    destinationList.Add(xeBL);
                }
            }


            return destinationList;
        }

        #region Helper
        /// <summary>
        /// Obtiene el Id del medio transporte en base a su código
        /// </summary>
        private int getIdTransportType(LoginInfo objLoginInfo, string transportType)
        {
            TransportType objUM = new TransportType();
            IList<TransportType> lsUM = new List<TransportType>();

            // Unlike the other helpers, this one queries the transport-type data layer directly
            // instead of a business-layer object.
            TransportTypeDAL objUMDAL = new TransportTypeDAL();

            objUM.Code          = transportType;
            objUM.Active        = true;
            objUM.Culture       = objLoginInfo.Culture;

            lsUM = objUMDAL.Select(objUM);

            if (lsUM.Count != 1)
            {
                return -1;
            }
            else
            {
                return lsUM[0].IdCatalogo;
            }
        }

        /// <summary>
        /// Obtiene el identificador de la entidad en base a su RFC
        /// </summary>
        private int getIdEntidad(LoginInfo objLoginInfo, string rfc)
        {
            EntidadFinder oEntidadFinder    = new EntidadFinder();
            Entidad oEntidad                = new Entidad();
            EntidadBLL oEntidadBLL          = new EntidadBLL(objLoginInfo);
            IList<Entidad> ilProveedor      = new List<Entidad>();

            // Entities are matched by RFC among active ones. The same lookup resolves origin,
            // carrier, receiver and invoice supplier ids, so it only works when a tax id belongs
            // to one active entity.
            oEntidadFinder.RFC          = rfc;
            oEntidadFinder.Activo       = 1;
            ilProveedor                 = oEntidadBLL.Select(oEntidadFinder);

            if (ilProveedor.Count != 1)
            {
                return -1;
            }

            return ilProveedor[0].IdEntidad;
        }

        /// <summary>
        /// Obtiene el Id de la moneda en base a su código
        /// </summary>
        private int getIdCurrency(LoginInfo objLoginInfo, string currency)
        {
            CatalogoFinder catalogoFinder = new CatalogoFinder();
            IList<Catalogo> ilUnidadMedida = new List<Catalogo>();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(objLoginInfo);

            
            // Currencies are read from the generic catalog, matching the code in StringVar2 within
            // IdDominio 2 among active rows.
            catalogoFinder.StringVar2      = currency;
            catalogoFinder.IdDominio       = 2;
            catalogoFinder.Activo          = true;

            ilUnidadMedida = objCatalogoBLL.Select(catalogoFinder);

            if (ilUnidadMedida.Count != 1)
            {
                return -1;
            }

            return ilUnidadMedida[0].IdCatalogo;
        }
        
        /// <summary>
        /// Obtiene el Id del tipo de servicio en base a su código
        /// </summary>
        private int getIdTransportServiceType(LoginInfo objLoginInfo, string code)
        {
            TransportServiceTypeBLL objTransportServiceTypeBLL = new TransportServiceTypeBLL(objLoginInfo);
            TransportServiceType objTransportServiceType = new TransportServiceType();
            IList<TransportServiceType> lsTransportServiceType = new List<TransportServiceType>();

            // Service types are matched by code within the user's culture, and zero or several
            // matches give -1.
            objTransportServiceType.Code = code;
            objTransportServiceType.Culture = objLoginInfo.Culture;

            lsTransportServiceType = objTransportServiceTypeBLL.Select(objTransportServiceType);

            if (lsTransportServiceType.Count != 1) return -1;

            return lsTransportServiceType[0].IdCatalogo;
        }

        /// <summary>
        /// Obtiene el Id del tipo de cargo en base a su código
        /// </summary>
        private int getIdChargeType(LoginInfo objLoginInfo, string code)
        {
            ChargeTypeBLL objChargeTypeBLL = new ChargeTypeBLL(objLoginInfo);
            ChargeType objChargeType = new ChargeType();
            IList<ChargeType> lsChargeType = new List<ChargeType>();

            // Charge types are matched by code within the user's culture. The caller stores the
            // result without checking it, so a code without a single match becomes -1 on the
            // packing list.
            objChargeType.Code = code;
            objChargeType.Culture = objLoginInfo.Culture;

            lsChargeType = objChargeTypeBLL.Select(objChargeType);

            if (lsChargeType.Count != 1) return -1;

            return lsChargeType[0].IdCatalogo;
        }
        #region Invoices

        /// <summary>
        /// Obtiene el Id del tipo de package en base a su código
        /// </summary>
        private int getIdPackageType(LoginInfo objLoginInfo, string code)
        {
            PackageTypeBLL objPackageTypeBLL = new PackageTypeBLL(objLoginInfo);
            PackageType oPackageType = new PackageType();
            IList<PackageType> ilPackageType = new List<PackageType>();

            // Package types are matched by code within the user's culture. The caller treats
            // anything below 1 as not found.
            oPackageType.Culture = objLoginInfo.Culture;
            oPackageType.Code = code;

            ilPackageType = objPackageTypeBLL.Select(oPackageType);

            if (ilPackageType.Count != 1) return -1;

            return ilPackageType[0].IdCatalogo;
        }

        /// <summary>
        /// Obtiene el Id de la unidad de medida en base a su código
        /// </summary>
        private int getIdUnitMeasure(LoginInfo objLoginInfo, string code)
        {
            UnitMeasureBLL objUnitMeasureBLL = new UnitMeasureBLL(objLoginInfo);
            UnitMeasure oUnitMeasure = new UnitMeasure();
            IList<UnitMeasure> ilUnitMeasure = new List<UnitMeasure>();

            // Units are matched by code within the user's culture. The caller rejects any result
            // below 1.
            oUnitMeasure.Culture = objLoginInfo.Culture;
            oUnitMeasure.Code = code;

            ilUnitMeasure = objUnitMeasureBLL.Select(oUnitMeasure);

            if (ilUnitMeasure.Count != 1) return -1;

            return ilUnitMeasure[0].IdCatalogo;
        }

        #endregion

        #region Origin-Destination

        /// <summary>
        /// Obtiene el Id de una ciudad a partir de su codigo de ISO de ciudad, estado y país
        /// </summary>
        private int getIdCatalogoCityStateCountry(LoginInfo objLoginInfo, string cityIsocode, string stateIsocode, string countryIsocode)
        {
            CatalogoFinder oCatalogoFinder      = new CatalogoFinder();
            IList<Catalogo> lsCatalogo          = new List<Catalogo>();
            CatalogoBLL objCatalogoBLL          = new CatalogoBLL(objLoginInfo);

            // All three ISO codes must match together, and a city with the same code in another
            // state or country does not count as a match.
            oCatalogoFinder.CityIsoCode         = cityIsocode;
            oCatalogoFinder.StateIsoCode        = stateIsocode;
            oCatalogoFinder.CountryIsoCode      = countryIsocode;

            lsCatalogo = objCatalogoBLL.SelectCityStateCountry(oCatalogoFinder);

            if (lsCatalogo.Count != 1) return -1;

            return lsCatalogo[0].IdCatalogo;
        }

        /// <summary>
        /// Obtiene el Id de la ubicación a partir de su idCatalogoCiudad e idEntidad
        /// </summary>
        private int getIdUbicacion(LoginInfo objLoginInfo, int idEntidad, int idCiudad)
        {
            UbicacionBLL objUbicacionBLL        = new UbicacionBLL(objLoginInfo);
            UbicacionFinder oUbicacionFinder    = new UbicacionFinder();
            IList<Ubicacion> lsUbicacion        = new List<Ubicacion>();

            // A location must belong to the given entity and lie in the given city. Zero or
            // several matches give -1.
            oUbicacionFinder.IdEntidad     = idEntidad;
            oUbicacionFinder.IdCiudad      = idCiudad;

            lsUbicacion = objUbicacionBLL.Select(oUbicacionFinder);

            if (lsUbicacion.Count != 1) return -1;

            return lsUbicacion[0].IdUbicacion;
        }
        
        #endregion

        #endregion

        #region Delete
        /// <summary>
        /// Removes what InsertBillOfLading stored for a BL, in this order: packing-list details,
        /// packing lists, shipper relations, receiver relations, and finally the transport
        /// document.
        /// </summary>
        private bool deleteBLAndReferences(int idBL, LoginInfo objLoginInfo)
        {
            DocumentoTransporteBLL objDocumentoTransporteBLL = new DocumentoTransporteBLL(objLoginInfo);
            PackingListBLL oPLBLL                       = new PackingListBLL(objLoginInfo);
            PackingListFinder oPLFinder                 = new PackingListFinder();
            IList<PackingList> pl                       = new List<PackingList>();
            PackingList o                               = new PackingList();
            PackingListDetailBLL oPLDBLL                = new PackingListDetailBLL(objLoginInfo);
            int pid                                     = int.MinValue;

            RelShippersBLBLL oRelShippersBLBLL          = new RelShippersBLBLL(objLoginInfo);
            RelReceiversBLBLL oRelReceiversBLBLL        = new RelReceiversBLBLL(objLoginInfo);

            RelShippersBL oRelShippersBL                = new RelShippersBL();
            RelReceiversBL oRelReceiversBL              = new RelReceiversBL();

            DocumentoTransporte oDocumentoTransporte    = new DocumentoTransporte();


            // Ids below 1 are ignored, so an int.MinValue or -1 document id deletes nothing.
            if (idBL > 0)
            {
                oPLFinder.IdTransportDocument    = idBL;

                // Details are deleted by the id of the first packing list returned, and the
                // packing lists themselves are then deleted by BL id.
                pl = oPLBLL.SelectPackingListXBL(oPLFinder);
                if (pl.Count > 0)
                {
                    pid = pl[0].IdPackingList;
                    oPLDBLL.PhysicalDeletePackingListDetailByIdPackingList(pid);

                    o.IdBL = idBL;
                    oPLBLL.PhysicalDelete(o);
                }
                
                // Each relation delete receives a new object carrying only the document id.
                oRelShippersBL.IdTransportDocument = idBL;
                oRelShippersBLBLL.PhysicalDelete(oRelShippersBL);

                oRelReceiversBL.IdTransportDocument = idBL;
                oRelReceiversBLBLL.PhysicalDelete(oRelReceiversBL);

                objDocumentoTransporteBLL.PhysicalDelete(idBL);
            }

            // Always returns true, and the caller does not use the value.
            return true;
        }
        #endregion

        /// <summary>
        /// Inserta un nodo en el xml en caso de error
        /// </summary>
        private XmlDocument ErrorInBL(ref XDocument objXDocument, XElement xeBL, string messageLog)
        {
            XmlDocument xmlResult;

            // xeBL already belongs to the request document, so Root.Add stores a copy of it with
            // its Log children as they are at this moment. The general reason follows as a sibling
            // Log, giving BL, Log pairs in Root.
            objXDocument.Root.Add(xeBL);

            XElement xmllog = new XElement("Log", messageLog);
            objXDocument.Root.Add(xmllog);

            // The returned conversion is not used by the callers, which rely only on the element
            // added to objXDocument.
            xmlResult = XMLUtilities.ToXmlDocument(objXDocument);

            return xmlResult;
        }

        /// <summary>
        /// Wraps message in a single Result element and converts it to an XmlDocument. The OK,
        /// invalid-XML and similar outcomes use it.
        /// </summary>
        private XmlDocument ResultNode(string message)
        {
            XmlDocument xmlDocument = new XmlDocument();

            XElement objResultNode = new XElement("Result",message);
            
            XDocument objResult = new XDocument();
            objResult.Add(objResultNode);
            
            xmlDocument = XMLUtilities.ToXmlDocument(objResult);

            return xmlDocument;
        }
    }
}
