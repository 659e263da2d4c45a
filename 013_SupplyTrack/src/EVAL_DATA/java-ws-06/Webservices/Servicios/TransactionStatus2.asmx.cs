/*
 * Exposes web operations that report how far a supply-chain transaction has advanced and that
 * search, list and load transaction data. getTransactionStatusException and
 * getTransactionStatusDocument each turn their request into a type code and pass it to CreatesXML.
 * CreatesXML loads the linked event records and appends one Document node per distinct document
 * under a shared Root element, counting the nodes in a ref counter that becomes the
 * AdvancedPercentage attribute. getTransactions and SearchTransactions authenticate with a login
 * and password and send notification mail when they fail; most other public methods authenticate
 * with a token through Authenticate and forward to TransactionStatusBLL. GetIsoCode2 and
 * GetIsoCode2BL fill and return the same shared ListItem field, so each result must be read before
 * the next call.
 */
using System;
using System.IO;
using System.Web;
using System.Linq;
using System.Data;
using System.Xml;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using Brimelor.Shared.Params;

using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;



namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for TransactionStatus
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.TransactionStatus")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class TransactionStatus : System.Web.Services.WebService
    {
        /// <summary>
        /// validate the document atachted to Exception and send a request to that document
        /// </summary>
        /// <param name="idException">ID of the exception</param>
        /// <param name="culture">culture parameter to translate the response</param>
        /// <returns>XML with the document that covers the exception with the port status</returns>
        [WebMethod]
        public XmlDocument getTransactionStatusException(Int32 idException, String culture)
        {
            // The response document is built in memory; the XML declaration must be appended
            // before Root so that it stays the first node.
            XmlDocument doc = new XmlDocument();
            // Version "1.0" with null encoding and standalone, so the declaration carries neither
            // attribute.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            // Built before the try block, so a null or unknown culture name throws to the caller
            // instead of being turned into an error document.
            CultureInfo objCultureInfo = new CultureInfo(culture);
            // An empty LoginInfo with no credentials; it is handed to every BLL built below and to
            // WebServiceClass.OnError when a failure is reported.
            LoginInfo objLoginInfo = new LoginInfo();
            doc.AppendChild(xmldecl);
            try
            {
                BLL.ExceptionTrackBLL objExceptionTrackBLL = new BLL.ExceptionTrackBLL(objLoginInfo);
                ExceptionTrack objExceptionTrack = new ExceptionTrack();
                // Incremented through the ref parameter of CreatesXML, once for each Document node
                // that a counting branch appends.
                Int32 linkedDocuments = 0;
                // Fixed divisor for the progress percentage; the guard below only divides when it
                // is positive.
                Int32 MaxDocuments = 7;
                Decimal value=0;
                BLL.FacturaBLL objFacturaBLL = new BLL.FacturaBLL(objLoginInfo);
                Factura objFactura = new Factura();
                FacturaDetalle objFacturaDetalle = new FacturaDetalle();
                BLL.FacturaDetalleBLL objFacturaDetalleBLL = new BLL.FacturaDetalleBLL(objLoginInfo);
                BLL.ReleaseDetailBLL objReleaseDetailBLL = new BLL.ReleaseDetailBLL(objLoginInfo);
                ReleaseDetail objReleaseDetail = new ReleaseDetail();
                BLL.ReleaseBLL objReleaseBLL = new BLL.ReleaseBLL(objLoginInfo);
                Release objRelease = new Release();
                BLL.FacturaDetalleServicioBLL objFacturaDetalleServicioBLL = new BLL.FacturaDetalleServicioBLL(objLoginInfo);
                FacturaDetalleServicio objFacturaDetalleServicio = new FacturaDetalleServicio();
                // Loads the exception's link record; a null result means the id matched nothing
                // and leads to the error document in the else branch.
                objExceptionTrack = objExceptionTrackBLL.SelectExceptionsToDocumentLinks(idException);
                // Root is created only for a found exception, so the error path returns a document
                // without it.
                if (objExceptionTrack != null)
                {
                    XmlElement root = doc.CreateElement("Root");
                    doc.AppendChild(root);
                    // The links are tested in a fixed order (invoice detail, release detail,
                    // service invoice detail, transport document), and only the first one that has
                    // a value is used, even if the record carries several.
                    if (objExceptionTrack.IdDetalleFactura.HasValue)
                    {
                        // The invoice detail is loaded only to reach its parent invoice; the
                        // status is built for the whole invoice, not for the line.
                        objFacturaDetalle = objFacturaDetalleBLL.Select(objExceptionTrack.IdDetalleFactura.Value);
                        objFactura = objFacturaBLL.Select(objFacturaDetalle.IdFactura);
                        // Code "2" makes CreatesXML filter the event records by invoice id.
                        CreatesXML(objFactura.IdFactura, "2", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                    }
                    else if (objExceptionTrack.IdReleaseDetail.HasValue)
                    {
                        // Same two-step lookup for releases: from the detail to its parent
                        // release, then code "3".
                        objReleaseDetail = objReleaseDetailBLL.Select(objExceptionTrack.IdReleaseDetail.Value);
                        objRelease = objReleaseBLL.Select(objReleaseDetail.IdRelease);
                        CreatesXML(objRelease.IdRelease, "3", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                    }
                    else if (objExceptionTrack.IdDetalleFacturaServicio.HasValue)
                    {
                        // A service invoice detail also resolves to its parent invoice and uses
                        // the same invoice code "2" as an ordinary invoice line.
                        objFacturaDetalleServicio = objFacturaDetalleServicioBLL.Select(objExceptionTrack.IdDetalleFacturaServicio.Value);
                        objFactura = objFacturaBLL.Select(objFacturaDetalleServicio.IdFactura);
                        CreatesXML(objFactura.IdFactura, "2", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                    }
                    else if (objExceptionTrack.IdDocumentoTransporte.HasValue)
                    {
                        // The transport document id is stored on the exception itself, so it goes
                        // to CreatesXML directly with code "4".
                        CreatesXML(objExceptionTrack.IdDocumentoTransporte.Value, "4", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                    }
                    // 100 / MaxDocuments is integer division, so 100 / 7 gives 14 before any
                    // decimal conversion; with 3 linked documents the value is 14 * 3 = 42, and
                    // with none it is 0.
                    if (MaxDocuments > 0 && linkedDocuments > 0) value = (100 / MaxDocuments) * linkedDocuments; else value = 0;
                    // The value is always a whole number, so its text carries no decimal part.
                    root.SetAttribute("AdvancedPercentage", value.ToString());
                }
                else
                {
                    // The response is replaced by a fresh document from XMLResult, so the
                    // declaration appended above is not part of the error reply.
                    return doc = WebServiceClass.XMLResult(Resources.Errors.ExceptionDoesntExist);
                }
            }
            catch (Exception ex)
            {
                string msj = string.Empty;

                // OnError receives the exception and the empty login and returns the message text,
                // which is then wrapped as the XML reply.
                msj = WebServiceClass.OnError(ex,objLoginInfo);
                return doc = WebServiceClass.XMLResult(msj);
            }
            return doc;
        }

        /// <summary>
        /// validate the document atachted to Exception and send a request to that document
        /// </summary>
        /// <param name="idDocument">ID of the document</param>
        /// <param name="TypeDocument">Type od document (PurchaseOrder, SalesOrder, Invoice, SalesInvoice, Release, TransportDocument, YMSReception, WMSReception, CustomClearance, MaxMinEvent)</param>
        /// <param name="culture">culture parameter to translate the response</param>
        /// <returns>XML with the document that covers the exception with the port status</returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument getTransactionStatusDocument(Int32 idDocument, String TypeDocument, String culture)
        {
            // Same response shape as getTransactionStatusException: declaration first, then a Root
            // element that carries the Document nodes and AdvancedPercentage.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            // Also created outside the try block, so a bad culture name is not turned into an
            // error document.
            CultureInfo objCultureInfo = new CultureInfo(culture);
            LoginInfo objLoginInfo = new LoginInfo();
            doc.AppendChild(xmldecl);
            // Declared outside the try so that the percentage line after the switch can read the
            // count CreatesXML left in it.
            int linkedDocuments = 0;
            int MaxDocuments = 7;
            decimal value = 0;

            try
            {
                // Root is appended before the switch, so a successful reply always contains it,
                // even when no document is found.
                XmlElement root = doc.CreateElement("Root");
                doc.AppendChild(root);
                // The match is exact and case-sensitive; a type name not listed here skips
                // CreatesXML and returns an empty Root with AdvancedPercentage 0.
                switch (TypeDocument)
                {
                    // Purchase and sales orders share code "1"; CreatesXML tells them apart later
                    // from the order's TipoOrden.
                    case "PurchaseOrder":
                    case "SalesOrder":
                        CreatesXML(idDocument, "1", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    // Both invoice kinds share code "2"; the invoice's Compra flag later decides
                    // which label the node gets.
                    case "Invoice":
                    case "SalesInvoice":
                        CreatesXML(idDocument, "2", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    case "Release":
                        CreatesXML(idDocument, "3", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    case "TransportDocument":
                        CreatesXML(idDocument, "4", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    case "YMSReception":
                        CreatesXML(idDocument, "5", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    case "WMSReception":
                        CreatesXML(idDocument, "6", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    case "CustomClearance":
                        CreatesXML(idDocument, "7", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                    // "MaxMinEvent" maps to code "8", which CreatesXML turns into a cargo release
                    // filter on the event records.
                    case "MaxMinEvent":
                        CreatesXML(idDocument, "8", ref doc, ref root, ref linkedDocuments, objCultureInfo, objLoginInfo);
                        break;
                }
                // Same integer formula: 14 per linked document, for example 5 documents give 70.
                if (MaxDocuments > 0 && linkedDocuments > 0) value = (100 / MaxDocuments) * linkedDocuments; else value = 0;
                root.SetAttribute("AdvancedPercentage", value.ToString());
            }
            catch (Exception ex)
            {
                string msj = string.Empty;

                msj = WebServiceClass.OnError(ex, objLoginInfo);
                return doc = WebServiceClass.XMLResult(msj);
            }
            return doc;
        }

        /// <summary>
        /// Get the name of the transport type
        /// </summary>
        /// <param name="idTipoTransporte">id of the transport type</param>
        /// <param name="objLoginInfo">login information</param>
        /// <returns>return the text value for the transport type</returns>
        private String GetTypeTransport(int idTipoTransporte, LoginInfo objLoginInfo)
        {
            // Loads every transport type from the catalog on each call, then filters in memory.
            BLL.CatalogoBLL objCatalogoBLL = new BLL.CatalogoBLL(objLoginInfo);
            IList<Catalogo> lstCatalogo = new List<Catalogo>();

            lstCatalogo = objCatalogoBLL.SelectTipoTransporte();

            // Matches by catalog id; no match leaves an empty list.
            IEnumerable<Catalogo> lstCat = lstCatalogo.Where(Cat => Cat.IdCatalogo == idTipoTransporte);
            lstCatalogo = lstCat.ToList<Catalogo>();

            // Returns the first match's Name, or an empty string when the id is not in the
            // catalog, so the Type attribute is then empty rather than missing.
            return lstCatalogo.Count > 0 ? lstCatalogo[0].Name : string.Empty ;
        }

        /// <summary>
        /// Complementary tasks to know if the attachement is already on the XML
        /// </summary>
        /// <param name="root">element to search the attribute</param>
        /// <param name="DocumentXml">type of document</param>
        /// <param name="NumberXml">number of document</param>
        /// <returns>Boolean value with the result of this function</returns>
        private Boolean IsOnRoot(XmlElement root, String DocumentXml, String NumberXml)
        {
            // A linear scan over the Document nodes already appended; CreatesXML calls it before
            // each append so that a document linked by several event records shows up only once.
            foreach (XmlNode XMLDoc in root.ChildNodes)
            {
                // Both attributes must match; every child of Root is built by getDocumentNode,
                // which always sets TypeDocument and Number, so the indexer finds them on each
                // node.
                if (XMLDoc.Attributes["TypeDocument"].Value == DocumentXml && XMLDoc.Attributes["Number"].Value == NumberXml) return true;
            }

            return false;
        }

        /// <summary>
        /// Complementary task on the process checkindocuments that validate the attachement
        /// </summary>
        /// <param name="doc">root element of XML</param>
        /// <param name="typedoc">type of the atachment</param>
        /// <param name="type">type of Document</param>
        /// <param name="number">number of the document</param>
        /// <param name="link">hyperlink to macro</param>
        /// <param name="creationDate">date of creation</param>
        /// <param name="Company">company code</param>
        /// <param name="strCountry">origin point country</param>
        /// <param name="strState">origin point state</param>
        /// <returns>return the XMLElement type of the child</returns>
        private XmlElement getDocumentNode(ref XmlDocument doc, String typedoc, String type, String number, String link, Nullable<DateTime> creationDate, String Company, String strCountry, String strState){
            //Process to CreateElements
            XmlElement attach = doc.CreateElement("Document");
            // TypeDocument holds the localized label chosen by the caller, and IsOnRoot compares
            // against this same text, so both must come from the same culture.
            attach.SetAttribute("TypeDocument", typedoc);
            // Type is empty for most documents; only transport documents fill it with the
            // transport type name.
            attach.SetAttribute("Type", type);
            attach.SetAttribute("Number", number);
            attach.SetAttribute("Link", link);
            // Callers pass DateTime.MinValue when the source date is missing, and that value
            // leaves CreationDate off the node; otherwise the date is written with milliseconds
            // and a UTC offset, and the T in the pattern is copied literally.
            if (creationDate != DateTime.MinValue) attach.SetAttribute("CreationDate", creationDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz"));
            // Company is whatever entity id the caller chose (company, supplier, carrier or
            // entity) rendered as text.
            attach.SetAttribute("Company", Company);
            // Country and State receive the two codes that GetIsoCode2 or GetIsoCode2BL put into
            // the ListItem's Text and Value.
            attach.SetAttribute("Country", strCountry);
            attach.SetAttribute("State", strState);
            return attach;
        }

        /// <summary>
        /// Static, so one empty LoginInfo is shared by every instance of the service; it must be
        /// initialized before the instance fields below, which use it to build their BLLs.
        /// </summary>
        private static LoginInfo objLoginInfoG = new LoginInfo();
        /// <summary>
        /// One ListItem reused by both ISO code lookups: Text holds the country code and Value
        /// holds the state code, and every call overwrites both.
        /// </summary>
        private ListItem objListItemG = new ListItem("Country", "State");
        /// <summary>
        /// Holds the last location loaded by GetIsoCode2; it is overwritten on each call.
        /// </summary>
        private Ubicacion objUbicacionG = new Ubicacion();
        /// <summary>
        /// Built with the shared static login instead of the caller's login, so location lookups do
        /// not depend on the request's credentials.
        /// </summary>
        private BLL.UbicacionBLL objUbicacionBLLG = new BLL.UbicacionBLL(objLoginInfoG);
        private Catalogo objCatalogoG = new Catalogo();
        /// <summary>
        /// Catalog reader used twice per GetIsoCode2 call, first for the country entry and then for
        /// the state entry.
        /// </summary>
        private BLL.CatalogoBLL objCatalogBLLG = new BLL.CatalogoBLL(objLoginInfoG);

        /// <summary>
        /// Get the ISO 2 code for the country and state from the TreeIndexValue, the original structure was Country ==> State
        /// </summary>
        /// <param name="idLocation">id location of the port</param>
        /// <returns>return the XMLElement type of the child</returns>
        private ListItem GetIsoCode2(Int32 idLocation)
        {
            // Loads the location to get its country and state catalog ids.
            objUbicacionG = objUbicacionBLLG.Select(idLocation);
            objCatalogoG = objCatalogBLLG.Select(objUbicacionG.IdPais);
            // StringVar2 of the country catalog entry becomes Text.
            objListItemG.Text = objCatalogoG.StringVar2;
            // objCatalogoG is reassigned here, so the country entry is gone by the time the state
            // value is read.
            objCatalogoG = objCatalogBLLG.Select(objUbicacionG.IdEstado);
            objListItemG.Value = objCatalogoG.StringVar2;
            // Returns the shared field, not a copy; a later call to either ISO code method changes
            // the object the caller is holding.
            return objListItemG;
        }

        /// <summary>
        /// Get the ISO 2 code for the country and state of the origin location of the transport document
        /// </summary>
        /// <param name="idBL">id of the transport document</param>
        /// <returns>return the item with the country and state codes</returns>
        private ListItem GetIsoCode2BL(Int32 idBL)
        {
            // Built with the shared static login, like the location lookups.
            BLL.DocumentoTransporteBLL objDocumentoTransporteBLL = new BLL.DocumentoTransporteBLL(objLoginInfoG);
            DocumentoTransporteFinder objDocumentoTransporteFinder = new DocumentoTransporteFinder();

            // Only the id is set on the finder, so the query filters by this one transport
            // document.
            objDocumentoTransporteFinder.IdDocumentoTransporte = idBL;
            DocumentoTransporte objDocumentoTransporte = new DocumentoTransporte();
            // SelectUbicacionOrigen returns the origin point of the transport document with its
            // country and state codes already resolved.
            objDocumentoTransporte = objDocumentoTransporteBLL.SelectUbicacionOrigen(objDocumentoTransporteFinder);

            // Writes into the same shared ListItem as GetIsoCode2, with the country in Text and
            // the state in Value.
            objListItemG.Text = objDocumentoTransporte.CountryIso;
            objListItemG.Value = objDocumentoTransporte.StateIso;

            return objListItemG;


        }

        /// <summary>
        /// Adds to root one Document node for each distinct document reached from the event records
        /// that match idDocument under type code TypeDoc, and raises linkedDocuments by one for
        /// each node it adds, except in the customs branch. Duplicates are caught through IsOnRoot
        /// on label and number, so calling it twice on the same root does not repeat nodes. doc and
        /// root are passed by ref but never reassigned; they are used for CreateElement and
        /// AppendChild.
        /// </summary>
        private void CreatesXML(Int32 idDocument, String TypeDoc, ref XmlDocument doc, ref XmlElement root, ref Int32 linkedDocuments, CultureInfo objCultureInfo, LoginInfo objLoginInfo)
        {
            BLL.EventManagementBLL objEventManagementBLL = new BLL.EventManagementBLL(objLoginInfo);
            EventManagementFinder objEventManagementFinder = new EventManagementFinder();
            IList<EventManagement> objEventManagements = new List<EventManagement>();

            // Each code sets one id on the finder, and codes 1 and 2 also raise a flag; any other
            // code sets no id, and only IdDoc narrows the query.
            switch (TypeDoc)
            {
                case "1":
                    // Orders need the Order flag together with IdOrder, and invoices need the
                    // Invoice flag together with IdInvoice; the other codes set the id alone.
                    objEventManagementFinder.Order = true;
                    objEventManagementFinder.IdOrder = idDocument;
                    break;
                case "2":
                    objEventManagementFinder.Invoice = true;
                    objEventManagementFinder.IdInvoice = idDocument;
                    break;
                case "3":
                    objEventManagementFinder.IdRelease = idDocument;
                    break;
                case "4":
                    objEventManagementFinder.IdBL = idDocument;
                    break;
                case "5":
                    objEventManagementFinder.IdYMS = idDocument;
                    break;
                case "6":
                    objEventManagementFinder.IdWMS = idDocument;
                    break;
                case "7":
                    objEventManagementFinder.IdPrepedimento = idDocument;
                    break;
                // Code "8" filters by cargo release id, while the loop below reaches the max/min
                // event through each record's IdCargoReleaseDetail.
                case "8":
                    objEventManagementFinder.IdCargoRelease = idDocument;
                    break;
                case "9":
                    objEventManagementFinder.IdWWithdrawal = idDocument;
                    break;
                case "10":
                    objEventManagementFinder.IdInvoiceSCM = idDocument;
                    break;
                case "11":
                    objEventManagementFinder.IdBLMaster = idDocument;
                    break;
            }

            // The type code is also sent as text in IdDoc, whichever branch ran above.
            objEventManagementFinder.IdDoc = TypeDoc;

            // Each returned record can carry ids of several document kinds; the loop below
            // inspects all of them.
            objEventManagements = objEventManagementBLL.Select(objEventManagementFinder);

            // The readers and entity holders are created once per call and reused on every loop
            // pass; the entity variables are overwritten on each lookup.
            BLL.FacturaBLL objFacturaBLL = new BLL.FacturaBLL(objLoginInfo);
            Factura objFactura = new Factura();
            Reception objreception = new Reception();
            BLL.ReceptionBLL objReceptionBLL = new BLL.ReceptionBLL(objLoginInfo);
            BLL.YMSReceptionBLL objYMSReceptionBLL = new BLL.YMSReceptionBLL(objLoginInfo);
            YMSReception objYMSReception = new YMSReception();
            BLL.OrdenBLL objOrdenBLL = new BLL.OrdenBLL(objLoginInfo);
            Orden objOrden = new Orden();
            BLL.ReleaseBLL objReleaseBLL = new BLL.ReleaseBLL(objLoginInfo);
            Release objRelease = new Release();
            BLL.MaxMinEventBLL objMaxMinEventBLL = new BLL.MaxMinEventBLL(objLoginInfo);
            MaxMinEvent objMaxMinEvent = new MaxMinEvent();
            Pedimento objPrepedimento = new Pedimento();
            BLL.PedimentoBLL objPrepedimentoBLL = new BLL.PedimentoBLL(objLoginInfo);
            BLL.DocumentoTransporteBLL objDocumentoTransporteBLL = new BLL.DocumentoTransporteBLL(objLoginInfo);
            DocumentoTransporte objDocumentoTransporte = new DocumentoTransporte();
            BLL.UbicacionBLL objUbicacionBLL = new BLL.UbicacionBLL(objLoginInfo);
            Ubicacion objLocation = new Ubicacion();

            // The branches are independent ifs, not else-ifs, so one event record can add an
            // order, an invoice, a release and more in a single pass.
            foreach (EventManagement objEventManagement in objEventManagements)
            {
                // A positive id means the record links an order; 0 or a negative value skips the
                // branch.
                if (objEventManagement.IdOrder > 0)
                {
                    objOrden = objOrdenBLL.Select(objEventManagement.IdOrder);
                    string doctype;
                    // TipoOrden 'C' gets the localized purchase order label and any other value
                    // the sales order label; the lookup uses objCultureInfo, so labels follow the
                    // requested culture.
                    if (objOrden.TipoOrden.Equals('C')) doctype = Resources.SupplyTrack.ResourceManager.GetString("PurchaseOrder", objCultureInfo); else doctype = Resources.SupplyTrack.ResourceManager.GetString("SalesOrder", objCultureInfo);
                    // The order number together with the label is the duplicate key, so a purchase
                    // order and a sales order that share a number both appear.
                    if (objOrden != null && !IsOnRoot(root, doctype, objOrden.NumeroOrden))
                    {
                        // Country and state come from the company location of the order.
                        ListItem objListItem = GetIsoCode2(objOrden.IdUbicacionCompania);
                        // The link comes from the order view URL helper using the order and
                        // company ids, and the company id is written as Company; a missing
                        // creation date becomes DateTime.MinValue, which drops CreationDate.
                        root.AppendChild(getDocumentNode(ref doc, doctype, "", objOrden.NumeroOrden, Urls.Brimelor_ViewOrder(objOrden.IdOrden, objOrden.IdCompania), objOrden.FechaCreacion.HasValue ? objOrden.FechaCreacion.Value : DateTime.MinValue, objOrden.IdCompania.ToString(), objListItem.Text, objListItem.Value));
                        // Counted only when a node is actually appended, so duplicates do not
                        // raise the percentage.
                        linkedDocuments++;
                    }
                }
                if (objEventManagement.IdInvoice > 0)
                {
                    objFactura = objFacturaBLL.Select(objEventManagement.IdInvoice);
                    string doctype;
                    // Compra true gives the purchase invoice label and false the sales invoice
                    // label.
                    if (objFactura.Compra) doctype = Resources.SupplyTrack.ResourceManager.GetString("Invoice", objCultureInfo); else doctype = Resources.SupplyTrack.ResourceManager.GetString("SalesInvoice", objCultureInfo);
                    if (objFactura != null && !IsOnRoot(root, doctype, objFactura.NumeroFactura))
                    {
                        // Location codes always come from the supplier location, for sales
                        // invoices as well.
                        ListItem objListItem = GetIsoCode2(objFactura.IdUbicacionProveedor);
                        Int32 EntityID;
                        // For a purchase invoice the Company attribute holds the supplier id; for
                        // a sales invoice it holds the entity that owns the company location of
                        // the invoice.
                        if (objFactura.Compra)
                        {
                            EntityID = objFactura.IdProveedor;
                        }
                        else
                        {
                            // A separate location reader is built here, although objUbicacionBLL
                            // below would serve as well.
                            BLL.UbicacionBLL objUbicacionBLL2 = new BLL.UbicacionBLL(objLoginInfo);
                            EntityID = objUbicacionBLL2.Select(objFactura.IdUbicacionCompania).IdEntidad;
                        }
                        // FechaFactura is used as the creation date; a null value becomes MinValue
                        // and drops the attribute.
                        root.AppendChild(getDocumentNode(ref doc, doctype, "", objFactura.NumeroFactura, Urls.Brimelor_ViewInvoice(objFactura.IdFactura, objFactura.IdCompania), objFactura.FechaFactura.HasValue ? objFactura.FechaFactura.Value : DateTime.MinValue, EntityID.ToString(), objListItem.Text, objListItem.Value));
                        linkedDocuments++;
                    }
                }
                if (objEventManagement.IdRelease > 0)
                {
                    objRelease = objReleaseBLL.Select(objEventManagement.IdRelease);
                    // Releases are deduplicated by their Number under the localized release label.
                    if (objRelease != null && !IsOnRoot(root, Resources.SupplyTrack.ResourceManager.GetString("Release", objCultureInfo), objRelease.Number))
                    {
                        // Location codes come from the customer location of the release.
                        ListItem objListItem = GetIsoCode2(objRelease.IdCustomerLocation);
                        root.AppendChild(getDocumentNode(ref doc, Resources.SupplyTrack.ResourceManager.GetString("Release", objCultureInfo), "", objRelease.Number, Urls.Brimelor_ViewRelease(objRelease.IdRelease, objRelease.IdCompany), objRelease.DateCreated.HasValue ? objRelease.DateCreated.Value : DateTime.MinValue, objRelease.IdCompany.ToString(), objListItem.Text, objListItem.Value));
                        linkedDocuments++;
                    }
                }
                // IdBL is the transport document id.
                if (objEventManagement.IdBL > 0)
                {
                    objDocumentoTransporte = objDocumentoTransporteBLL.Select(objEventManagement.IdBL);
                    // Guia1 is the number used both as the duplicate key and as the Number
                    // attribute.
                    if (objDocumentoTransporte != null && !IsOnRoot(root, Resources.SupplyTrack.ResourceManager.GetString("TransportDocument", objCultureInfo), objDocumentoTransporte.Guia1))
                    {
                        // Unlike the other branches, the codes come from the document's origin
                        // through GetIsoCode2BL instead of a location id.
                        ListItem objListItem = GetIsoCode2BL(objDocumentoTransporte.IdDocumentoTransporte);
                        // This is the only branch that fills Type, with the transport type name
                        // from GetTypeTransport; FechaSalida serves as the date and the carrier id
                        // as Company.
                        root.AppendChild(getDocumentNode(ref doc, Resources.SupplyTrack.ResourceManager.GetString("TransportDocument", objCultureInfo), GetTypeTransport(objDocumentoTransporte.IdTipoTransporte, objLoginInfo), objDocumentoTransporte.Guia1, Urls.Brimelor_ViewTransportDocument(objDocumentoTransporte.IdDocumentoTransporte, objDocumentoTransporte.IdTipoTransporte, objDocumentoTransporte.IdCompania), objDocumentoTransporte.FechaSalida.HasValue ? objDocumentoTransporte.FechaSalida.Value : DateTime.MinValue, objDocumentoTransporte.IdTransportista.ToString(), objListItem.Text, objListItem.Value));
                        linkedDocuments++;
                    }
                }
                // Max/min events are reached indirectly: from the cargo release detail to its
                // IdMaxMinEvent.
                if (objEventManagement.IdCargoReleaseDetail > 0)
                {
                    BLL.CargoReleaseDetailsBLL objCargoReleaseDetailsBLL = new BLL.CargoReleaseDetailsBLL(objLoginInfo);
                    CargoReleaseDetails objCargoReleaseDetails = objCargoReleaseDetailsBLL.Select(objEventManagement.IdCargoReleaseDetail);
                    // A missing detail skips the branch silently, without adding a node.
                    if (objCargoReleaseDetails != null)
                    {
                        objMaxMinEvent = objMaxMinEventBLL.Select(objCargoReleaseDetails.IdMaxMinEvent);
                        // These events have no document number, so their id as text serves as both
                        // the duplicate key and the Number attribute.
                        if (objMaxMinEvent != null && !IsOnRoot(root, Resources.SupplyTrack.ResourceManager.GetString("MaxMinEvent", objCultureInfo), objMaxMinEvent.IdMaxMinEvent.ToString()))
                        {
                            // Codes come from the event's destination location.
                            ListItem objListItem = GetIsoCode2(objMaxMinEvent.IdDestinationLocation);
                            root.AppendChild(getDocumentNode(ref doc, Resources.SupplyTrack.ResourceManager.GetString("MaxMinEvent", objCultureInfo), "", objMaxMinEvent.IdMaxMinEvent.ToString(), Urls.Brimelor_ViewMaxMinEvent(objMaxMinEvent.IdMaxMinEvent, objMaxMinEvent.IdCompany), objMaxMinEvent.Date.HasValue ? objMaxMinEvent.Date.Value : DateTime.MinValue, objMaxMinEvent.IdCompany.ToString(), objListItem.Text, objListItem.Value));
                            linkedDocuments++;
                        }
                    }
                }
                if (objEventManagement.IdYMS > 0)
                {
                    objYMSReception = objYMSReceptionBLL.Select(objEventManagement.IdYMS);
                    // YMS receptions also use their id as text for the number.
                    if (objYMSReception != null && !IsOnRoot(root, Resources.SupplyTrack.ResourceManager.GetString("YMSReception", objCultureInfo), objYMSReception.IdYMSReception.ToString()))
                    {
                        // The location is loaded twice: once inside GetIsoCode2 for the codes and
                        // again here for its IdEntidad, which becomes Company.
                        ListItem objListItem = GetIsoCode2(objYMSReception.IdLocation);
                        objLocation = objUbicacionBLL.Select(objYMSReception.IdLocation);
                        root.AppendChild(getDocumentNode(ref doc, Resources.SupplyTrack.ResourceManager.GetString("YMSReception", objCultureInfo), "", objYMSReception.IdYMSReception.ToString(), Urls.Brimelor_ViewYMSReception(objYMSReception.IdYMSReception, objYMSReception.IdCompany), objYMSReception.Date.HasValue ? objYMSReception.Date.Value : DateTime.MinValue, objLocation.IdEntidad.ToString(), objListItem.Text, objListItem.Value));
                        linkedDocuments++;
                    }
                }
                if (objEventManagement.IdWMS > 0)
                {
                    objreception = objReceptionBLL.Select(objEventManagement.IdWMS);
                    // WMS receptions do have a Number, which serves as the duplicate key.
                    if (objreception != null && !IsOnRoot(root, Resources.SupplyTrack.ResourceManager.GetString("WMSReception", objCultureInfo), objreception.Number))
                    {
                        ListItem objListItem = GetIsoCode2(objreception.IdLocation);
                        // As in the YMS branch, the reception's location supplies the entity id
                        // written as Company.
                        objLocation = objUbicacionBLL.Select(objreception.IdLocation);
                        root.AppendChild(getDocumentNode(ref doc, Resources.SupplyTrack.ResourceManager.GetString("WMSReception", objCultureInfo), "", objreception.Number, Urls.Brimelor_ViewWMSReception(objreception.IdReception, objreception.IdCompany), objreception.Date.HasValue ? objreception.Date.Value : DateTime.MinValue, objLocation.IdEntidad.ToString(), objListItem.Text, objListItem.Value));
                        linkedDocuments++;
                    }
                }
                // Customs clearance documents are keyed by the record's IdPrepediment.
                if (objEventManagement.IdPrepediment > 0)
                {
                    objPrepedimento = objPrepedimentoBLL.Select(objEventManagement.IdPrepediment);
                    // The label is the fixed text "CustomClearance" and not a localized resource,
                    // so it reads the same in every culture.
                    if (objPrepedimento != null && !IsOnRoot(root, "CustomClearance", objPrepedimento.Referencia))
                    {
                        ListItem objListItem = GetIsoCode2(objPrepedimento.IdUbicacion);
                        // When the presentation date is unset (DateTime.MinValue), the record's
                        // creation date is used instead.
                        DateTime PresentationDate = objPrepedimento.FechaPresentacion;
                        if (PresentationDate == DateTime.MinValue)
                        {
                            PresentationDate = objPrepedimento.DateCreated;
                        }
                        // Nothing is added to linkedDocuments in this branch, so the customs node
                        // does not change AdvancedPercentage; Company holds the clearing entity
                        // id.
                        root.AppendChild(getDocumentNode(ref doc, "CustomClearance", "", objPrepedimento.Referencia, Urls.Brimelor_ViewImportExportForm(objPrepedimento.IdPrepedimento, objPrepedimento.IdEntidadOperacion), PresentationDate, objPrepedimento.IdEntidadDespacho.ToString(), objListItem.Text, objListItem.Value));
                    }
                }
            }

        }

        /// <summary>
        /// process that save the xml and validate the information on eTrackPro
        /// </summary>
        /// <param name="XMLFilters">xml with the transactions</param>
        /// <param name="idCompanySite">ID of Company</param>
        /// <param name="idCompany">ID of Parent Company</param>
        /// <param name="Login">Login</param>
        /// <param name="password">Password of the login</param>
        /// <returns>the XML without errors</returns>
        [WebMethod(EnableSession = true)]
        public XmlDocument getTransactions(XmlDocument XMLFilters, Int32 idCompanySite, Int32 idCompany, String Login, String password)
        {
            // Starts as the caller's own document; unless LoadTransactionXML returns a
            // replacement, this same input document is what a successful or failed call sends back
            // when addinfo stays false.
            XmlDocument DocReturn = new XmlDocument();
            DocReturn = XMLFilters;

            // Set only for an invalid login or an invalid XML; it chooses the user-notification
            // path and returns DocRequest instead of DocReturn.
            bool addinfo = false;
            string strmsjInformation = string.Empty;
            XmlDocument DocRequest = new XmlDocument();
            XmlDocument DocApply = new XmlDocument();
            LoginInfo objLogin = new LoginInfo();
            // Receives a copy of the reply XML so that it can be attached to the notification
            // mail.
            XmlDataDocument xmldoc = new XmlDataDocument();
            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";
            // The mail title and subject both end with the transfers label; the subject gets a
            // prefix and a timestamp only when a mail is sent.
            Title = Resources.LogMessages.Title + Resources.LogMessages.WSTranfers;
            Subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
            Body = Resources.LogMessages.Body;
            string HtmltoSend = Resources.LogMessages.WSTransactions;

            try
            {
                //Autentica el usuario
                objLogin = WebServiceClass.GetLoginInfo(Login, password);
                // A null login means the credentials were rejected; it leads to the invalid user
                // name message and a mail to the login's user.
                if (objLogin != null)
                {
                    //Valida el archivo XML contra el esquema
                    if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(@".\V2\XSD\Transaction.xsd"), XMLFilters))
                    {
                        // Reached only when XMLFilters passes validation against Transaction.xsd,
                        // resolved through Server.MapPath relative to the request.
                        BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                        // LoadTransactionXML stores the data and returns the document that becomes
                        // the reply.
                        DocReturn = objTransactionStatusBLL.LoadTransactionXML(XMLFilters, Login);
                        //Guarda la información del XML proporcionado sobre en BD métodos (TransactionStatusBLL.LoadTransactionXML)
                    }
                    else
                    {
                        // The message is built by appending: the cause text, a line break, then
                        // the invalid XML text.
                        strmsjInformation = strmsjInformation.Insert(0, Resources.LogMessages.CauseInformationNotBeTranferred);
                        strmsjInformation = strmsjInformation.Insert(strmsjInformation.Length, " \n ");
                        strmsjInformation = strmsjInformation.Insert(strmsjInformation.Length, Resources.LogMessages.InvalidXML);
                        // The reply tells the caller the information was not transferred; the
                        // details go only into the mail.
                        DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
                        addinfo = true;
                    }
                }
                else
                {
                    strmsjInformation = Resources.LogMessages.InvalidUserName;
                    DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
                    addinfo = true;
                }

            }
            catch (Exception ex)
            {
                // The support mail carries the exception message and stack trace.
                strmsjInformation = Resources.LogMessages.WSmsjException + "\n" + ex.Message + "\n" + ex.StackTrace;
                DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.WSExceptionSupport);
                // The XML sent with the mail is the support variant of the reply, loaded before it
                // is replaced below.
                xmldoc.LoadXml(DocRequest.InnerXml);

                // Company settings supply an optional subject prefix; with no settings the subject
                // has no prefix.
                Settings objSettings = getSettingsObject(idCompanySite);                               // Get Customer Info

                // The support address comes from the SupportEMail application setting.
                string emailsupport = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];

                //the subject for the support
                string subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
                // The prefix is the company's PreSubjectText plus a space, inserted at position 0;
                // the long date and time go at the end.
                subject = subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
                subject = subject.Insert(subject.Length, "  " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotificationWS(xmldoc, subject, Title, Body, emailsupport, strmsjInformation, HtmltoSend, DocApply);

                // Recording the exception yields an IdError that identifies this failure.
                SupplyTrackUnhandledException objException = new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString, objLogin.Login, HttpContext.Current.Request.Path);
                String Id_Error = objException.IdError.ToString();

                strmsjInformation = Resources.LogMessages.WSExceptionUser + "\n" + Resources.LogMessages.WSidError + Id_Error;
                // DocRequest is updated here, but addinfo is still false, so the method returns
                // DocReturn: the caller's input document unless LoadTransactionXML had already
                // replaced it.
                DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
            }
            // Runs for an invalid login or an invalid XML; the mail goes to the email address
            // found for the login instead of to support.
            if (addinfo)
            {
                xmldoc.LoadXml(DocRequest.InnerXml);
                Settings objSettings = getSettingsObject(idCompanySite);                                // Get Customer Info
                // The user is found by login alone, so a login that failed authentication can
                // still resolve to an address.
                User objuser = getUserEmail(Login);                                           // Get User Info
                Subject = Subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
                Subject = Subject.Insert(Subject.Length, " " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotificationWS(xmldoc, Subject, Title, Body, objuser.Email, strmsjInformation, HtmltoSend, DocApply);

                // The short "not transferred" document is returned; the detailed cause went only
                // into the mail.
                return DocRequest;
            }
            else { return DocReturn; }

        }

        /// <summary>
        /// search based on query on Trancking to Locate Delegate
        /// </summary>
        /// <param name="objTransactionStatus">parameters for the query</param>
        /// <param name="idCompanySite">ID of Company</param>
        /// <param name="Login">Login</param>
        /// <param name="password">password</param>
        /// <returns>list of TransactionLocate Function, use only in VNE GET server</returns>
        [WebMethod(EnableSession = true)]
        public List<TransactionLocate> SearchTransactions(FiltersLocate objTransactionStatus, Int32 idCompanySite,String Login, String password)
        {
            // DocReturn is never filled in this method; the operation returns lstLocate.
            XmlDocument DocReturn = new XmlDocument();

            bool addinfo = false;
            string strmsjInformation = string.Empty;
            XmlDocument DocRequest = new XmlDocument();
            XmlDocument DocApply = new XmlDocument();
            LoginInfo objLogin = new LoginInfo();
            XmlDataDocument xmldoc = new XmlDataDocument();
            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";
            Title = Resources.LogMessages.Title + Resources.LogMessages.WSTranfers;
            Subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
            Body = Resources.LogMessages.Body;
            string HtmltoSend = Resources.LogMessages.WSTransactions;

            // Returned as an empty list when the login is rejected or an exception is caught.
            List<TransactionLocate> lstLocate = new List<TransactionLocate>();

            try
            {
                //Autentica el usuario
                objLogin = WebServiceClass.GetLoginInfo(Login, password);
                // A rejected login falls through to the notification block and returns the empty
                // list.
                if (objLogin != null)
                {   

                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    // The cast requires the BLL to return a List<TransactionLocate> instance; any
                    // other IList type would throw and be handled by the catch.
                    lstLocate = (List<TransactionLocate>)objTransactionStatusBLL.LoadTransactionByLocateFilters(objTransactionStatus, Login);
                        
                }
                else
                {
                    strmsjInformation = Resources.LogMessages.InvalidUserName;
                    DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
                    addinfo = true;
                }

            }
            catch (Exception ex)
            {
                // Failure handling matches getTransactions: a support mail with the stack trace,
                // then the exception is recorded to obtain an error id.
                strmsjInformation = Resources.LogMessages.WSmsjException + "\n" + ex.Message + "\n" + ex.StackTrace;
                DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.WSExceptionSupport);
                xmldoc.LoadXml(DocRequest.InnerXml);

                Settings objSettings = getSettingsObject(idCompanySite);                               // Get Customer Info

                string emailsupport = System.Configuration.ConfigurationSettings.AppSettings["SupportEMail"];

                //the subject for the support
                string subject = Resources.LogMessages.Subject + Resources.LogMessages.WSTranfers;
                subject = subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
                subject = subject.Insert(subject.Length, "  " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotificationWS(xmldoc, subject, Title, Body, emailsupport, strmsjInformation, HtmltoSend, DocApply);

                SupplyTrackUnhandledException objException = new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString, objLogin.Login, HttpContext.Current.Request.Path);
                String Id_Error = objException.IdError.ToString();

                strmsjInformation = Resources.LogMessages.WSExceptionUser + "\n" + Resources.LogMessages.WSidError + Id_Error;
                DocRequest = WebServiceClass.XMLResult(Resources.LogMessages.InformationNotBeTranferred);
            }
            // Only an invalid login reaches this block, so the user is notified while the caller
            // still receives an empty list.
            if (addinfo)
            {
                xmldoc.LoadXml(DocRequest.InnerXml);
                Settings objSettings = getSettingsObject(idCompanySite);                                // Get Customer Info
                User objuser = getUserEmail(Login);                                           // Get User Info
                Subject = Subject.Insert(0, objSettings != null ? objSettings.PreSubjectText + " " : string.Empty);
                Subject = Subject.Insert(Subject.Length, " " + System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString());
                WebServiceClass.SendNotificationWS(xmldoc, Subject, Title, Body, objuser.Email, strmsjInformation, HtmltoSend, DocApply);
            }


            // The caller always gets a list, never a fault, for anything raised inside the try.
            return lstLocate;
        }

        /// <summary> 
        /// Method for query in Document Level menu TrackingtoLocate for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="filters">Set of params to apply the query</param>
        /// <returns>List of LocateTransactionShipmentLevel</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionShipmentLevel> SearchShipmentLevel(string authCode, FiltersLocate filters)
        {
           // There is no try block here, so an empty code (ArgumentException) or any BLL failure
           // reaches the caller as a fault.
           LoginInfo objLogin = Authenticate(authCode);

           BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

           // The BLL's result is copied into a List so it can be serialized as the web method's
           // return type.
           return objTransactionStatusBLL.SearchShipmentLevel(filters).ToList<LocateTransactionShipmentLevel>();
        }

        /// <summary> 
        /// Method for query in VNE Document Level menu TrackingtoLocate for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="filters">Set of params to apply the query</param>
        /// <returns>List of LocateTransactionShipmentLevel</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionShipmentLevel> SearchShipmentLevelVNE(string authCode, FiltersLocate filters)
        {
            // Same flow as SearchShipmentLevel, forwarding to the BLL's VNE variant.
            LoginInfo objLogin = Authenticate(authCode);

            BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

            return objTransactionStatusBLL.SearchShipmentLevelVNE(filters).ToList<LocateTransactionShipmentLevel>();
        }

        /// <summary>
        /// Method for BL Details Level menu TrackingtoLocate for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="idTransportDocument">Document Id</param>
        /// <param name="culture">Culture code of the request response</param>
        /// <returns>List of LocateTransactionShipmentDetail</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionShipmentDetail> ShipmentLevelDetails(string authCode, int idTransportDocument, string culture)
        {
            // Token authentication without exception handling; failures propagate to the caller.
            LoginInfo objLogin = Authenticate(authCode);

            BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

            // The culture string goes unchanged to the BLL, which formats the detail rows with it.
            return objTransactionStatusBLL.ShipmentLevelDetails(idTransportDocument, culture).ToList<LocateTransactionShipmentDetail>();
        }

        /// <summary>
        /// Method for Order Details for BL Level menu TrackingtoLocate for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="idPackingList">PackingList Id</param>
        /// <param name="culture">Culture code of the request response</param>
        /// <returns>List of LocateTransactionShipmentOrder</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionShipmentOrder> ShipmentLevelDetailOrders(string authCode, int idPackingList, string culture)
        {
            // Same unguarded pattern, keyed by a packing list id.
            LoginInfo objLogin = Authenticate(authCode);

            BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

            return objTransactionStatusBLL.ShipmentLevelDetailOrders(idPackingList, culture).ToList<LocateTransactionShipmentOrder>();
        }

        /// <summary>
        /// Get the customer settings to complete the data on process validation of the XML
        /// </summary>
        /// <param name="idCompany">ID of Company</param>
        /// <returns>Return the settings of the customers</returns>
        private Settings getSettingsObject(Int32 idCompany)
        {
            // A fresh empty LoginInfo is used, so the settings lookup does not depend on whether
            // the caller authenticated.
            BLL.SettingsBLL objSettingsBLL = new BLL.SettingsBLL(new LoginInfo());
            Settings objSettings = new Settings();
            IList<Settings> resolsettngs = new List<Settings>();

            // Only IdCompany is set, so the Select filters on the company alone.
            objSettings.IdCompany = idCompany;

            resolsettngs = objSettingsBLL.Select(objSettings);

             // Returns the first match or null; callers check for null before reading
             // PreSubjectText.
             return resolsettngs.Count > 0 ? resolsettngs[0] : null;
        }

        /// <summary>
        /// Get the user settings to complete the data on process validation of the XML
        /// </summary>
        /// <param name="login">userLogin</param>
        /// <returns>Return the settings of the user</returns>
        private User getUserEmail(string login)
        {
            // Also built with an empty LoginInfo, so the email can be found even after
            // authentication failed.
            BLL.UserBLL objUserBLL = new BLL.UserBLL(new LoginInfo());
            User objUserReturn = new User();

            User objUser = new User();
            
            // Only the login is set on the filter object passed to SelectUserLoginEmail.
            objUser.Login = login;

            objUserReturn = objUserBLL.SelectUserLoginEmail(objUser);

            return objUserReturn;
        }

        /// <summary>
        /// It has no WebMethod attribute, so the ASMX runtime does not publish it as an operation;
        /// it can only be called from code.
        /// </summary>
        public TransactionMap getTransactionsGraphMap(XmlDocument DocTransaccion, String Login, String password)
        {
            LoginInfo objLogin = new LoginInfo();
            //Autentica el usuario
            objLogin = WebServiceClass.GetLoginInfo(Login, password);
            // The login returned by GetLoginInfo goes to the BLL without a null check.
            BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

            TransactionMap RetornoMapa = new TransactionMap();

            XmlDocument DocReturn = new XmlDocument();
            DocReturn = DocTransaccion;
            // The input document is passed as is; RetornoMapa and the DocReturn copy play no part
            // in the result.
            return objTransactionStatusBLL.GetEventMilestoneGraph(DocReturn);
        }

        /// <summary>
        /// Wrappers around authentication when using basic token.
        /// </summary>
        /// <param name="authenticationCode">Token issued by SupplyTrack.</param>
        /// <returns>SupplyTrack login object.</returns>
        /// <exception cref="ArgumentException">when token is empty or null</exception>
        private LoginInfo Authenticate(string authenticationCode){
            // Null and empty codes are rejected with ArgumentException before any decryption is
            // tried.
            if(
                String.IsNullOrEmpty(authenticationCode)
                )
                throw new ArgumentException("Authentication code is empty");
            // The key read from the PublicKeyEncrypt setting is passed with the token to build the
            // authentication object.
            var keyOwn = System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"];

            var authentication = new AuthenticationBrimelorD(authenticationCode, keyOwn);
            // LoginInfo.Authenticate turns the decoded token into the login used to build the
            // BLLs.
            return LoginInfo.Authenticate(authentication);
        }

        /// <summary>
        /// method to get the information to the transaction on web service
        /// </summary>
        /// <param name="authcode">authCode for the authentication</param>
        /// <param name="filters">parameter to search</param>
        /// <returns>List of object with tranferred information</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionOrderLevel> SearchOrderLevel(string authcode, FiltersLocate filters)
        {
            // Starts empty, so a failed authentication or a caught exception returns an empty
            // list.
            List<LocateTransactionOrderLevel> objList = new List<LocateTransactionOrderLevel>();
            try
            {
                LoginInfo objLogin = Authenticate(authcode);
                // A null login skips the search and leaves the list empty.
                if (objLogin != null)
                {

                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    // The cast needs the BLL to return a concrete List; a mismatch throws and is
                    // only logged.
                    objList = (List<LocateTransactionOrderLevel>)objTransactionStatusBLL.SearchOrderLevel(filters);

                    foreach (var objtoListWithURL in objList)
                    {
                        // Each row's link is built from the caller's IdCompany, not from a company
                        // stored on the row.
                        objtoListWithURL.DocumentURL = Urls.Brimelor_ViewOrder(objtoListWithURL.IdOrder, objLogin.IdCompany);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller cannot tell a failure from an empty result.
                ErrorLog.Insert(ex);
            }
            return objList;
        }


        /// <summary>
        /// method to get the information to the transaction on web service
        /// </summary>
        /// <param name="authcode">authCode for the authentication</param>
        /// <param name="filters">parameter to search</param>
        /// <returns>List of object with tranferred information</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionOrderLevel> SearchOrderLevelVNE(string authcode, FiltersLocate filters)
        {
            // Same flow as SearchOrderLevel, forwarding to the BLL's VNE search.
            List<LocateTransactionOrderLevel> objList = new List<LocateTransactionOrderLevel>();
            try
            {
                LoginInfo objLogin = Authenticate(authcode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    objList = (List<LocateTransactionOrderLevel>)objTransactionStatusBLL.SearchOrderLevelVNE(filters);
                    foreach (var objtoListWithURL in objList)
                    {
                        // Links use the order view URL with the caller's company id, as in
                        // SearchOrderLevel.
                        objtoListWithURL.DocumentURL = Urls.Brimelor_ViewOrder(objtoListWithURL.IdOrder, objLogin.IdCompany);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objList;
        }

        /// <summary>
        /// method to get the details information to the transaction on web service
        /// </summary>
        /// <param name="authcode">authCode for the authentication</param>
        /// <param name="idOrder">Id of the order</param>
        /// <param name="Culture">culture code for formating date</param>
        /// <returns>List of object with tranferred information</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionOrderDetail> OrderLevelDetails(string authcode, int idOrder,string Culture)
        {
            // An empty list is returned when authentication fails or the lookup throws.
            List<LocateTransactionOrderDetail> objList = new List<LocateTransactionOrderDetail>();
            try
            {
                LoginInfo objLogin = Authenticate(authcode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    // Culture is passed through for date formatting; no links are added to these
                    // rows.
                    objList = (List<LocateTransactionOrderDetail>)objTransactionStatusBLL.OrderLevelDetails(idOrder,Culture);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objList;
        }

        /// <summary>
        /// method to get the Release information to the Details List
        /// </summary>
        /// <param name="authcode">authCode for the authentication</param>
        /// <param name="idOrderDetail">Id of the order detail</param>
        /// <param name="Culture">culture code for formating date</param>
        /// <returns>List of object with Release information</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionReleaseDetail> ReleaseLevelDetails(string authcode, int idOrderDetail, string Culture)
        {
            // Each row receives two links, one to its release and one to its invoice.
            List<LocateTransactionReleaseDetail> objList = new List<LocateTransactionReleaseDetail>();
            try
            {
                LoginInfo objLogin = Authenticate(authcode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    objList = (List<LocateTransactionReleaseDetail>)objTransactionStatusBLL.ReleaseLevelDetails(idOrderDetail,Culture);
                    foreach (var objtoListWithURL in objList)
                    {
                        // Both links use the caller's IdCompany, with the release and invoice ids
                        // taken from the row.
                        objtoListWithURL.DocumentRURL = Urls.Brimelor_ViewRelease(objtoListWithURL.IdRelease, objLogin.IdCompany);
                        objtoListWithURL.DocumentIURL = Urls.Brimelor_ViewInvoice(objtoListWithURL.IdInvoice, objLogin.IdCompany);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; rows whose links were already set before a failure are returned as
                // they are.
                ErrorLog.Insert(ex);
            }
            return objList;
        }

        /// <summary>
        /// method to get the information to the transaction on web service
        /// </summary>
        /// <param name="authCode">authCode for the authentication</param>
        /// <param name="idTransportDocument">Transport Document Id</param>
        /// <param name="Culture">culture code for formating date</param>
        /// <returns>List with Orders </returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionOrderLevel> OrdersForTransportDocument(string authCode, int idTransportDocument, string Culture)
        {
            // Lists the orders linked to one transport document, each with its order link.
            List<LocateTransactionOrderLevel> objList = new List<LocateTransactionOrderLevel>();
            try
            {
                LoginInfo objLogin = Authenticate(authCode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    objList = (List<LocateTransactionOrderLevel>)objTransactionStatusBLL.SelectOrdersForTransportDocument(idTransportDocument, Culture);
                    foreach (var objtoListWithURL in objList)
                    {
                        // Same order-link rule as the other order-level searches: the caller's
                        // company id is used.
                        objtoListWithURL.DocumentURL = Urls.Brimelor_ViewOrder(objtoListWithURL.IdOrder, objLogin.IdCompany);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objList;
        }

        /// <summary> 
        /// Method for query in Document Level menu for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="idOrder">Id of the order</param>
        /// <param name="culture">Culture code of the request response</param>
        /// <returns>List of LocateTransactionShipmentLevel</returns>
        [WebMethod(EnableSession = true)]
        public List<LocateTransactionShipmentLevel> TransportDocumentsForOrder(string authCode, int idOrder, string culture)
        {
            // Unlike the shipment-level methods above, this one catches exceptions and returns an
            // empty list instead of a fault.
            List<LocateTransactionShipmentLevel> objlist = new List<LocateTransactionShipmentLevel>();

            try
            {

                // The login is used without a null check; a failure in the BLL lands in the catch.
                LoginInfo objLogin = Authenticate(authCode);

                BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

                objlist = objTransactionStatusBLL.TransportDocumentsForOrder(idOrder, culture).ToList<LocateTransactionShipmentLevel>();
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objlist;
        }

        /// <summary>
        /// Method for BL Details Level menu TrackingtoLocate for the GET Services
        /// </summary>
        /// <param name="authCode">Authorization code of the superuser</param>
        /// <param name="idTransportDocument">Document Id</param>
        /// <param name="culture">Culture code of the request response</param>
        /// <returns>TransactionView with the documents of the transaction</returns>
        [WebMethod(EnableSession = true)]
        public TransactionView TransactionViewShipmentLevel(string authCode, int idTransportDocument, string culture)
        {
            // A new, empty TransactionView is returned when authentication or the lookup fails.
            TransactionView objTransactions = new TransactionView();
            try
            {
                LoginInfo objLogin = Authenticate(authCode);

                BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

                // The BLL builds the whole view for the transport document in the requested
                // culture.
                objTransactions = objTransactionStatusBLL.GetTransactionViewShipmentLevel(idTransportDocument, culture);

            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objTransactions;
        }

        /// <summary>
        /// WS Method to get the list of documents attached to a Transaction on SupplyTrack Brimelor D.
        /// </summary>
        /// <param name="authCode">Authorization code refers to the code for access to brimelor ws</param>
        /// <param name="idOrder">Id of the order for the transaction</param>
        /// <param name="culture">Culture code to format the list data </param>
        /// <returns>List of objects for the transaction with the documents attached</returns>
        [WebMethod(EnableSession = true)]
        public TransactionView TransactionViewOrderLevel(string authCode, int idOrder, string culture)
        {
            // Same pattern keyed by order id; failures are only logged and an empty view is
            // returned.
            TransactionView objTransactions = new TransactionView();
            try
            {
                LoginInfo objLogin = Authenticate(authCode);

                BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);

                objTransactions = objTransactionStatusBLL.GetTransactionViewOrderLevel(idOrder, culture);
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objTransactions;
        }

        /// <summary>
        /// WS Method to get the list of documents attached to a Transaction on SupplyTrack Brimelor D.
        /// </summary>
        /// <param name="authCode">Authorization code refers to the code for access to brimelor ws</param>
        /// <param name="idDocument">Id of the document for the transaction</param>
        /// <param name="documentType">Type of the document for the transaction</param>
        /// <param name="culture">Culture code to format the list data </param>
        /// <returns>List of objects for the transaction with the documents attached</returns>
        [WebMethod(EnableSession = true)]
        public TransactionView SelectTransactionViewDocumentLevel(string authCode, int idDocument, string documentType, string culture)
        {
            // Default view returned when anything inside the try fails.
            TransactionView objTransactions = new TransactionView();
            Brimelor.Shared.Enums.DocumentGeneralType objDocumentType = new Brimelor.Shared.Enums.DocumentGeneralType();
            // The document type text is converted before the try block, so an exception from
            // GetEnumValid reaches the caller instead of being logged.
            objDocumentType = Document.GetEnumValid(documentType);
            try
            {
                LoginInfo objLogin = Authenticate(authCode);
                BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                // The converted enum value, not the raw string, goes to the BLL.
                objTransactions = objTransactionStatusBLL.SelectTransactionViewItemsDocumentLevel(idDocument, objDocumentType, culture);
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return objTransactions;
        }

        /// <summary>
        /// Returns the email addresses tied to the transaction of a transport document, or an empty
        /// list on an empty token or any caught error.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<string> EmailsForTransportDocumentTransaction(string authCode, int idTransportDocument)
        {
            List<string> result = new List<string>();
            try
            {
                LoginInfo objLogin = Authenticate(authCode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    TransactionStatusFinder objTransactionStatusFinder = new TransactionStatusFinder();
                    // Only the transport document id is set, so the BLL filters on it alone.
                    objTransactionStatusFinder.IdTransportDocument = idTransportDocument;
                    // The cast requires a concrete List<string>; otherwise the exception is logged
                    // and the empty list is returned.
                    result = (List<string>)objTransactionStatusBLL.EmailsForTransaction(objTransactionStatusFinder);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return result;

        }
        /// <summary>
        /// The same email lookup, keyed by order instead of by transport document.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<string> EmailsForOrderTransaction(string authCode, int idOrder)
        {
            List<string> result = new List<string>();
            try
            {
                LoginInfo objLogin = Authenticate(authCode);
                if (objLogin != null)
                {
                    BLL.TransactionStatusBLL objTransactionStatusBLL = new BLL.TransactionStatusBLL(objLogin);
                    TransactionStatusFinder objTransactionStatusFinder = new TransactionStatusFinder();
                    // Only IdOrden is set on the finder; the same EmailsForTransaction call serves
                    // both lookups.
                    objTransactionStatusFinder.IdOrden = idOrder;
                    result = (List<string>)objTransactionStatusBLL.EmailsForTransaction(objTransactionStatusFinder);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
            }
            return result;

        }
        
        
    }
}
