/*
 * Receives a batch of cargo releases as XML, checks the caller's login and the document's schema,
 * and records the releases whose references all resolve, returning the releases that did not,
 * together with a result text. Each CargoRelease header is resolved step by step: company,
 * reception location, destination company and location, reception, supplier and invoice. Each step
 * turns a number from the XML into an id and stops at the first one that fails. A header that
 * resolves is inserted, and its WithoutPackage and WithPackage lines are then resolved against
 * that header's ids and handed to AddMerchandise. Every failure writes a LogText into the row's
 * own Log element and, when an entrance id exists, a web-service log entry. The g_idCompany field
 * is set while headers are resolved and read again by getSettingsObject, which supplies the prefix
 * for the notification mail's subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Data;
using System.Web.Services;
using System.ComponentModel;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Web.Clases;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Web service that receives cargo releases.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.CargoReleaseWS")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class CargoReleaseWS : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id of the most recent header whose CompanyNumber resolved. Detail lookups and
        /// getSettingsObject read it, so the mail subject prefix comes from that company. It stays
        /// -1 when no header in the call had a valid company.
        /// </summary>
        protected int g_idCompany = -1;
        
        /// <summary>
        /// Add Cargo Releases.
        /// </summary>
        /// <param name="xmlDoc">XmlDocument</param>
        /// <param name="login">User Name</param>
        /// <param name="password">Password</param>
        /// <param name="mails">Mail Address for Send Notifications</param>
        /// <returns>Xml Document.</returns>
        [WebMethod(EnableSession = true)]
        public System.Xml.XmlNode AddCargoRelease(XmlDocument xmlDoc, string login, string password, string mails)
        {
            // xDoc, doc and SalidaXML hold the same response in three forms: LINQ to XML for
            // building it, an XmlDocument for returning it, and an XmlDataDocument for the mail.
            XDocument xDoc = new XDocument();
            XmlDocument doc = new XmlDocument();
            System.Xml.XmlDataDocument SalidaXML = new System.Xml.XmlDataDocument();
            XElement tmpXElement;
            // The response root. ValidXElement collects copies of releases whose header failed,
            // and ErrorXElement collects copies of releases whose detail lines failed. Both are
            // attached under Root only when they hold at least one release.
            XElement parentXElement = new XElement("Root");
            XElement ValidXElement = new XElement("CargoReleases");
            XElement ErrorXElement = new XElement("Details");
            // Holds the Result text, which is always appended to Root last, after any release
            // collections.
            XElement resultado = new XElement("Result");

            // success becomes true as soon as any release lands in either collection. allOk is
            // true only when the Result is "OK", and only then is the notification mail skipped.
            bool success = false;
            bool allOk = false;

            // Title, subject and body for the notification mail; the subject later gets the
            // settings prefix inserted at its start.
            string titulo = Resources.LogMessages.Title + " Cargo Release Reception";
            string asunto = Resources.LogMessages.Subject + "Cargo Release Reception";
            string mensaje = Resources.LogMessages.Body;

            #region Variables

            //Linked
            int idCompany = -1;
            int YMSLocation = -1;
            int WMSLocation = -1;

            //Variables
            string partNumber = string.Empty;
            string supplierNumber = string.Empty;
            string valueRow = string.Empty;
            string AuxArray = string.Empty;
            // These strings are declared outside the loops and reused, so each holds the value
            // read from the row currently being processed.
            string wareHouseLocation = string.Empty, companyNumber = string.Empty, yardLocationNumber = string.Empty,
                transactionNumber = string.Empty, invoiceNumber = string.Empty, receptionNumber = string.Empty,
                locationTo = string.Empty,
                receptionLocationNumber = string.Empty, numberDestinationCompany = string.Empty;
            // Stored as text: "true" or "false", converted to a bool only when copied onto the
            // package.
            string TE_Equipment = "false";
                        
            //int
            int idTransportDocument = -1;
            int idLineTransportDocument = -1;
            int idPartNumber = -1;
            int idInvoice = -1;
            int idInvoiceDetail = -1;
            int idReceptionDetail = -1;
            int idESent = -1;
            int idReception = -1;
            int idLocationFrom = -1;
            int idLocationTo = -1;
            int idDestinationCompany = -1;
            int idSupplier = -1;
            int idYMSLocation = -1;
            int idWMSLocation = -1;
            int idPackageType = -1;
            int idPackingListDetail = -1;
            int idPackingList = -1;
            int idLocationReception = -1;
            #endregion

            #region Checking Structure
            titulo = Resources.LogMessages.Title + " Cargo Release Reception";
            asunto = Resources.LogMessages.Subject + "Cargo Release Reception";
            mensaje = Resources.LogMessages.Body;

            #endregion

            // Created before the try block so the catch block's OnError call still receives a
            // LoginInfo object even if GetLoginInfo itself throws.
            LoginInfo loginInfo = new LoginInfo();
            // 0 means no log entrance exists. RegisterLog and FinishExecution are called only when
            // it is above 0, and Notified only when it is not 0.
            int idEntrance = 0;

            try
            {
                // A null LoginInfo means the login and password were rejected; the Result then
                // carries the NotAuthorized message and nothing is processed.
                loginInfo = WebServiceClass.GetLoginInfo(login, password);
                if (loginInfo != null)
                {
                    // Records the call under the request path and returns the entrance id to which
                    // every later RegisterLog, FinishExecution and Notified call attaches.
                    idEntrance = WebServiceClass.InserLogWebService(loginInfo, HttpContext.Current.Request.Path);
                    CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);
                    // Checks the incoming document against CargoRelease.xsd in the service's XSD
                    // folder. A failed check gives the InvalidXML result, and so does an exception
                    // whose message is "XSD Exception" in the catch block.
                    if (XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\CargoRelease.xsd"), xmlDoc))
                    {
                        // Reads the XmlDocument through an XmlNodeReader into an XDocument so the
                        // rows can be walked with LINQ to XML.
                        XDocument doc2 = XDocument.Load(new XmlNodeReader(xmlDoc));
                        XElement element = doc2.Element("Root");
                        XElement detailsElement = element.Element("CargoReleases");
                        // With no CargoReleases element, or an empty one, the loop never runs,
                        // neither collection gains elements, and the Result becomes "OK".
                        if (detailsElement != null && detailsElement.HasElements)
                        {
                            IEnumerable<XElement> requests = detailsElement.Elements("CargoRelease").Select(p => p);
                            foreach (XElement row in requests)
                            {
                                CargoRelease cargoRelease = new CargoRelease();
                                // Clears any existing content of the row's Log element, so the
                                // returned copy carries only the messages written during this
                                // call.
                                XElement log = row.Element("Log"); log.RemoveNodes();
                                bool elementError = false;

                                #region Header
                                XNode node = row;
                                // XmlNode copy of the whole release, passed to RegisterLog so each
                                // log entry stores the XML involved. Detail-line failures further
                                // down also pass this release-level node.
                                XmlNode elementNode = XMLUtilities.ToXmlDocument(node);
                                
                                cargoRelease.Login = login;
                                cargoRelease.Number = row.Element("CargoReleaseNumber").Value;
                                // DateTime.Parse follows the server's culture. A value it cannot
                                // parse throws, which ends the whole call in the catch block and
                                // leaves any remaining releases unprocessed.
                                cargoRelease.Date = DateTime.Parse(row.Element("Date").Value);
                                // Every release inserted by this method gets the fixed status "F".
                                cargoRelease.DocumentStatus = "F";

                                companyNumber = row.Element("CompanyNumber").Value;
                                // From here each lookup runs only when the previous one succeeded,
                                // so a failing header gets exactly one LogText. For example, a
                                // valid company with an unknown CompanyLocationNumber logs one
                                // message, and the destination, reception, supplier and invoice
                                // lookups are never made.
                                idCompany = WebServiceValidation.ValidCompanyXNumber(companyNumber);
                                if (idCompany == -1)
                                {
                                    elementError = true;
                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                    log.Add(tmpXElement);
                                    if (idEntrance > 0)
                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidCompany, "Cargo Release:" + cargoRelease.Number);
                                }
                                else
                                {
                                    // The company id is stored in the field so that the reception,
                                    // supplier, invoice and detail lookups, and later the mail
                                    // settings, use it.
                                    g_idCompany = idCompany;
                                    cargoRelease.IdCompany = g_idCompany;
                                    receptionLocationNumber = row.Element("CompanyLocationNumber").Value;
                                    // The reception location must belong to the sender's company;
                                    // the third argument is passed as an empty string.
                                    idLocationReception = WebServiceValidation.ValidLocation(g_idCompany, receptionLocationNumber, String.Empty);
                                    if (idLocationReception == -1)
                                    {
                                        elementError = true;
                                        tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidWMSLocation);
                                        log.Add(tmpXElement);
                                        if (idEntrance > 0)
                                            WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidLocation, "Cargo Release:" + cargoRelease.Number);
                                    }
                                    else
                                    {
                                        cargoRelease.IdLocation = idLocationReception;
                                        // The reception location also serves as the origin:
                                        // WithPackage lines look up their yard and warehouse
                                        // locations under idLocationFrom.
                                        idLocationFrom = idLocationReception;
                                        numberDestinationCompany = row.Element("NumberDestinationCompany").Value;
                                        idDestinationCompany = WebServiceValidation.ValidCompanyXNumber(numberDestinationCompany);
                                        if (idDestinationCompany == -1)
                                        {
                                            elementError = true;
                                            tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidCompany);
                                            log.Add(tmpXElement);
                                            if (idEntrance > 0)
                                                WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidCompany, "Cargo Release:" + cargoRelease.Number);
                                        }
                                        else
                                        {
                                            // idLocationTo briefly holds the destination company's
                                            // id, which is passed as the company argument to
                                            // ValidLocation. The call then replaces it with the
                                            // destination location's id.
                                            idLocationTo = idDestinationCompany;
                                            locationTo = row.Element("DestinyLocationNumber").Value;
                                            idLocationTo = WebServiceValidation.ValidLocation(idLocationTo, locationTo, String.Empty);
                                            if (idLocationTo == -1)
                                            {
                                                elementError = true;
                                                tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidWMSLocation);
                                                log.Add(tmpXElement);
                                                if (idEntrance > 0)
                                                    WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidLocation, "Cargo Release:" + cargoRelease.Number);
                                            }
                                            else
                                            {
                                                // The release's destination list holds a single
                                                // Ubicacion carrying only the resolved destination
                                                // location id.
                                                List<Ubicacion> destinationLocations = new List<Ubicacion>();
                                                Ubicacion destinationLocation = new Ubicacion();
                                                destinationLocation.IdUbicacion = idLocationTo;
                                                destinationLocations.Add(destinationLocation);
                                                cargoRelease.LstDestinationLocation = destinationLocations;
                                                // The destination location id is kept separately
                                                // because it is the second argument given to
                                                // AddMerchandise.
                                                idESent = idLocationTo;
                                                receptionNumber = row.Element("ReceptionNumber").Value;
                                                // The reception number is resolved within the
                                                // sender's company. The resulting id is used for
                                                // reception-detail lookups and copied onto every
                                                // package.
                                                idReception = WebServiceValidation.ValidWMSReceptionNumber(g_idCompany, receptionNumber);
                                                if (idReception == -1)
                                                {
                                                    elementError = true;
                                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidWMSLocation);
                                                    log.Add(tmpXElement);
                                                    if (idEntrance > 0)
                                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidWMSReception, "Cargo Release:" + cargoRelease.Number);
                                                }
                                                else
                                                {
                                                    supplierNumber = row.Element("SupplierNumber").Value;
                                                    // The supplier is resolved as a child entity of the
                                                    // sender's company; its id narrows the invoice
                                                    // lookup that follows.
                                                    idSupplier = WebServiceValidation.ValidChildEntity(g_idCompany, supplierNumber);
                                                    if (idSupplier == -1)
                                                    {
                                                        elementError = true;
                                                        tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidSupplier);
                                                        log.Add(tmpXElement);
                                                        if (idEntrance > 0)
                                                            WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidSupplier, "Cargo Release:" + cargoRelease.Number);
                                                    }
                                                    else
                                                    {
                                                        invoiceNumber = row.Element("InvoiceNumber").Value;
                                                        // The invoice must match both the company and the
                                                        // supplier. idInvoice is reused below to find
                                                        // invoice details and package contents by part.
                                                        idInvoice = WebServiceValidation.ValidInvoice(g_idCompany, idSupplier, invoiceNumber);
                                                        if (idInvoice == -1)
                                                        {
                                                            elementError = true;
                                                            tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidInvoice);
                                                            log.Add(tmpXElement);
                                                            if (idEntrance > 0)
                                                                WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidInvoice, "Cargo Release:" + cargoRelease.Number);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // A header failure sends the row into ValidXElement and skips both
                                // the insert and the details. Because the row already has a
                                // parent, Add stores a copy that includes the LogText just
                                // written.
                                if (elementError)
                                {
                                    ValidXElement.Add(row);
                                    success = true;
                                }
                                else
                                {
                                    #region Insert
                                    
                                    // Returns the new transport document id that AddMerchandise
                                    // later receives. The insert runs before any detail line is
                                    // checked, so the header is stored even when a detail line
                                    // fails afterwards.
                                    idTransportDocument = cargoReleaseBLL.Insert(cargoRelease);
                                    #endregion                                    
                                    #region Details
                                    XElement details = row.Element("Details");
                                    // A release with no Details element, or an empty one, ends
                                    // here: it is not placed in ErrorXElement and AddMerchandise
                                    // is not called.
                                    if (details != null && details.HasElements)
                                    {
                                        // Accumulates one ReceptionDetail per WithoutPackage line
                                        // and one BLPackage per WithPackage line; both lists go to
                                        // AddMerchandise together.
                                        IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
                                        ReceptionDetail receptionDetail = new ReceptionDetail();
                                        IList<BLPackage> listPackages = new List<BLPackage>();
                                        #region WithoutPackages
                                        XElement wP = details.Element("WithoutPackages");
                                        if (wP != null && wP.HasElements)
                                        {
                                            IEnumerable<XElement> WPRows = wP.Elements("WithoutPackage").Select(p => p);
                                            foreach (XElement wPRow in WPRows)
                                            {
                                                #region Header
                                                // A fresh ReceptionDetail for each line keeps ids
                                                // from the previous line off this one.
                                                receptionDetail = new ReceptionDetail();
                                                // Each line has its own Log element, cleared here
                                                // and filled with this line's messages.
                                                XElement logLine = wPRow.Element("Log"); logLine.RemoveNodes();

                                                XNode nodeLine = wPRow;
                                                XmlNode elementNodeLine = XMLUtilities.ToXmlDocument(nodeLine);
                                                //Transaction number and PartNumber

                                                elementError = false;
                                                transactionNumber = wPRow.Element("TransportDocument").Value;
                                                // The line's transport document number is resolved
                                                // within the sender's company; its id selects the
                                                // packing list below.
                                                idLineTransportDocument = WebServiceValidation.ValidTransportDocument(g_idCompany, transactionNumber);
                                                if (idLineTransportDocument == -1)
                                                {
                                                    elementError = true;
                                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidTransportDocument);
                                                    logLine.Add(tmpXElement);
                                                    if (idEntrance > 0)
                                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidTransportDocument, "Cargo Release:" + cargoRelease.Number);
                                                }
                                                else
                                                { 
                                                    partNumber = wPRow.Element("PartNumber").Value;
                                                    idPartNumber = WebServiceValidation.ValidPartNumber(g_idCompany, partNumber);
                                                    if (idPartNumber == -1)
                                                    {
                                                        elementError = true;
                                                        tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPartNumber);
                                                        logLine.Add(tmpXElement);
                                                        if (idEntrance > 0)
                                                            WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidPartNumber, "Cargo Release:" + cargoRelease.Number);
                                                    }
                                                    else
                                                    {
                                                        PackingListBLL packingListBLL = new PackingListBLL(loginInfo);
                                                        IList<PackingList> listPackingList = new List<PackingList>();
                                                        PackingListFinder packingListFinder = new PackingListFinder();
                                                        // The packing list is found by the line's equipment
                                                        // number together with its transport document; when
                                                        // several match, the first is used.
                                                        packingListFinder.EquipmentNumber = wPRow.Element("EquipmentNumber").Value;
                                                        packingListFinder.IdTransportDocument = idLineTransportDocument;
                                                        listPackingList = packingListBLL.SelectPackingListXBLXEquipment(packingListFinder);
                                                        if (listPackingList.Count > 0)
                                                        {

                                                            idPackingList = listPackingList[0].IdPackingList;
                                                            IList<Objects.FacturaDetalle> listFacturaDetalle = new List<Objects.FacturaDetalle>();
                                                            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
                                                            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
                                                            facturaDetalleFinder.IdFactura = idInvoice;
                                                            facturaDetalleFinder.IdPart = idPartNumber;
                                                            // Finds the invoice detail for the header's invoice
                                                            // and this part.
                                                            listFacturaDetalle = facturaDetalleBLL.SelectDetalleFacturaXParte(facturaDetalleFinder);
                                                            // If no invoice detail is found, idInvoiceDetail
                                                            // keeps the value it already had: -1 on the first
                                                            // line, otherwise the value from an earlier line.
                                                            if(listFacturaDetalle.Count>0)
                                                            idInvoiceDetail = listFacturaDetalle[0].IdDetalleFactura;
                                                            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                                                            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(loginInfo);
                                                            IList<PackingListDetail> listPackingListDetail = new List<PackingListDetail>();
                                                            packingListDetailFinder.IdPart = idPartNumber;
                                                            packingListDetailFinder.IdPackingList = idPackingList;
                                                            packingListDetailFinder.IdDetalleFactura = idInvoiceDetail;
                                                            // The packing list detail must match the part, the
                                                            // packing list and the invoice detail; the first
                                                            // match is used.
                                                            listPackingListDetail = packingListDetailBLL.SelectPackingListDetailXPartXInvoice(packingListDetailFinder);
                                                            if (listPackingListDetail.Count > 0)
                                                            {
                                                                idPackingListDetail = listPackingListDetail[0].IdPackingListDetail;
                                                                IList<ReceptionDetail> listReceptionDetail = new List<ReceptionDetail>();
                                                                ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
                                                                ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(loginInfo);
                                                                receptionDetailFinder.IdReception = idReception;
                                                                receptionDetailFinder.IdPackingListDetail = idPackingListDetail;
                                                                // Links the line to the header's reception through
                                                                // the packing list detail; the first matching
                                                                // reception detail gives the id copied onto the
                                                                // line.
                                                                listReceptionDetail = receptionDetailBLL.SelectReceptionDetailXReceptionXPackingList(receptionDetailFinder);
                                                                if (listReceptionDetail.Count > 0)
                                                                {
                                                                    receptionDetail.IdReceptionDetail = listReceptionDetail[0].IdReceptionDetail;
                                                                    idReceptionDetail = listReceptionDetail[0].IdReceptionDetail;
                                                                    StorageWMSDAL storageWMSDAL = new StorageWMSDAL();
                                                                    IList<StorageWMS> listStorageWMS = new List<StorageWMS>();
                                                                    StorageWMSFinder storageWMSFinder = new StorageWMSFinder();
                                                                    storageWMSFinder.IdReceptionDetail = idReceptionDetail;
                                                                    // Storage records are read through the data layer
                                                                    // using the reception detail id; the first record's
                                                                    // id becomes the line's IdStorageWMS.
                                                                    listStorageWMS = storageWMSDAL.SelectLstStorageWMSXReceptionDetail(storageWMSFinder);
                                                                    if (listStorageWMS != null && listStorageWMS.Count > 0)
                                                                        receptionDetail.IdStorageWMS = listStorageWMS[0].IdStorageWMS;
                                                                    else
                                                                    {
                                                                        // A reception detail with no storage record counts
                                                                        // as a failed line, just like a missing reception
                                                                        // detail or packing list detail.
                                                                        elementError = true;
                                                                        tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPackingListDetail);
                                                                        logLine.Add(tmpXElement);
                                                                        if (idEntrance > 0)
                                                                            WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidStorageWMS, "Cargo Release:" + cargoRelease.Number);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    elementError = true;
                                                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPackingListDetail);
                                                                    logLine.Add(tmpXElement);
                                                                    if (idEntrance > 0)
                                                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidReceptionDetail, "Cargo Release:" + cargoRelease.Number);
                                                                }

                                                            }
                                                            else
                                                            {
                                                                elementError = true;
                                                                tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPackingListDetail);
                                                                logLine.Add(tmpXElement);
                                                                if (idEntrance > 0)
                                                                    WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidPackingListDetail, "Cargo Release:" + cargoRelease.Number);
                                                            }

                                                        }
                                                        else
                                                        {
                                                            elementError = true;
                                                            tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPackingList);
                                                            logLine.Add(tmpXElement);
                                                            if (idEntrance > 0)
                                                                WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidPackingList, "Cargo Release:" + cargoRelease.Number);
                                                        }
                                                    }
                                                }
                                                #endregion   

                                                // The quantity is parsed as a decimal, and the line
                                                // is appended even after a failed lookup. A value
                                                // that is not a number throws and ends the call in
                                                // the catch block.
                                                receptionDetail.QuantityCUM = Decimal.Parse(wPRow.Element("Quantity").Value);
                                                lstReceptionDetail.Add(receptionDetail);
                                            } 
                                        }
                                        #endregion
                                        #region WithPackages
                                        XElement Ps = details.Element("WithPackages");
                                        if (Ps != null && Ps.HasElements)
                                        {
                                            IEnumerable<XElement> PsRows = Ps.Elements("WithPackage").Select(p => p);
                                            foreach (XElement pRow in PsRows)
                                            {
                                                // One BLPackage per WithPackage line, filled from
                                                // the resolved ids in the Common Data block below.
                                                BLPackage package = new BLPackage();
                                                XElement logLine = pRow.Element("Log"); logLine.RemoveNodes();

                                                XNode nodeLine = pRow;
                                                XmlNode elementNodeLine = XMLUtilities.ToXmlDocument(nodeLine);
                                                //YMS Location and PartNumber
                                                elementError = false;

                                                yardLocationNumber = pRow.Element("YardLocationNumber").Value;
                                                // The yard location is looked up under the header's
                                                // reception location, not under the company.
                                                YMSLocation = WebServiceValidation.ValidYMSLocation(idLocationFrom, yardLocationNumber);
                                                if (YMSLocation == -1)
                                                {
                                                    elementError = true;
                                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidYMSLocation);
                                                    logLine.Add(tmpXElement);
                                                    if (idEntrance > 0)
                                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidYMSLocation, "Cargo Release:" + cargoRelease.Number);
                                                }
                                                else
                                                {
                                                    idYMSLocation = YMSLocation;
                                                    partNumber = pRow.Element("PartNumber").Value;
                                                    idPartNumber = WebServiceValidation.ValidPartNumber(g_idCompany, partNumber);
                                                    if (idPartNumber == -1)
                                                    {
                                                        elementError = true;
                                                        tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidPartNumber);
                                                        logLine.Add(tmpXElement);
                                                        if (idEntrance > 0)
                                                            WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidPartNumber, "Cargo Release:" + cargoRelease.Number);
                                                    }
                                                    else
                                                    {
                                                        PackageContentFinder packageContentFinder = new PackageContentFinder();
                                                        IList<PackageContent> listPackageContent = new List<PackageContent>();
                                                        PackageContentBLL packageContentBLL = new PackageContentBLL(loginInfo);
                                                        packageContentFinder.IdInvoice = idInvoice;
                                                        packageContentFinder.IdPart = idPartNumber;
                                                        // Package contents are matched by the header's
                                                        // invoice and this part; the first match's
                                                        // IdBLPackage becomes the package's type.
                                                        listPackageContent = packageContentBLL.SelectPackageContentXInvoiceXPart(packageContentFinder);
                                                        if (listPackageContent.Count > 0)
                                                        {
                                                            idPackageType = listPackageContent[0].IdBLPackage;
                                                            #region WMSLocation
                                                            // WareHouseLocationNumber is optional. When it is
                                                            // absent, idWMSLocation keeps its previous value,
                                                            // which is -1 unless an earlier line set it.
                                                            XElement wareHouseLocationNumberElement = pRow.Element("WareHouseLocationNumber");
                                                            if (wareHouseLocationNumberElement != null)
                                                            {
                                                                wareHouseLocation = pRow.Element("WareHouseLocationNumber").Value;
                                                                WMSLocation = WebServiceValidation.ValidWMSLocation(idLocationFrom, wareHouseLocation);
                                                                if (WMSLocation == -1)
                                                                {
                                                                    elementError = true;
                                                                    tmpXElement = new XElement("LogText", Resources.LogMessages.InvalidYMSLocation);
                                                                    logLine.Add(tmpXElement);
                                                                    if (idEntrance > 0)
                                                                        WebServiceClass.RegisterLog(loginInfo, idEntrance, elementNode, Resources.LogMessages.InvalidWMSLocation, "Cargo Release:" + cargoRelease.Number);
                                                                }
                                                                else
                                                                {
                                                                    idWMSLocation = WMSLocation;
                                                                }
                                                            }
                                                            #endregion
                                                        }
                                                        else
                                                        {
                                                            // No package content for the invoice and part sets
                                                            // the failure flag without adding a LogText or a log
                                                            // entry.
                                                            elementError = true;
                                                        }
                                                    }
                                                }
                                                #region Common Data
                                                // Only the exact strings "true" and "1" count as in
                                                // equipment. For example, "1" gives "true" and
                                                // InEquipment true, while "True" or "yes" gives
                                                // false, because Equals is case-sensitive.
                                                AuxArray = pRow.Element("InEquipment").Value;
                                                TE_Equipment = (AuxArray.Equals("true") || AuxArray.Equals("1")) ? "true" : "false";
                                                //Gets the quantity
                                                valueRow = pRow.Element("Quantity").Value;
                                                package.Quantity = int.Parse(valueRow);
                                                package.IdBLPackage = idPackageType;
                                                package.IdReception = idReception;
                                                package.IdYMSLocation = idYMSLocation;
                                                package.IdWMSLocation = idWMSLocation;
                                                package.InEquipment = TE_Equipment.Equals("true");
                                                // The package is appended with whatever ids are
                                                // current, whether or not this line's lookups
                                                // succeeded.
                                                listPackages.Add(package);
                                                #endregion   
                                            }
                                        }
                                        #endregion
                                        // If the flag, as the detail loops left it, is set, a copy
                                        // of the release goes into ErrorXElement and
                                        // AddMerchandise is skipped. Otherwise both lists are
                                        // stored against the new transport document.
                                        if (elementError)
                                        {
                                            ErrorXElement.Add(row);
                                            success = true;
                                        }
                                        else
                                        {
                                            // The final argument to AddMerchandise is passed as
                                            // null.
                                            cargoReleaseBLL.AddMerchandise(idTransportDocument, idESent, lstReceptionDetail, listPackages, null);
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }

                        // The Result is "LOG MESSAGES" when any release was placed in either
                        // collection, and "OK" only when both collections are empty.
                        if (success)
                        {
                            resultado = new XElement("Result", "LOG MESSAGES");
                        }
                        else
                        {
                            if (ErrorXElement.HasElements || ValidXElement.HasElements)
                            {
                                resultado = new XElement("Result", "LOG MESSAGES");
                            }
                            else
                            {
                                resultado = new XElement("Result", "OK");
                                allOk = true;
                            }
                        }

                        // Closes the log entrance once the batch has run. It is reached only when
                        // the schema check passed and no exception was thrown.
                        if (idEntrance > 0)
                            WebServiceClass.FinishExecution(idEntrance);
                    }
                    else
                    {
                        resultado = new XElement("Result", Resources.LogMessages.InvalidXML);
                    }
                }
                else
                {
                    resultado = new XElement("Result", Resources.LogMessages.NotAuthorized);
                }
                // These additions come before the Result element, so Root lists CargoReleases,
                // then Details, then Result. An exception skips them, leaving only the Result.
                if (ValidXElement.HasElements)
                {
                    parentXElement.Add(ValidXElement);
                }
                if (ErrorXElement.HasElements)
                {
                    parentXElement.Add(ErrorXElement);
                }
            }
            catch (Exception err)
            {
                // OnError records the exception against the login and returns the text that
                // becomes the Result, unless the message marks a schema failure.
                string error = WebServiceClass.OnError(err, loginInfo);
                if (err.Message == "XSD Exception")
                    resultado = new XElement("Result", Resources.LogMessages.InvalidXML);
                else
                    resultado = new XElement("Result", error);
            }

            #region Send Mail
            // Result is appended last whatever path was taken: not authorized, invalid XML,
            // exception or processed batch.
            parentXElement.Add(resultado);
            xDoc.Add(parentXElement);
            doc = XMLUtilities.ToXmlDocument(xDoc);

            // Adds an XML declaration with version 1.0 and UTF-8 at the front of the returned
            // document.
            System.Xml.XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.PrependChild(dec);

            // The schema is read into the DataSet before LoadXml, so the DataSet's tables exist
            // when the response is loaded into it for the mail.
            SalidaXML.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\CargoRelease.xsd"));
            SalidaXML.LoadXml(doc.InnerXml);

            Settings settingsO = getSettingsObject();
            // Puts the settings' PreSubjectText and a space in front of the subject. When no
            // settings row exists for the company, the subject is left unchanged.
            asunto = asunto.Insert(0, settingsO != null ? settingsO.PreSubjectText + " " : string.Empty);

            //Send Mail
            if (!allOk) WebServiceClass.SendNotification(SalidaXML, asunto, titulo, mensaje, mails);

            // Marks the entrance as notified whenever one was created, even when no mail was sent.
            if (idEntrance != 0) WebServiceClass.Notified(idEntrance);
            #endregion

            // Returns the XmlDocument form of the response; SalidaXML is used only for the mail.
            return doc;
        }//add document

        /// <summary>
        /// Looks up settings for the company in g_idCompany, using an empty LoginInfo. It returns
        /// the first matching row, or null when there is none, and it queries with -1 if no header
        /// in the call resolved a company.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settingsO = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            settingsO.IdCompany = g_idCompany;
            settingsList = settingsBLL.Select(settingsO);
            return (settingsList.Count > 0 ? settingsList[0] : null);
        }
    }
}
