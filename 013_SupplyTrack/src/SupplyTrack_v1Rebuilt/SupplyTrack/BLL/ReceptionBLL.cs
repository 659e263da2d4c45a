/*
 * Implements the business rules for receptions: simple lookups and updates that each build a
 * ReceptionDAL sharing the class's mapper, the assembly of reception detail lines from packages
 * and packing list details, and the import of WMS reception XML. CreateReceptionDetails walks a
 * reception's packages and their package identifiers, and CreateReceptionDetailsFromPackages
 * merges every packing list detail link into one line per packing list detail. LoadXML handles
 * each reception header in turn: it resolves or creates the company and location, inserts or
 * updates the reception, checks item quantities against purchase orders, then loads details and
 * attached files. It records the outcome as log nodes in a copy of the incoming document.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Xml;
using SupplyTrack.Data;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Linq;
using XmlV2Class.WMS_Reception_Item;
using WMSReceptionsType = XmlV2Class.WMS_Reception_Item.WMSReceptionsType;
using WMSReceptionHeader = XmlV2Class.WMS_Reception_Item.WMSReceptionHeader;
using Purchase_Order_Item_Reference = XmlV2Class.WMS_Reception_Item.Purchase_Order_Item_Reference;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Object to Manage the Reception
    /// </summary>
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, int, ReceptionFinder>
    {
        #region Public Methods 

        /// <summary>
        /// Modified the information of the reception
        /// </summary>
        /// <param name="param">Reception information for modified</param>
        public void UpdateReception(Reception param)
        {
            // Each call builds its own DAL and hands it the class's mapper, so the update runs in
            // whatever session and transaction the mapper holds.
            ReceptionDAL dal = new ReceptionDAL(){ Map = mapper };
            dal.UpdateReception(param);
        }

        /// <summary>
        /// This methods select the count the receptions of the number
        /// </summary>
        /// <param name="ReceptionNumber">Number for search the receptions</param>
        /// <param name="idLocation">Identificator of the location</param>
        /// <returns>1 is exist 0 if it not exist</returns>
        public int SelectCountReceptionNumber(string ReceptionNumber, int idLocation)
        {
            // The count is always scoped to the company taken from li, so equal reception numbers
            // under other companies are not counted; the value returned is whatever the DAL
            // returns for the finder.
            ReceptionDAL dal = new ReceptionDAL();
            ReceptionFinder finder = new ReceptionFinder();
            dal.Map = mapper;
            finder.ReceptionNumber = ReceptionNumber;
            finder.IdLocation = idLocation;
            finder.IdCompany = li.IdCompany;
            return dal.SelectCountReceptionNumber(finder);
        }

        /// <summary>
        /// This method create the Reception Details from the Reception 
        /// </summary>
        /// <param name="reception">The reception for get the reception details</param>
        /// <returns>Returns the data details from reception</returns>
        public IList<ReceptionDetail> CreateReceptionDetails(Reception reception)
        {
            // One finder is reused for every package, so each of its fields is set again on every
            // pass; IdIdentifierP is reset to 0 each time so that no value carries over from an
            // earlier pass.
            PackageIdentifierFinder fPI = new PackageIdentifierFinder();
            IList<PackageIdentifier> lstPI;
            IList<PackageIdentifier> lstPIChild;
            IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
            // Package identifiers go first, so the merge lookup in
            // CreateReceptionDetailsFromPackages sees only package lines. Example: identifiers A
            // and B both linked to packing list detail 7 with QtyCUM 10 and 5 end up as one line
            // with QuantityCUM 15 and NumberOfPackages 2.
            foreach (BLPackage pack in reception.LstBLPackage)
            {
                fPI.IdBLPackage = pack.IdBLPackage;
                fPI.IdYMSLocation = pack.IdYMSLocation;
                fPI.InEquipment = pack.InEquipment;
                fPI.IdIdentifierP = 0;
                lstPI = SelectPackageIdentifier(fPI);
                foreach (PackageIdentifier pckItem in lstPI)
                {
                    // The parent identifier is processed before its children, and children are
                    // read one level deep only; a child's own children are not visited here.
                    CreateReceptionDetailsFromPackages(lstReceptionDetail, pckItem.IdPackageIdentifier);
                    lstPIChild = SelectPackageIdentifierChild(pckItem.IdPackageIdentifier);
                    foreach (PackageIdentifier pckItemChild in lstPIChild)
                    {
                        CreateReceptionDetailsFromPackages(lstReceptionDetail, pckItemChild.IdPackageIdentifier);
                    }
                }
            }
            ReceptionDetail rd;
            // Packing list details received without a package are appended as separate lines and
            // never merged with the package lines, even when they share an IdPackingListDetail;
            // NumberOfPackages and IdPackageType are left unset on them.
            foreach (PackingListDetail plDetail in reception.LstPackingListDetail)
            {
                PackingListDetailBLL plDetailBLL = new PackingListDetailBLL(li);
                // The stored packing list detail is reloaded with its documents, so order,
                // release, part and invoice come from the database and not from the reception's
                // in-memory copy.
                PackingListDetail currentPLD = plDetailBLL.SelectObjectPackingListDetailWithDocuments(plDetail.IdPackingListDetail);

                rd = new ReceptionDetail();
                rd.IdPackingListDetail = plDetail.IdPackingListDetail;
                // For loose items the quantity is the packing list detail's QtyWhitoutPackage, not
                // a sum of package links.
                rd.QuantityCUM = currentPLD.QtyWhitoutPackage;
                rd.IdOrder = currentPLD.IdOrder;
                rd.OrderNumber = currentPLD.OrderNumber;
                rd.IdRelease = currentPLD.IdRelease;
                rd.ReleaseNumber = currentPLD.ReleaseNumber;
                rd.IdMaxMinEvent = currentPLD.IdMaxMinEvent;
                rd.IdPart = currentPLD.IdPart;
                rd.PartModelNumber = currentPLD.PartModelNumber;
                rd.IdInvoice = currentPLD.IdInvoice;
                rd.InvoiceNumber = currentPLD.InvoiceNumber;
                lstReceptionDetail.Add(rd);
            }
            return lstReceptionDetail;
        }

        /// <summary>
        /// Create the Reception Details from the Packege
        /// </summary>
        /// <param name="lstReceptionDetail">List where the reception details are accumulated</param>
        /// <param name="idPackageIdentifier">Id of the package identifier</param>
        void CreateReceptionDetailsFromPackages(IList<ReceptionDetail> lstReceptionDetail, int idPackageIdentifier)
        {
            #region Get the PackingListDetail from Package Identifier
            // RelFinder.MainId holds the package identifier, so this returns every packing list
            // detail that the identifier is linked to, each with its own QtyCUM.
            RelFinder fPIPLD = new RelFinder();
            fPIPLD.MainId = idPackageIdentifier;
            IList<RelPackageIdentifierPackingListDetail> lstPIPLD = SelectRelPackageIdentifierPackingListDetail(fPIPLD);
            PackingListDetailBLL plDetailBLL = new PackingListDetailBLL(li);
            PackingListDetail currentPLD;
            #endregion

            #region search package type
            PackageSettingsBLL packageSettingsBLL = new PackageSettingsBLL(li);
            PackageSettingsFinder finder = new PackageSettingsFinder();
            finder.IdPackageIdentifier = idPackageIdentifier;
            // The package settings are looked up once per identifier, and only the first one is
            // used as the package type of any new line made below.
            var pstlst = packageSettingsBLL.SelectPackageSettingsOfIdentifier(finder);
            #endregion
            ReceptionDetail rd = new ReceptionDetail();
            foreach (RelPackageIdentifierPackingListDetail relPIPLD in lstPIPLD)
            {
                // Merging is keyed on IdPackingListDetail alone; if several lines share the key,
                // only the first is updated.
                IList<ReceptionDetail> result = lstReceptionDetail.Where(x => x.IdPackingListDetail == relPIPLD.IdPackingListDetail).ToList();
                rd = result.Count > 0 ? result[0] : null;
                // The packing list detail is loaded even when an existing line is merged, though
                // its values are used only when a new line is built.
                currentPLD = plDetailBLL.SelectObjectPackingListDetailWithDocuments(relPIPLD.IdPackingListDetail);
                if (rd != null)
                {
                    // A merged line gains this link's quantity and one package; its package type
                    // stays the one set when the line was first made, even if this identifier's
                    // settings differ.
                    rd.QuantityCUM += relPIPLD.QtyCUM;
                    rd.NumberOfPackages += 1;
                }
                else
                {
                    rd = new ReceptionDetail();                           
                    rd.IdPackingListDetail = relPIPLD.IdPackingListDetail;
                    rd.QuantityCUM = relPIPLD.QtyCUM;
                    rd.IdOrder = currentPLD.IdOrder;
                    rd.OrderNumber = currentPLD.OrderNumber;
                    rd.IdRelease = currentPLD.IdRelease;
                    rd.ReleaseNumber = currentPLD.ReleaseNumber;
                    rd.IdMaxMinEvent = currentPLD.IdMaxMinEvent;
                    rd.IdPart = currentPLD.IdPart;
                    rd.PartModelNumber = currentPLD.PartModelNumber;
                    rd.IdInvoice = currentPLD.IdInvoice;
                    rd.InvoiceNumber = currentPLD.InvoiceNumber;
                    rd.NumberOfPackages = 1;
                    // With no package settings for the identifier, IdPackageType keeps the default
                    // of a new ReceptionDetail.
                    if (pstlst.Count > 0)
                    { 
                        rd.IdPackageType = pstlst[0].IdPackageType;
                    }
                    lstReceptionDetail.Add(rd);
                }
                
                
            }
        }

        /// <summary>
        /// Method for get the idReception of the Invoice
        /// </summary>
        /// <param name="idReception">IdReception</param>
        /// <returns>return the IdInvoice</returns>
        public int SelectInvoiceXReception(int idReception)
        {
            ReceptionDAL dal = new ReceptionDAL();
            ReceptionFinder finder = new ReceptionFinder();
            dal.Map = mapper;
            // The id is passed straight to the DAL; the finder built above takes no part in the
            // call.
            return dal.SelectInvoiceXReception(idReception);
        }

        /// <summary>
        /// This method select the receptions x Number
        /// </summary>
        /// <param name="finder">The finder has the information for search</param>
        /// <returns>Return the receptions with the number</returns>
        public IList<Reception> SelectReceptionXNumber(ReceptionFinder finder)
        {
            ReceptionDAL dal = new ReceptionDAL();
            IList<Reception> lstReceptions = new List<Reception>();
            dal.Map = mapper;
            // The finder reaches the DAL as given, so the caller decides which of company,
            // location, login and number narrow the search.
            lstReceptions = dal.SelectReceptionXNumber(finder);
            return lstReceptions;
        }

        /// <summary>
        /// Select the Reception ids that needs to quote for sub maquila
        /// </summary>
        /// <param name="idReception">Id Reception</param>
        /// <returns>all the reception ids that needs quote</returns>
        public string SelectReceptionDetailsSubMaquila(int idReception)
        {
            // The result is a comma-separated list of reception detail ids with a trailing comma,
            // for example "4,9," when details 4 and 9 qualify, or an empty string when none do.
            String result = String.Empty;

            IList<ReceptionDetail> lstRD = new List<ReceptionDetail>();
            ReceptionDetailFinder fRD = new ReceptionDetailFinder();
            ReceptionDetailBLL RDBLL = new ReceptionDetailBLL(li);
            
            IList<Storehouse> lstStorehouse = new List<Storehouse>();
            // One Storehouse instance is reused as the search filter; only IdStorehouse is changed
            // before each Select.
            Storehouse storehouse = new Storehouse();
            StorehouseBLL StorehouseBLL = new StorehouseBLL(li);

            RelFinder fRelPI = new RelFinder();
            RelPackageIdentifierPackingListDetailBLL RelPIBLL = new RelPackageIdentifierPackingListDetailBLL(li);
            IList<RelPackageIdentifierPackingListDetail> lstRelPI = new List<RelPackageIdentifierPackingListDetail>();
            PackageIdentifierBLL piBLL = new PackageIdentifierBLL(li);
            PackageIdentifier pi = new PackageIdentifier();
            int idPI = -1;

            fRD.IdReception = idReception;
            lstRD = RDBLL.Select(fRD);

            foreach (ReceptionDetail rd in lstRD)
            {
                // A detail's own storehouse wins; only when it has none (0 or less) is the
                // storehouse sought through the package identifier linked to its packing list
                // detail.
                if (rd.IdStorehouse > 0)
                {
                    storehouse.IdStorehouse = rd.IdStorehouse;
                    lstStorehouse = StorehouseBLL.Select(storehouse);

                    if (lstStorehouse.Count > 0)
                    {
                        // The match is an exact, case-sensitive comparison of the first returned
                        // storehouse's StatusWMSName with "SUBMAQUILA".
                        if (lstStorehouse[0].StatusWMSName == "SUBMAQUILA")
                        {
                            result += rd.IdReceptionDetail.ToString() + ",";
                        }
                    }
                }
                else
                {
                    // SecondaryId holds the packing list detail, so this finds the package
                    // identifier links for it; only the first link and its identifier are checked.
                    fRelPI.SecondaryId = rd.IdPackingListDetail;
                    lstRelPI = RelPIBLL.Select(fRelPI);

                    if (lstRelPI.Count > 0)
                    { 
                        idPI = lstRelPI[0].IdPackageIdentifier;
                        pi = piBLL.Select(idPI);
                        // If the package identifier has no storehouse either, the detail is left
                        // out of the result.
                        if (pi.IdStorehouse > 0)
                        {
                            storehouse.IdStorehouse = pi.IdStorehouse;
                            lstStorehouse = StorehouseBLL.Select(storehouse);

                            if (lstStorehouse.Count > 0)
                            {
                                if (lstStorehouse[0].StatusWMSName == "SUBMAQUILA")
                                {
                                    result += rd.IdReceptionDetail.ToString() + ",";
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public IList<ObjectWS> SelectReceptionWS()
        {
            ReceptionDAL dal = new ReceptionDAL();
           
            dal.Map = mapper;
            ReceptionFinder finder = new ReceptionFinder();
            // The web service selection is scoped to the company from li.
            finder.IdCompany = li.IdCompany;
            try
            {
                return dal.SelectReceptionWS(finder);
            }
            catch (Exception ex)
            {
                // On failure any open transaction on the shared mapper is rolled back before the
                // exception is thrown again, so the caller does not have to clean up the session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        #endregion

        #region XML

        /// <summary>
        /// LoadXML of the Reception
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <param name="idLogWebService">Id of the LogWebService</param>
        /// <param name="wsTransferParam">Parameters of the transfer</param>
        /// <returns>The result with the id of the reception and the document with the log</returns>
        public ResultObjects LoadXML(XmlDocument xmlDoc, int idLogWebService, WSTransferParam wsTransferParam)
        {
            #region Variables
            // The incoming XML is copied into auxDocument, so the log nodes appended below change
            // the copy and not the caller's document, which goes back in the result.
            XmlDocument auxDocument = new XmlDocument();
            auxDocument.LoadXml(xmlDoc.InnerXml);
            XmlNode node = auxDocument.SelectSingleNode("descendant::WMSReceptions");
            // The same XML is also parsed into the typed wrapper, and only the first WMSReceptions
            // element is processed.
            WMS_Reception_Item Rec = WMS_Reception_Item.LoadFromString(xmlDoc.InnerXml);
            WMSReceptionsType receptionType = Rec.WMSReceptions.First;
            Log reclog;
            EntidadBLL entidadBLL = new EntidadBLL(li);
            ServiceQuoteBLL serviceQuoteBLL = new ServiceQuoteBLL(li);
            ReceptionDetailBLL recdetailBLL = new ReceptionDetailBLL(li);
            AttachedFileBLL attachedBLL = new AttachedFileBLL(li);
            ResultObjects result = new ResultObjects();
            ResultObjects resultAux = new ResultObjects();
            EntidadFinder finderEntidad = new EntidadFinder();
            // A single Reception object and the haveError flag are created before the loop, so
            // each header overwrites the fields of the same object, and the IdReception returned
            // at the end is the one held after the last header.
            Reception rec = new Reception();
            String companyNumber = string.Empty;
            bool haveError = false;
            #endregion
            foreach (WMSReceptionHeader rh in receptionType.WMSReception)
            {
                // Each header gets its own log entry whose first text names the reception number;
                // after the header is processed that first text is suffixed with the success or
                // failure message.
                reclog = receptionType.Log2.Append();
                reclog.LogText.Append().Value = Resources.SupplyTrack.Reception + " " + Resources.SupplyTrack.Number + " " + rh.WMSReceptionNumber.Value;
                try
                {
                    Log log = reclog;
                    #region Create Reception Header

                    rec.Login = li.Login;

                    rec.CurrentTime = DateTime.Now;

                    rec.Number = rh.WMSReceptionNumber.Value;

                    // Date is read without an Exists check, so a header without a date fails here
                    // and ends in the catch block below.
                    rec.Date = rh.Date.Value.Value;

                    // Optional header fields are copied only when present in the XML; otherwise
                    // the values left in rec are kept.
                    if (rh.CustomsBroker.Exists())
                        rec.CustomsBroker = rh.CustomsBroker.Value;

                    if (rh.ImportExportNumber.Exists())
                        rec.ImportExportFormNumber = rh.ImportExportNumber.Value;

                    if (rh.PaymentDate.Exists())
                        rec.PaymentDate = rh.PaymentDate.Value.Value;

                    if (rh.Comments.Exists())
                        rec.Remarks = rh.Comments.Value;

                    #endregion

                    #region Validate Options for Company

                    companyNumber = rh.Company.First.CompanyNumber.Value;
                    // The code treats -1 as "company not found"; the result is also stored in the
                    // class-level idCompany, which the order checks further down use.
                    idCompany = WebServiceValidation.ValidCompany(companyNumber);
                    if (idCompany != -1)
                    {
                        rec.IdCompany = idCompany;
                    }
                    else
                    {
                        String companyType;
                        char definitiveType;
                        companyType = rh.Company.First.Type2.First.Value;
                        // An unknown company is created from its XML node only when its type
                        // resolves to 'C'; any other type is logged as a company type error and no
                        // company is created.
                        definitiveType = entidadBLL.Definedtype(companyType);

                        if (definitiveType == 'C')
                        {
                            result = entidadBLL.LoadXMLNodo(rh.Company.First.Node, li, idLogWebService, string.Empty, wsTransferParam);

                            // A null result or an IdObject of -1 both count as a failed creation.
                            if ((result != null) && (result.IdObject != -1))
                            {
                                rec.IdCompany = result.IdObject;
                            }
                            else
                            {
                                String msg = Resources.SupplyTrack.Company + " " + rh.Company.First.CompanyNumber.Value + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;
                                reclog.LogText.Append().Value = msg;
                                // The web service log is written only when a positive log id was
                                // supplied; the in-document log entry is written in every case.
                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, rh.Company.First.Node, msg, WebServiceClass.GetDocumentNumber(WebServiceType.WMSReceptions, xmlDoc));
                                haveError = true;
                                // Setting ErrorFlag on the shared transfer parameters also marks
                                // the whole transfer as failed for the caller.
                                wsTransferParam.ErrorFlag = true;
                            }
                        }   
                        else
                        {
                            String msg = Resources.LogMessages.Error_CompanyType.Replace("#COMPANYNUMBER#",  rh.Company.First.CompanyNumber.Value).Replace("#COMPANYTYPE#",  rh.Company.First.Type2.First.Value);
                            reclog.LogText.Append().Value = msg;
                            if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, rh.Company.First.Node, msg, WebServiceClass.GetDocumentNumber(WebServiceType.WMSReceptions, xmlDoc));
                            haveError = true;
                            wsTransferParam.ErrorFlag = true;
                        }
                    }

                    #endregion

                    #region Validate Options for Location

                    // The location, reception number and detail steps all sit inside this check,
                    // so a company failure skips them; haveError and ErrorFlag are never cleared,
                    // so once either is set, later headers skip these steps too.
                    if (!haveError && !wsTransferParam.ErrorFlag)
                    {

                        int idCompanyLocation = -1;
                        companyNumber = rh.ReceptionLocation.First.Company.First.CompanyNumber.Value;
                        // The location's company is resolved separately from the reception's
                        // company and is created from its node without the type check used above.
                        idCompanyLocation = WebServiceValidation.ValidCompany(companyNumber);
                        if (idCompanyLocation == -1)
                        {
                            result = entidadBLL.LoadXMLNodo(rh.ReceptionLocation.First.Company.First.Node, li, idLogWebService, string.Empty, wsTransferParam);

                            if ((result != null) && (result.IdObject != -1))
                            {
                                idCompanyLocation = result.IdObject;
                            }
                            else
                            {
                                String msg = Resources.SupplyTrack.Reception + " " + Resources.SupplyTrack.Location + ": " + Resources.SupplyTrack.Company + " " + rh.ReceptionLocation.First.Company.First.CompanyNumber.Value
                                        + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;
                                reclog.LogText.Append().Value = msg;
                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, rh.ReceptionLocation.First.Company.First.Node, msg, WebServiceClass.GetDocumentNumber(WebServiceType.WMSReceptions, xmlDoc));
                                haveError = true;
                                wsTransferParam.ErrorFlag = true;
                            }
                        }
                        if (!haveError && !wsTransferParam.ErrorFlag)
                        {
                            string locationNumber, locationDescription;
                            locationNumber = rh.ReceptionLocation.First.Location2.First.LocationNumber.Value;
                            locationDescription = rh.ReceptionLocation.First.Location2.First.Description2.First.Value;
                            // The location is looked up by its company, number and description; -1
                            // means it does not exist yet.
                            rec.IdLocation = WebServiceValidation.ValidLocation(idCompanyLocation, locationNumber, locationDescription);
                            if (rec.IdLocation == -1)
                            {
                                XmlNode location = rh.ReceptionLocation.First.Location2.First.Node;
                                XmlNode company = rh.ReceptionLocation.First.Company.First.Node;
                                string compNumber = rh.ReceptionLocation.First.Company.First.CompanyNumber.Value;
                                result = serviceQuoteBLL.LoadNodeXMLUicacion(location, company, compNumber,li, idLogWebService);
                                if ((result != null) && (result.IdObject != -1))
                                {
                                    UbicacionBLL ubBLL = new UbicacionBLL(li);
                                    // A newly created location is marked for WMS and as able to
                                    // receive, through the two true arguments, before the
                                    // reception refers to it.
                                    ubBLL.UpdateWMSAndCanReceive(result.IdObject, true, true);
                                    rec.IdLocation = result.IdObject;
                                }
                                else
                                {
                                    String msg = Resources.SupplyTrack.LocationNo + " " + rh.ReceptionLocation.First.Location2.First.LocationNumber.Value + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;
                                    reclog.LogText.Append().Value = msg;
                                    if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, rh.ReceptionLocation.First.Location2.First.Node, msg, WebServiceClass.GetDocumentNumber(WebServiceType.WMSReceptions, xmlDoc));
                                    haveError = true;
                                    wsTransferParam.ErrorFlag = true;
                                }
                            }
                        }
                    #endregion

                    #region Validate Number of Reception
                        bool isUpdating = false;
                        if (!haveError && !wsTransferParam.ErrorFlag)
                        {

                            ReceptionFinder recfinder = new ReceptionFinder();
                            recfinder.IdCompany = rec.IdCompany;
                            recfinder.IdLocation = rec.IdLocation;
                            recfinder.Login = li.Login;
                            recfinder.ReceptionNumber = rh.WMSReceptionNumber.Value;
                            // An existing reception is matched by company, location, login and
                            // reception number together.
                            IList<Reception> lstReceptions = SelectReceptionXNumber(recfinder);

                            if (lstReceptions.Count == 0)
                            {
                                idCompany = rec.IdCompany;
                                // A new reception is inserted and takes the generated id; the
                                // class-level idCompany is set to the reception's company first.
                                rec.IdReception = Insert(rec);
                            }
                            else
                            {
                                rec.IdReception = lstReceptions[0].IdReception;
                                // An existing reception is overwritten with the header values
                                // under its stored id; the quantity checks below run only if it
                                // already has details at this location.
                                base.Update(rec);
                                #region VALIDATE IF EXIST DETAIL
                                IList<ReceptionDetail> lstReceptionDetails = new List<ReceptionDetail>();
                                ReceptionDetailFinder recDetailfinder = new ReceptionDetailFinder();
                                recDetailfinder.IdReception = lstReceptions[0].IdReception;
                                recDetailfinder.IdLocation = rec.IdLocation;
                                lstReceptionDetails = recdetailBLL.Select(recDetailfinder);
                                if (lstReceptionDetails.Count > 0)
                                {
                                    isUpdating = true;
                                    
                                }
                                #endregion
                            }
                            if (isUpdating)
                            {
                                foreach (WMSReceptionItem recItem in rh.Items.First.Item)
                                {
                                    //VALIDATE IF QUANTITY OF THE PACKINGLISTITEM <= QUANTITY OF THE ORDERITEM
                                    bool valQuantity = false;
                                    // Only the first packing list item of each reception item, and
                                    // the first order reference in it, is checked.
                                    var pckItem = recItem.PackingListItem2.First.PackingListItem2.First;
                                    Purchase_Order_Item_Reference orderItem = pckItem.OrderItem.First;
                                    OrdenCompraFinder OCfinder = new OrdenCompraFinder();
                                    OCfinder.NumeroOrden = orderItem.Purcharse_Order_Item.First.OrderNumber.First.Value;
                                    OCfinder.IdCompania = idCompany;
                                    // If no purchase order matches the number for idCompany, this
                                    // item is neither checked nor flagged.
                                    IList<OrdenCompra> lstOrders = new OrdenCompraBLL(li).SelectByNumber(OCfinder);
                                    if (lstOrders.Count > 0)
                                    {
                                        // Only non-service orders have their quantity checked;
                                        // service orders go to the else branch, which logs the
                                        // order and flags an error.
                                        if (!lstOrders[0].Service)
                                        {
                                            OrdenDetalleFinder ODfinder = new OrdenDetalleFinder();
                                            // int.Parse throws on a non-numeric item value; the
                                            // exception reaches the catch block below and aborts
                                            // the import.
                                            ODfinder.Item = int.Parse(orderItem.Purcharse_Order_Item.First.Item.Value);
                                            ODfinder.IdCompania = idCompany;
                                            ODfinder.IdOrden = lstOrders[0].IdOrden;
                                            IList<OrdenDetalle> lstOD = new OrdenDetalleBLL(li).SelectByItem(ODfinder);
                                            if (lstOD.Count > 0)
                                            {
                                                // The XML quantity is cast to int, so any fraction
                                                // is dropped before the check; for example 12.7 is
                                                // checked as 12.
                                                int quantity = (int)pckItem.Quantity.Value;
                                                valQuantity = canReceiveQuantity(lstOD[0].IdPartesXOrdenCompra, rec.IdLocation, quantity);
                                            }
                                            // valQuantity starts false, so a missing order line
                                            // counts as a failed check just like a quantity that
                                            // is too large.
                                            if (!valQuantity)
                                            {
                                                String msg = Resources.LogMessages.WMSReceiveMajorQuantityThanOrder.Replace("{0}", orderItem.Purcharse_Order_Item.First.Item.Value).Replace("{1}", orderItem.Purcharse_Order_Item.First.OrderNumber.First.Value);
                                                reclog.LogText.Append().Value = msg;
                                                if (idLogWebService > 0) WebServiceClass.RegisterLog(li, idLogWebService, rh.ReceptionLocation.First.Location2.First.Node, msg, WebServiceClass.GetDocumentNumber(WebServiceType.WMSReceptions, xmlDoc));
                                                haveError = true;
                                                if (!wsTransferParam.ErrorFlag)
                                                    wsTransferParam.ErrorFlag = true;
                                            }
                                        }
                                        else
                                        {
                                            reclog.LogText.Append().Value = Resources.SupplyTrack.PurchaseOrder + " " + lstOrders[0].NumeroOrden + " " + Resources.SupplyTrack.DoesntExists;
                                            haveError = true;
                                            if (!wsTransferParam.ErrorFlag)
                                                wsTransferParam.ErrorFlag = true;
                                        }
                                    }                                   
                                }
                            }
                            // Details are loaded only if every quantity check passed; one failing
                            // item blocks all items of this header.
                            if (!haveError && !wsTransferParam.ErrorFlag)
                            {
                                #region Create ReceptionDetails
                                foreach (WMSReceptionItem recItem in rh.Items.First.Item)
                                {
                                    // The result of each detail load overwrites the previous one;
                                    // the detail loader gets the header's log entry to write its
                                    // own messages into.
                                    result = recdetailBLL.LoadXML(rec.IdReception, rec.IdCompany, recItem, idLogWebService, wsTransferParam, reclog);
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion

                    #region Create AttachedFiles
                    // Attached files are loaded only when nothing failed so far for this transfer.
                    if (!haveError && !wsTransferParam.ErrorFlag)
                    {
                        foreach (XmlV2Class.WMS_Reception.AttachedDocument attachedDocument in rh.File)
                        {
                            attachedBLL.loadAttachedDocument(attachedDocument.Node, li, idLogWebService, wsTransferParam);
                        }
                    }
                    #endregion

                    // The flag is shared across the whole transfer, so after one header fails,
                    // every later header's entry is also suffixed as not transferred.
                    if (!wsTransferParam.ErrorFlag)
                    {
                        reclog.LogText.First.Value = reclog.LogText.First.Value + ": " + Resources.LogMessages.TransferenceSuccessful + ".";
                    }
                    else
                    {
                        reclog.LogText.First.Value = reclog.LogText.First.Value + ": " + Resources.LogMessages.InformationNotBeTranferred + ".";
                    }
                    XmlNode nodeLog = auxDocument.ImportNode(reclog.Node, true);
                    // Each finished log entry is imported into the copied document and appended
                    // under its last top-level node, so entries follow the order of the headers.
                    auxDocument.LastChild.AppendChild(nodeLog);
                }
                catch (Exception ex)
                {
                    // Any exception is wrapped with the reception number, written to the error log
                    // and thrown again, which stops processing of the remaining headers and
                    // returns no result document.
                    SupplyTrackUnhandledException exSTU = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + Resources.SupplyTrack.Reception + ": " + rh.WMSReceptionNumber.Value, ex);
                    ErrorLogBLL.InsertErrorLog(exSTU, li);
                    throw exSTU;
                }
            }
            // The reception id is returned only when no error was flagged; otherwise IdObject
            // keeps the default of a new ResultObjects.
            if (!wsTransferParam.ErrorFlag)
                resultAux.IdObject = rec.IdReception;
            resultAux.XMLDoc = auxDocument;
            return resultAux;
        }
        #endregion
    }
}
