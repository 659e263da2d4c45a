/*
 * Exposes a SOAP method that authenticates the caller, checks the posted XML against the
 * WMSReception schema and turns each Reception element into a stored reception with its detail
 * lines. Each reception header goes through a chain of lookups: company, entity, location,
 * supplier, invoice and status. A header that passes is inserted, reloaded and filled with
 * package-less details (found through transport document, packing list and invoice detail) and
 * packaged details (found through package content), then updated. Rejected elements get LogText
 * entries and are echoed back under Root with a Result message, and a notification mail goes out
 * unless the run ended in OK. The field g_idCompany carries the last accepted company id into the
 * detail lookups and the settings lookup.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using SupplyTrack.Objects;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using System.IO;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.WMSReceptionWS")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class WMSReceptionWS : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id of the most recently accepted CompanyNumber. It stays -1 when no header got
        /// that far, and getSettingsObject then filters settings by -1. Supplier, invoice,
        /// transport document and part number lookups all read it, so they use whatever company the
        /// current reception set.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Checks login and password before anything else. The mails argument is only handed to
        /// WebServiceClass.SendNotification. The returned node is the whole response XmlDocument,
        /// including its XML declaration.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public XmlNode AddWMSReception(XmlDocument xmlDoc, string login, string password, string mails)
        {
            XDocument xDocument = new XDocument();
            XmlDocument solution = new XmlDocument();
            // Used only to build the notification payload: the schema is loaded into its DataSet
            // before the response XML is read into it.
            XmlDataDocument responseDoc = new XmlDataDocument();
            XElement xResult = new XElement("Root");
            // Collects reception elements rejected during header validation; they appear in the
            // response as a Receptions element.
            XElement xErrorRecords = new XElement("Receptions");
            // Collects receptions whose detail validation left sw set. They appear in the response
            // as a Details element, after Receptions.
            XElement xCorrectRecords = new XElement("Details");
            XElement xMessage = new XElement("Result");
            // These three start values are replaced from the LogMessages resources before first
            // use.
            string errorMessage = "Title";
            string subject = "Subject";
            string body = "Body";
            // Set to true only when the XML validated and neither record list received anything.
            // It is the only thing that suppresses the notification mail.
            bool completed = false;
            // Per-record failure flag, cleared at the start of each reception and of each detail
            // element. Every failed lookup sets it.
            bool sw = false;
            bool hasErrors = false;
            // The ids below are declared at method scope and reassigned only when a lookup
            // succeeds, so they hold -1 until the first success.
            int idInvoice = -1;
            int idStoreHouse = -1;
            int idYMSLocation = -1;
            int idPackingListDetail = -1;
            int idPackageContent = -1;
            int idBLPackage = -1;
            int idInvoiceDetail = -1;

            // The title gets " WMS Reception" and the subject gets "WMS Reception" appended to the
            // resource texts.
            errorMessage = Resources.LogMessages.Title + " WMS Reception";
            subject = Resources.LogMessages.Subject + "WMS Reception";
            body = Resources.LogMessages.Body;
            LoginInfo loginfo = new LoginInfo();
            // Id of the web-service log row. Every RegisterLogWS_V1 and FinishExecution call is
            // guarded by ids>0, while the final Notified call checks ids!=0.
            int ids = 0;
            try
            {
                //Realizar Login
                loginfo = WebServiceClass.GetLoginInfo(login, password);
                
                // A null LoginInfo is treated as failed authentication: nothing is processed and
                // Result becomes NotAuthorized.
                if (loginfo != null)
                {
                    //insertar en log.
                    ids = WebServiceClass.InserLogWebService(loginfo, HttpContext.Current.Request.Path);
                    // Both business objects are bound to the authenticated caller. Only the
                    // reception one is used afterwards, for the insert, reload and update.
                    ReceptionBLL receptionBLL = new ReceptionBLL(loginfo);
                    ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(loginfo);
                    // The schema path is resolved against the current request with Server.MapPath.
                    // If validation fails, no rows are written and Result is InvalidXML. An
                    // exception whose message is "XSD Exception" ends the same way through the
                    // catch block.
                    if (XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\WMSReception.xsd"), xmlDoc))
                    {
                        // Converts the DOM input to LINQ to XML through an XmlNodeReader, so that
                        // Log elements can be cleared and filled in memory before parts are echoed
                        // back.
                        XDocument doc = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement xro = doc.Element("Root");
                        XElement xreceptions = xro.Element("Receptions");
                        if (xreceptions != null && xreceptions.HasElements)
                        {
                            // Deferred query over the direct Reception children of Receptions, in
                            // document order.
                            IEnumerable<XElement> receptions = from p in xreceptions.Elements("Reception")
                                                               select p;
                            foreach (XElement reception in receptions)
                            {
                                Reception receptionCls = new Reception();
                                // Clears any LogText the caller sent, so the element carries only
                                // messages from this call. A Reception without a Log child throws
                                // here, and the whole call ends in the catch block.
                                XElement log = reception.Element("Log");
                                log.RemoveNodes();
                                XNode nortal = reception;
                                // Snapshot of the reception, taken after its Log was emptied. It
                                // is the payload passed to RegisterLogWS_V1 for every failure
                                // logged while this reception is handled.
                                XmlDocument xmlͲportal = XMLUtilities.ToXmlDocument(nortal);

                                sw = false;
                                XElement xLogtext;
                                // Stores the raw login name on the reception, not the resolved
                                // LoginInfo.
                                receptionCls.Login = login;

                                //validaciones CompanyNumber
                                string companyNumber = reception.Element("CompanyNumber").Value;
                                receptionCls.CompanyNumber = companyNumber;
                                // ValidCompanyXNumber returns an id or -1. The local idCompany is
                                // reused to hold the result of every lookup in this chain, each
                                // one feeding the next.
                                int idCompany = WebServiceValidation.ValidCompanyXNumber(companyNumber);
                                if (idCompany == -1)
                                {
                                    // Each failure in the chain does three things: it sets sw,
                                    // adds one LogText to the element's Log, and writes a log row
                                    // when a log id exists. Later lookups in the chain are then
                                    // skipped.
                                    sw = true;
                                    xLogtext = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    log.Add(xLogtext);
                                    if(ids>0)
                                        WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidCompany);
                                }
                                else
                                {
                                    // From here on, g_idCompany holds this reception's company id
                                    // for the supplier and invoice checks and for all detail
                                    // lookups.
                                    g_idCompany = idCompany;
                                    receptionCls.IdCompany = g_idCompany;
                                    string entityNumber = reception.Element("EntityNumber").Value;
                                    // EntityNumber is checked with the same company-number lookup.
                                    // Its id, not the company's, becomes the parent for the
                                    // location check.
                                    idCompany = WebServiceValidation.ValidCompanyXNumber(entityNumber);
                                    if (idCompany == -1)
                                    {
                                        sw = true;
                                        xLogtext = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                        log.Add(xLogtext);
                                        if(ids>0)
                                            WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidCompany);
                                    }
                                    else
                                    {
                                        int idLocation = idCompany;
                                        string locationNumber = reception.Element("LocationNumber").Value;
                                        // ValidLocation gets the entity id and the location
                                        // number, with an empty third argument. A result of -1
                                        // rejects the header as InvalidWMSLocation.
                                        idCompany = WebServiceValidation.ValidLocation(idLocation, locationNumber, string.Empty);
                                        if (idCompany == -1)
                                        {
                                            sw = true;
                                            xLogtext = new XElement("LogText", Resources.LogMessages.InvalidWMSLocation);
                                            log.Add(xLogtext);
                                            if(ids>0)
                                                WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidWMSLocation);
                                        }
                                        else
                                        {
                                            // The location id is kept on the reception. After the
                                            // reload, storehouse and yard-location checks are
                                            // scoped by the stored reception's IdLocation.
                                            receptionCls.IdLocation = idCompany;
                                            int idLoc = idCompany;
                                            string supplierNumber = reception.Element("SupplierNumber").Value;
                                            // The supplier is validated as a child of the company,
                                            // not of the entity. Its id then narrows the invoice
                                            // lookup together with the company id.
                                            idCompany = WebServiceValidation.ValidChildEntity(g_idCompany, supplierNumber);
                                            if (idCompany == -1)
                                            {
                                                sw = true;
                                                xLogtext = new XElement("LogText", Resources.LogMessages.InvalidSupplier);
                                                log.Add(xLogtext);
                                                if(ids>0)
                                                    WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidSupplier);
                                            }
                                            else
                                            {
                                                int idSupplier = idCompany;
                                                string invoiceNumber = reception.Element("InvoiceNumber").Value;
                                                idCompany = WebServiceValidation.ValidInvoice(g_idCompany, idSupplier, invoiceNumber);
                                                if (idCompany == -1)
                                                {
                                                    sw = true;
                                                    xLogtext = new XElement("LogText", Resources.LogMessages.InvalidInvoice);
                                                    log.Add(xLogtext);
                                                    if(ids>0)
                                                        WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidInvoice);
                                                }
                                                else
                                                {
                                                    // idInvoice is kept at method scope because the
                                                    // invoice-detail and package-content lookups in the
                                                    // detail loops filter by it.
                                                    idInvoice = idCompany;
                                                    string status = reception.Element("Status").Value;
                                                    // Only these four spellings are accepted, and the
                                                    // match is case-sensitive. For example, "Cerrada"
                                                    // maps to StatusValue "F", "Open" maps to "O", and
                                                    // "close" is rejected as InvalidReceptionStatus.
                                                    if (status == "Close" || status == "Open" || status == "Cerrada" || status == "Abierta")
                                                    {
                                                        if (status.Equals("Close") || status.Equals("Cerrada"))
                                                            receptionCls.StatusValue = "F";
                                                        else
                                                            receptionCls.StatusValue = "O";
                                                    }
                                                    else
                                                    {
                                                        sw = true;
                                                        xLogtext = new XElement("LogText", Resources.LogMessages.InvalidReceptionStatus);
                                                        log.Add(xLogtext);
                                                        if(ids>0)
                                                            WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidReceptionStatus);
                                                    }


                                                }
                                            }
                                        }
                                    }
                                }

                                // These assignments run even for rejected headers. DateTime.Parse
                                // uses the current culture, so an unparseable date throws and ends
                                // the whole call in the catch block, possibly after earlier
                                // receptions were already inserted.
                                receptionCls.Number = reception.Element("ReceptionNumber").Value;
                                receptionCls.Date = DateTime.Parse(reception.Element("ReceptionDate").Value);
                                receptionCls.CurrentTime = DateTime.Parse(reception.Element("CurrentTime").Value);

                                // A rejected header is not inserted. Because the element still
                                // belongs to the input tree, Add stores a copy of it as it stands
                                // now, with its LogText entries.
                                if (sw)
                                {
                                    xErrorRecords.Add(reception);
                                    hasErrors = true;
                                }
                                else
                                {
                                    //insertar en receptions
                                    int receptionId = receptionBLL.InsertFromWS(receptionCls);
                                    // Details is optional. A reception without it stays as
                                    // inserted and is never passed to Update.
                                    XElement details = reception.Element("Details");
                                    if (details != null && details.HasElements)
                                    {
                                        receptionCls = new Reception();
                                        IList<ReceptionDetail> detailList = new List<ReceptionDetail>();
                                        // Replaces the in-memory header with the stored record for
                                        // the new id, so the final Update works on the persisted
                                        // row, including its IdLocation.
                                        receptionCls = receptionBLL.Select(receptionId);
                                        // Fresh lists ensure that Update receives only the detail
                                        // lines built from this request.
                                        receptionCls.LstReceptionDetails = new List<ReceptionDetail>();
                                        receptionCls.LstBLPackage = new List<BLPackage>();
                                        // Package-less lines are resolved through transport
                                        // document, packing list and invoice detail down to a
                                        // packing-list detail id.
                                        XElement without = details.Element("WithoutPackages");
                                        if (without != null && without.HasElements)
                                        {
                                            IEnumerable<XElement> withoutPackages = from p in without.Elements("WithoutPackage")
                                                                                    select p;
                                            foreach (XElement withoutpackage in withoutPackages)
                                            {
                                                // Each detail element's own Log is cleared as well,
                                                // and a missing Log throws here in the same way.
                                                XElement log1 = withoutpackage.Element("Log");
                                                log1.RemoveNodes();
                                                XNode nortal1 = withoutpackage;
                                                XmlDocument xmlͲportal1 = XMLUtilities.ToXmlDocument(nortal1);

                                                // Cleared per detail element, so each element is
                                                // judged on its own lookups.
                                                sw = false;
                                                ReceptionDetail detail = new ReceptionDetail();
                                                //Validaciones StoreHouse
                                                string storeHouseNumber = withoutpackage.Element("StoreHouseNumber").Value;
                                                // The storehouse must belong to the stored
                                                // reception's location. A miss skips the
                                                // yard-location, transport-document and part checks
                                                // for this element.
                                                int valid = WebServiceValidation.ValidStorehouse(receptionCls.IdLocation, storeHouseNumber);
                                                if (valid == -1)
                                                {
                                                    sw = true;
                                                    xLogtext = new XElement("LogText", Resources.LogMessages.InvalidWarehouse);
                                                    log1.Add(xLogtext);
                                                    if(ids>0)
                                                        WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidWarehouse);
                                                }
                                                else
                                                {
                                                    idStoreHouse = valid;
                                                    string yardLocationNumber = withoutpackage.Element("YardLocationNumber").Value;
                                                    // The yard location is also scoped by the
                                                    // reception's location.
                                                    valid = WebServiceValidation.ValidYMSLocation(receptionCls.IdLocation, yardLocationNumber);
                                                    if (valid == -1)
                                                    {
                                                        sw = true;
                                                        xLogtext = new XElement("LogText", Resources.LogMessages.InvalidYMSLocation);
                                                        log1.Add(xLogtext);
                                                        if(ids>0)
                                                            WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidYMSLocation);
                                                    }
                                                    else
                                                    {
                                                        idYMSLocation = valid;
                                                        string transportDocument = withoutpackage.Element("TransportDocument").Value;
                                                        // The transport document is looked up by company. A
                                                        // miss does not stop the part-number check, so one
                                                        // element can receive both messages.
                                                        int idTransportDocument = WebServiceValidation.ValidTransportDocument(g_idCompany, transportDocument);
                                                        if (idTransportDocument == -1)
                                                        {
                                                            sw = true;
                                                            xLogtext = new XElement("LogText", Resources.LogMessages.InvalidTransportDocument);
                                                            log1.Add(xLogtext);
                                                            if(ids>0)
                                                                WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidTransportDocument);
                                                        }

                                                        //validaciones PackingListDetail
                                                        string partNumber = withoutpackage.Element("PartNumber").Value;
                                                        int idPartNumber = WebServiceValidation.ValidPartNumber(g_idCompany, partNumber);
                                                        if (idPartNumber == -1)
                                                        {
                                                            sw = true;
                                                            xLogtext = new XElement("LogText", Resources.LogMessages.InvalidPartNumber);
                                                            log1.Add(xLogtext);
                                                            if(ids>0)
                                                                WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidPartNumber);
                                                        }
                                                        // The packing-list search runs only when both the
                                                        // transport document and the part were found.
                                                        if (idTransportDocument != -1 && idPartNumber != -1)
                                                        {
                                                            int idPackingList = -1;
                                                            PackingListBLL packingListBLL = new PackingListBLL(loginfo);
                                                            IList<PackingList> packingList = new List<PackingList>();
                                                            PackingListFinder packingListFinder = new PackingListFinder();
                                                            // Packing lists are matched by transport document
                                                            // and EquipmentNumber, and only the first match is
                                                            // used.
                                                            packingListFinder.EquipmentNumber = withoutpackage.Element("EquipmentNumber").Value;
                                                            packingListFinder.IdTransportDocument = idTransportDocument;
                                                            packingList = packingListBLL.SelectPackingListXBLXEquipment(packingListFinder);
                                                            if (packingList.Count > 0)
                                                            {
                                                                idPackingList = packingList[0].IdPackingList;
                                                                // The invoice-detail id for this invoice and part
                                                                // stays -1 when no row matches. It is still passed
                                                                // on as a filter to the packing-list-detail search.
                                                                int idDetalleFac = -1;
                                                                IList<FacturaDetalle> detalleFac = new List<FacturaDetalle>();
                                                                FacturaDetalleFinder detalleFacFinder = new FacturaDetalleFinder();
                                                                FacturaDetalleBLL detalleBLL = new FacturaDetalleBLL(loginfo);
                                                                detalleFacFinder.IdFactura = idInvoice;
                                                                detalleFacFinder.IdPart = idPartNumber;
                                                                detalleFac = detalleBLL.SelectDetalleFacturaXParte(detalleFacFinder);
                                                                if (detalleFac.Count > 0)
                                                                    idDetalleFac = detalleFac[0].IdDetalleFactura;
                                                                    

                                                                // Packing-list details are searched by part, packing
                                                                // list and invoice detail. The first row supplies
                                                                // the id stored on the detail line.
                                                                PackingListDetailFinder pkdFinder = new PackingListDetailFinder();
                                                                PackingListDetailBLL pkdBLL = new PackingListDetailBLL(loginfo);
                                                                IList<PackingListDetail> pkdList = new List<PackingListDetail>();
                                                                pkdFinder.IdPart = idPartNumber;
                                                                pkdFinder.IdPackingList = idPackingList;
                                                                pkdFinder.IdDetalleFactura = idDetalleFac;
                                                                pkdList = pkdBLL.SelectPackingListDetailXPartXInvoice(pkdFinder);
                                                                if (pkdList.Count > 0)
                                                                    idPackingListDetail = pkdList[0].IdPackingListDetail;
                                                                else
                                                                {
                                                                    sw = true;
                                                                    xLogtext = new XElement("LogText", Resources.LogMessages.InvalidPackingListDetail);
                                                                    log1.Add(xLogtext);
                                                                    if(ids>0)
                                                                        WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidPackingListDetail);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // No packing list exists for this transport document
                                                                // and equipment pair.
                                                                sw = true;
                                                                xLogtext = new XElement("LogText", Resources.LogMessages.InvalidPackingList);
                                                                log1.Add(xLogtext);
                                                                if (ids > 0)
                                                                    WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidPackingList);
                                                            }
                                                        }
                                                    }

                                                }


                                                // The line is built and added to the list whether or
                                                // not sw was set, using the method-scope ids.
                                                // decimal.Parse uses the current culture and throws
                                                // on malformed quantities.
                                                detail.IdStorehouse = idStoreHouse;
                                                detail.IdYMSLocation = idYMSLocation;
                                                detail.IdPackingListDetail = idPackingListDetail;
                                                detail.QuantityCUM = decimal.Parse(withoutpackage.Element("Quantity").Value);
                                                receptionCls.LstReceptionDetails.Add(detail);

                                            }
                                        }

                                        // Packaged lines are resolved through package content,
                                        // which also yields the BL package and invoice-detail ids.
                                        XElement with = details.Element("WithPackages");
                                        if (with != null && with.HasElements)
                                        {
                                            IEnumerable<XElement> withPackages = from p in with.Elements("WithPackage")
                                                                                 select p;
                                            foreach (XElement withpackage in withPackages)
                                            {
                                                XElement log2 = withpackage.Element("Log");
                                                log2.RemoveNodes();
                                                XNode nortal2 = withpackage;
                                                XmlDocument xmlͲportal2 = XMLUtilities.ToXmlDocument(nortal2);
                                                sw = false;

                                                string storeHouseNumber = withpackage.Element("StoreHouseNumber").Value;
                                                // Same storehouse and yard-location checks as for
                                                // package-less lines. A miss sets sw and skips the
                                                // part lookup.
                                                int valid = WebServiceValidation.ValidStorehouse(receptionCls.IdLocation, storeHouseNumber);
                                                if (valid == -1)
                                                {
                                                    sw = true;
                                                    xLogtext = new XElement("LogText", Resources.LogMessages.InvalidWarehouse);
                                                    log2.Add(xLogtext);
                                                    if (ids > 0)
                                                        WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidWarehouse);
                                                }
                                                else
                                                {
                                                    idStoreHouse = valid;
                                                    string yardLocationNumber = withpackage.Element("YardLocationNumber").Value;
                                                    valid = WebServiceValidation.ValidYMSLocation(receptionCls.IdLocation, yardLocationNumber);
                                                    if (valid == -1)
                                                    {
                                                        sw = true;
                                                        xLogtext = new XElement("LogText", Resources.LogMessages.InvalidYMSLocation);
                                                        log2.Add(xLogtext);
                                                        if (ids > 0)
                                                            WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidYMSLocation);
                                                    }
                                                    else
                                                    {
                                                        idYMSLocation = valid;
                                                        //validaciones PackageContent
                                                        string partNumber = withpackage.Element("PartNumber").Value;
                                                        // The part must belong to the current company before
                                                        // package content is searched.
                                                        int idPartNumber = WebServiceValidation.ValidPartNumber(g_idCompany, partNumber);
                                                        if (idPartNumber == -1)
                                                        {
                                                            sw = true;
                                                            xLogtext = new XElement("LogText", Resources.LogMessages.InvalidPartNumber);
                                                            log2.Add(xLogtext);
                                                            if (ids > 0)
                                                                WebServiceClass.RegisterLogWS_V1(loginfo, ids, xmlͲportal, Resources.LogMessages.InvalidPartNumber);
                                                        }
                                                        else
                                                        {
                                                            // Package content is matched by invoice and part,
                                                            // and the first row gives three ids. An empty result
                                                            // sets no flag and leaves those ids unchanged.
                                                            PackageContentFinder pkcFinder = new PackageContentFinder();
                                                            IList<PackageContent> pkcList = new List<PackageContent>();
                                                            PackageContentBLL pkcBLL = new PackageContentBLL(loginfo);
                                                            pkcFinder.IdInvoice = idInvoice;
                                                            pkcFinder.IdPart = idPartNumber;
                                                            pkcList = pkcBLL.SelectPackageContentXInvoiceXPart(pkcFinder);
                                                            if (pkcList.Count > 0)
                                                            {
                                                                idPackageContent = pkcList[0].IdPackageContent;
                                                                idBLPackage = pkcList[0].IdBLPackage;
                                                                idInvoiceDetail = pkcList[0].IdInvoiceDetail;
                                                            }
                                                        }
                                                    }
                                                }
                                               
                                                // Only the exact strings "true" and "1" set the
                                                // flag. Any other text, such as "True" or "yes",
                                                // leaves it false.
                                                string inEquipment = withpackage.Element("InEquipment").Value;
                                                bool flag = false;
                                                if (inEquipment.Equals("true") || inEquipment.Equals("1"))
                                                    flag = true;

                                                // Each packaged element becomes one BLPackage
                                                // holding a single PackageContent with the received
                                                // quantity and storehouse.
                                                BLPackage blpackage = new BLPackage();
                                                PackageContent packageContent = new PackageContent();
                                                blpackage.IdBLPackage = idBLPackage;
                                                blpackage.IdYMSLocation = idYMSLocation;
                                                blpackage.IdInvoiceDetail = idInvoiceDetail;
                                                blpackage.InEquipment = flag;
                                                // This quantity is parsed with decimal.Parse and the
                                                // current culture, like the package-less quantity.
                                                packageContent.ReceivedQuantity = decimal.Parse(withpackage.Element("Quantity").Value);
                                                packageContent.IdStorehouse = idStoreHouse;
                                                packageContent.IdPackageContent = idPackageContent;
                                                blpackage.LstPackageContent.Add(packageContent);
                                                receptionCls.LstBLPackage.Add(blpackage);

                                            }
                                        }

                                        // When sw is set, the reception is copied into the Details
                                        // list and Update is skipped. The header inserted earlier
                                        // stays in place.
                                        if (sw)
                                        {
                                            xCorrectRecords.Add(reception);
                                            hasErrors = true;
                                        }
                                        else
                                        {
                                            // Persists the reloaded reception together with the
                                            // detail and package lists built above.
                                            receptionBLL.Update(receptionCls);
                                        }
                                    }
                                }
                            }
                        }

                        // Any rejected record makes Result "LOG MESSAGES". Only a run with nothing
                        // in either list yields "OK" and sets completed.
                        if (hasErrors)
                        {
                            xMessage = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (xCorrectRecords.HasElements || xErrorRecords.HasElements)
                            {
                                xMessage = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                xMessage = new XElement("Result", "OK");
                                completed = true;
                            }
                        }
                        // Closes the log row only on the schema-valid path. Invalid XML, failed
                        // login and exceptions skip it.
                        if(ids>0)
                            WebServiceClass.FinishExecution(ids);
                    }
                    else
                    {
                        xMessage = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    xMessage = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }

                // The record lists are appended only when non-empty, in the order Receptions then
                // Details. Result is added last.
                if (xErrorRecords.HasElements)
                {
                    xResult.Add(xErrorRecords);
                }
                if (xCorrectRecords.HasElements)
                {
                    xResult.Add(xCorrectRecords);
                }
            }
            catch (Exception ex)
            {
                // OnError builds the reply text from the exception and login. Since the
                // list-appending step sits inside the try block, a response after an exception
                // carries only Result.
                string result = WebServiceClass.OnError(ex, loginfo);
                if (ex.Message == "XSD Exception")
                    xMessage = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    xMessage = new XElement("Result", result);
            }


            xResult.Add(xMessage);
            xDocument.Add(xResult);
            // The LINQ tree is turned back into a DOM so that an explicit UTF-8 XML declaration
            // can be put in front of Root.
            solution = XMLUtilities.ToXmlDocument(xDocument);
            XmlDeclaration xmldecl = solution.CreateXmlDeclaration("1.0", "UTF-8", null);
            solution.PrependChild(xmldecl);

            // The schema is read into the DataSet before LoadXml, so the response is loaded
            // against the reception schema for the mail payload.
            responseDoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\WMSReception.xsd"));
            responseDoc.LoadXml(solution.InnerXml);
            // For example, with PreSubjectText "PRD" the subject becomes "PRD " followed by the
            // resource subject. With no settings row it stays unchanged.
            Settings setngs = getSettingsObject();
            subject = subject.Insert(0, setngs != null ? setngs.PreSubjectText + " " : string.Empty);
            // A mail goes out for every outcome except OK: log messages, invalid XML, failed login
            // and exceptions.
            if (!completed)
                WebServiceClass.SendNotification(responseDoc, subject, errorMessage, body, mails);
            // Marks the log row as notified whenever one was created, whether or not a mail was
            // sent.
            if(ids!=0)
                WebServiceClass.Notified(ids);
            return solution;
        }
        #region Private Methods
        /// <summary>
        /// Loads settings for g_idCompany through a business object built with a blank LoginInfo,
        /// and returns the first row or null. If no CompanyNumber was accepted, the filter is -1.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings finder = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            finder.IdCompany = g_idCompany;
            settingsList = settingsBLL.Select(finder);
            return settingsList.Count > 0 ? settingsList[0] : null;
        }
        #endregion
    }
}
