/*
 * Imports a batch of transport documents from an XML message and writes an annotated copy back.
 * LoadXML parses the message into the generated Transport_Document binding and walks each
 * TransportDocument. For each one, CreateDocuments prepares related records first; on success the
 * method resolves companies, locations, route, catalogs, receivers, equipment, packing-list items,
 * quoted services, BL master and attachments before saving. Every resolver returns a ResultObjects
 * whose non-empty LogText is copied into one Log element shared by all items, raising ErrorFlag
 * and objWSTransferParam.ErrorFlag. Inserted ids go onto ListRB, so a failing item can be undone
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.Report;
using SupplyTrack.Tools;
using Ionic.Zip;
using System.Collections;
using System.IO;
using System.Xml;
using Brimelor.Shared;
using System.ServiceModel;
using Brimelor.Shared.Contracts;
using XmlV2Class;
using Transport_Document = XmlV2Class.Transport_Document;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;
using System.Xml.Xsl;
using SupplyTrack.Resources.GlobalResources;
using System.Web;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {

        /// <summary>
        /// Returns a ResultObjects whose XMLDoc is the input re-serialised with the shared Log
        /// element added, or removed when empty, and whose IdObject is the id of the last transport
        /// document saved. idLogWebService and objWSTransferParam are passed on to the resolvers.
        /// objWSTransferParam.ErrorFlag is overwritten per item and per step, so after the call it
        /// shows the latest outcome. An exception from any item is wrapped, logged and rethrown, so
        /// items after it are not processed.
        /// </summary>
        public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            ResultObjects objResultObjects = new ResultObjects();
            // The caller's XmlDocument is reparsed from its InnerXml into the typed binding. From
            // here on, all reads and all Log writes go through objTransportDoc and its children,
            // not through xmlDoc.
            Transport_Document.Transport_Document2 objTransportDoc = Transport_Document.Transport_Document2.LoadFromString(xmlDoc.InnerXml);
            // Only the first TransportDocuments element is used. The loop below visits just the
            // TransportDocument nodes inside it, so any further TransportDocuments elements are
            // ignored.
            Transport_Document.TransportDocumentsType TransportDocuments = objTransportDoc.TransportDocuments.First;
            // xmlDocFixed is reloaded from the typed binding just before returning, so the copy of
            // the input loaded here is replaced on every normal return.
            XmlDocument xmlDocFixed = new XmlDocument();
            xmlDocFixed.LoadXml(xmlDoc.InnerXml);

            // Each business object is built once for the whole call and reused for every transport
            // document, equipment and item in the message. The ones constructed here receive
            // objLoginInfo.
            CargoExtraBLL objCELogWebservice = new CargoExtraBLL(objLoginInfo);
            EntidadBLL objEntidadBLL = new EntidadBLL(objLoginInfo);
            UbicacionBLL objUbicacionLogWebservice = new UbicacionBLL(objLoginInfo);
            ServiceQuoteBLL objServiceQuoteBLLWebservice = new ServiceQuoteBLL(objLoginInfo);
            RutaLogisticaBLL objETEntidadLogWebserviceRL = new RutaLogisticaBLL(objLoginInfo);
            CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(objLoginInfo);
            // The same catalog object serves transport type, charge type, measure units, the CUM
            // unit and the cost-type fallback, each through its own lookup method.
            CatalogoBLL objCatalogoBLLWebService = new CatalogoBLL(objLoginInfo);
            ServiceBLL objServiceBLL = new ServiceBLL(objLoginInfo);
            EquipmentBLL objEquipmentBLLWebservice = new EquipmentBLL(objLoginInfo);
            ParteModeloBLL objParteModeloBLLWS = new ParteModeloBLL(objLoginInfo);
            // Package settings turn the PackageType values of an item into an id through
            // getIDPackageType.
            PackageSettingsBLL objPackageSettingsBLL = new PackageSettingsBLL(objLoginInfo);
            PackageTypeBLL objPackageTypeBLL = new PackageTypeBLL(objLoginInfo);
            // Receiver relations are deleted and rebuilt through this object for each transport
            // document.
            RelReceiversBLBLL objRelReceiversBLBLL = new RelReceiversBLBLL(objLoginInfo);
            PackingListBLL objPackingListBLL = new PackingListBLL(objLoginInfo);
            PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(objLoginInfo);
            PrePackingListBLL objPrePackingListBLL = new PrePackingListBLL(objLoginInfo);
            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
            UserBLL objUserBLL = new UserBLL(objLoginInfo);
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(objLoginInfo);
            // This DAL is used directly, without a login, for the two
            // order-detail-to-invoice-detail lookups: one for packing items and one for quoted
            // services.
            FacturaDetalleOrdenDetalleDAL objFacturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            ServiceQuoteDetailBLL objServiceQuoteDetailBLL = new ServiceQuoteDetailBLL(objLoginInfo);
            RelFacturaDetalleServicioDocumentoBLL objRelFacturaDetalleServicioDocumentoBLL = new RelFacturaDetalleServicioDocumentoBLL(objLoginInfo);
            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(li);
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(li);
            RelShippersBLBLL objRelShippersBLBLL = new RelShippersBLBLL(li);
            ReleaseDetailBLL objReleaseDetailBLL = new ReleaseDetailBLL(li);
            ReleaseBLL objReleaseBLL = new ReleaseBLL(li);
            BLMasterBLL objBLMasterBLL = new BLMasterBLL(li);

            // DateCreatedTD starts as the current time but is replaced by the stored DateCreated
            // once the document is saved. That stored value is what ValidateItemPOxRelease
            // receives for each packing item.
            DateTime DateCreatedTD = DateTime.Now;

            // Both flags are declared outside the item loop, so their values carry from one
            // transport document to the next until a step resets them. ErrorFlag is the value the
            // rollback check reads at the end of each item.
            bool ErrorFlag = false;
            bool eqIndicator = false;

            // blbupdate becomes true the first time an existing document is updated and is never
            // reset in this method. From then on, no later item in the same call triggers
            // SendConfirmationToCW, even if that item was newly inserted.
            Boolean blbupdate = false;

            // objTDSuccesLog is the single Log element shared by all items. Every message from
            // every step is appended to its LogText list, and both the rollback decision and the
            // confirmation decision test the total count of that list, not only this item's
            // entries.
            Transport_Document.Log objTDSuccesLog;

            // An existing Log element in the incoming XML is reused, so any LogText already
            // present counts toward the checks below. Otherwise a new Log is appended; it is
            // removed again at the end if no message was written.
            if (TransportDocuments.Log2.Exists)
            {
                objTDSuccesLog = TransportDocuments.Log2.First;
            }
            else
            {
                objTDSuccesLog = TransportDocuments.Log2.Append();
            }

            // Each TransportDocument is processed inside its own try block. Within an item, the
            // steps run in a fixed chain, and each step runs only while ErrorFlag is still false.
            foreach (XmlV2Class.Transport_Document.TransportDocument ItemTransportDocument in TransportDocuments.TransportDocument2)
            {
                try
                {
                // CreateDocuments receives the shared log and the transfer parameter and returns
                // true when it fails. In that case nothing else is built for this item; a generic
                // cannot-be-created message is added and the rollback block below decides what to
                // undo.
                ErrorFlag = CreateDocuments(ItemTransportDocument, objTDSuccesLog, objWSTransferParam);

                if (ErrorFlag)
                {
                    objTDSuccesLog.LogText.Append().Value = Resources.LogMessages.Error_DocuentsCannotBeCreated;
                    objWSTransferParam.ErrorFlag = true;
                    ErrorFlag = true;
                }
                else
                {
                    // On success both flags are cleared before the document is assembled. This
                    // discards any error state left over from the previous item.
                    ErrorFlag = false;
                    objWSTransferParam.ErrorFlag = false;
                    // The new DocumentoTransporte has no id yet. The id is taken later from an
                    // existing record with the same waybill and company, or from Insert.
                    DocumentoTransporte objDocumentoTransporte = new DocumentoTransporte();
                    // WayBillNumber is read without an existence check and becomes Guia1, part of
                    // the key used to find an existing document. BLMaster, TransportReference and
                    // RealTimeArrival are copied only when present; absent ones leave the object's
                    // defaults.
                    objDocumentoTransporte.Guia1 = ItemTransportDocument.WayBillNumber.Value;

                    if(ItemTransportDocument.BLMaster.Exists)
                        objDocumentoTransporte.Guia2 = ItemTransportDocument.BLMaster.First.Value;
                    
                    if(ItemTransportDocument.TransportReference.Exists)
                        objDocumentoTransporte.Guia3 =  ItemTransportDocument.TransportReference.First.Value;
                    
                    if(ItemTransportDocument.RealTimeArrival.Exists)
                        objDocumentoTransporte.FechaRTA = ItemTransportDocument.RealTimeArrival.First.Value.Value;
                    
                    Entidad objEntidadCompany = new Entidad();

                    // The company is resolved only by its CompanyNumber. When no entity matches,
                    // the else branch at the end logs InvalidCompany and nothing is saved for this
                    // item.
                    objEntidadCompany.NumeroEntidad = ItemTransportDocument.Company.First.CompanyNumber.Value;

                    Entidad objEntidadDataCompany = objEntidadBLL.SelectEntityByEntidadCompany(objEntidadCompany);

                    if (objEntidadDataCompany != null)
                    {
                        // CompanyID holds the raw company number text. It is the scope passed to
                        // most later resolvers, so the entities, locations, route, parts and
                        // services of this item are resolved relative to this company.
                        string CompanyID = ItemTransportDocument.Company.First.CompanyNumber.Value;
                        objDocumentoTransporte.IdCompania = objEntidadDataCompany.IdEntidad;

                        EntidadFinder objEntidadLogWSEntidadFinderLFF = new EntidadFinder();
                        objEntidadLogWSEntidadFinderLFF.NumeroEntidad = ItemTransportDocument.TransportSupplier.First.CompanyNumber.Value;
                        // The transport supplier is looked up by the pair of its own company
                        // number and the company number. A miss logs the Supplier-prefixed
                        // InvalidCompany message and skips everything that follows for this item.
                        Entidad objETEntidadLogWS = objEntidadBLL.SelectEntityByUniqueKey(objEntidadLogWSEntidadFinderLFF.NumeroEntidad, ItemTransportDocument.Company.First.CompanyNumber.Value);

                        if (objETEntidadLogWS != null)
                        {
                            // The supplier's id is kept both in IdTransportista and, through
                            // objETEntidadLogWS, as the provider used later to find service
                            // orders.
                            objDocumentoTransporte.IdTransportista = objETEntidadLogWS.IdEntidad;

                            #region bring Shipper Data

                            // The shipper is resolved from the Origin company node. Every resolver
                            // step from here follows one pattern: each non-empty LogText in the
                            // returned XMLDoc is copied into the shared log with a label and sets
                            // both flags. The next step runs only while ErrorFlag is false, so the
                            // first failing step stops the chain.
                            ResultObjects objShipperResultObject = objEntidadBLL.LoadXMLNodo(ItemTransportDocument.Origin.First.Company.First.Node, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);

                            if (objShipperResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                            {
                                // Example of the pattern: LogText nodes with texts '' and T add
                                // one shared-log line made of the Supplier resource, ': ' and T.
                                // The empty node is skipped, and the flags are set once T is seen.
                                foreach (XmlNode node in objShipperResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                {
                                    if (node.InnerText != string.Empty)
                                    {
                                        objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Supplier + ": " + node.InnerText;

                                        ErrorFlag = true;
                                        objWSTransferParam.ErrorFlag = true;
                                    }
                                }
                            }
                            #endregion //Shipper Data

                            if (!ErrorFlag)
                            {
                                #region bring Shipper Location Data

                                // The shipper location is resolved from the Origin location node
                                // together with the Origin company node. Unlike LoadXMLNodo, this
                                // call takes no objWSTransferParam. Its id is kept for the shipper
                                // relation written after the document is saved.
                                ResultObjects objShipperLocationResultObject = objServiceQuoteBLLWebservice.LoadNodeXMLUicacion(ItemTransportDocument.Origin.First.Location2.First.Node, ItemTransportDocument.Origin.First.Company.First.Node, CompanyID, objLoginInfo, idLogWebService);

                                if (objShipperLocationResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                {
                                    foreach (XmlNode node in objShipperLocationResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                    {
                                        if (node.InnerText != string.Empty)
                                        {
                                            objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + node.InnerText;

                                            ErrorFlag = true;
                                            objWSTransferParam.ErrorFlag = true;
                                        }
                                    }
                                }
                                #endregion //Shipper Location Data

                                if (!ErrorFlag)
                                {
                                    #region bring Final Destination Data

                                    // The final destination company goes through the same resolver
                                    // as the shipper, with its messages labelled FinalDestination.
                                    ResultObjects objFinalDestinationResultObject = objEntidadBLL.LoadXMLNodo(ItemTransportDocument.FinalDestination.First.Company.First.Node, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);

                                    // IdEntidadFinal is filled before the log is checked. If the
                                    // log then reports an error, the value stays on the object,
                                    // but the document is never saved.
                                    objDocumentoTransporte.IdEntidadFinal = objFinalDestinationResultObject.IdObject;
                                    

                                    if (objFinalDestinationResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                    {
                                        foreach (XmlNode node in objFinalDestinationResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                        {
                                            if (node.InnerText != string.Empty)
                                            {
                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.FinalDestination + ": " + node.InnerText;

                                                ErrorFlag = true;
                                                objWSTransferParam.ErrorFlag = true;
                                            }
                                        }
                                    }
                                    #endregion //Final Destination Data

                                    if (!ErrorFlag)
                                    {
                                        #region bring Final Destination Location Data

                                        // The final destination location fills IdUbicacionFinal.
                                        // Its messages reuse the FinalDestination label, so
                                        // company and location problems appear under the same
                                        // prefix.
                                        ResultObjects objFinalDestinationLocationResultObject = objServiceQuoteBLLWebservice.LoadNodeXMLUicacion(ItemTransportDocument.FinalDestination.First.Location2.First.Node, ItemTransportDocument.FinalDestination.First.Company.First.Node, CompanyID, objLoginInfo, idLogWebService);

                                        objDocumentoTransporte.IdUbicacionFinal = objFinalDestinationLocationResultObject. IdObject;

                                        if (objFinalDestinationLocationResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                        {
                                            foreach (XmlNode node in objFinalDestinationLocationResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                            {
                                                if (node.InnerText != string.Empty)
                                                {
                                                    objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.FinalDestination + ": " + node.InnerText;

                                                    ErrorFlag = true;
                                                    objWSTransferParam.ErrorFlag = true;
                                                }
                                            }
                                        }
                                        #endregion //Final Destination Location Data

                                        if (!ErrorFlag)
                                        {
                                            #region Logistic Route

                                            // The logistic route loader also receives
                                            // objWSTransferParam. Its returned id becomes
                                            // IdRutaLogistica, and its messages are labelled
                                            // LogisticRoute.
                                            ResultObjects objRLResultObject = objETEntidadLogWebserviceRL.LoadNodeXML(ItemTransportDocument.LogisticRoute2.First.Node, CompanyID, objLoginInfo, idLogWebService, objWSTransferParam);

                                            objDocumentoTransporte.IdRutaLogistica = objRLResultObject.IdObject;

                                            if (objRLResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                            {
                                                foreach (XmlNode node in objRLResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                                {
                                                    if (node.InnerText != string.Empty)
                                                    {
                                                        objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.LogisticRoute + ": " + node.InnerText;

                                                        ErrorFlag = true;
                                                        objWSTransferParam.ErrorFlag = true;
                                                    }
                                                }

                                            }
                                            #endregion //Logistic Route

                                            if (!ErrorFlag)
                                            {
                                                #region Currency OperationType and TransportType

                                                // Currency is resolved straight to an id. No LogText
                                                // scan follows this call, so nothing here stops the
                                                // chain because of the currency.
                                                objDocumentoTransporte.IdMoneda = objCatCurrencyBLL.LoadNodoXML(ItemTransportDocument.Currency2.First.Node, idLogWebService, objWSTransferParam);

                                                //// check if exists the TransportType in Supply
                                                Catalogo objCatalogoBLLTransportType = new Catalogo();
                                                // The transport type is found by looking up a
                                                // catalog entry whose name matches the TransportType
                                                // text. The value returned is stored as-is in
                                                // IdTipoTransporte.
                                                objCatalogoBLLTransportType.Name = ItemTransportDocument.TransportType2.First.Value;
                                                objDocumentoTransporte.IdTipoTransporte = objCatalogoBLLWebService.SelectTransportType(objCatalogoBLLTransportType);

                                                // OperationType maps codes to numbers: I→1, E→2,
                                                // CN→3, VN→4, CU→5. For example, 'CN' stores 3. A
                                                // string switch is case-sensitive, so 'cn' or any
                                                // other code matches no case and leaves
                                                // TipoOperacion at its default.
                                                if (ItemTransportDocument.OperationType2.First.Value != null)
                                                {
                                                    switch (ItemTransportDocument.OperationType2.First.Value)
                                                    {
                                                        case "I":
                                                            objDocumentoTransporte.TipoOperacion = 1;
                                                            break;
                                                        case "E":
                                                            objDocumentoTransporte.TipoOperacion = 2;
                                                            break;
                                                        case "CN":
                                                            objDocumentoTransporte.TipoOperacion = 3;
                                                            break;
                                                        case "VN":
                                                            objDocumentoTransporte.TipoOperacion = 4;
                                                            break;
                                                        case "CU":
                                                            objDocumentoTransporte.TipoOperacion = 5;
                                                            break;

                                                    }
                                                }
                                                #endregion //Currency, OperationType and TransportType

                                                // DepartureDate and EstimatedPickupDate are read
                                                // without an existence check, so the message is
                                                // expected to carry them. The optional fields around
                                                // them are each guarded by Exists.
                                                objDocumentoTransporte.FechaSalida = ItemTransportDocument.DepartureDate.First.Value.Value;
                                                
                                                // The creation audit fields are set on every run,
                                                // including when an existing record is updated
                                                // below.
                                                objDocumentoTransporte.CreatedBy = objLoginInfo.Login;
                                                objDocumentoTransporte.DateCreated = DateTime.Now;
                                                objDocumentoTransporte.Closed = false;

                                                if(ItemTransportDocument.ShipmentData.Exists)          
                                                    objDocumentoTransporte.DatosEmbarque = ItemTransportDocument.ShipmentData.First.Value;
                                                
                                                objDocumentoTransporte.EstimatedPickupDate = ItemTransportDocument.EstimatedPickupDate.First.Value.Value;

                                                // BLMasterNumber receives the same BLMaster value
                                                // already placed in Guia2.
                                                if(ItemTransportDocument.BLMaster.Exists)
                                                    objDocumentoTransporte.BLMasterNumber = ItemTransportDocument.BLMaster.First.Value;
                                                
                                                if (ItemTransportDocument.EstimatedTimeArrival.Exists)                          
                                                    objDocumentoTransporte.FechaETA = ItemTransportDocument.EstimatedTimeArrival.First.Value.Value;

                                                if (!ErrorFlag)
                                                {
                                                    // Existing documents are matched by waybill number
                                                    // and company id. If several match, the first one
                                                    // supplies the id that this run updates.
                                                    DocumentoTransporteFinder objDocumentoTransporteFinder = new DocumentoTransporteFinder();
                                                    objDocumentoTransporteFinder.NumeroGuia = objDocumentoTransporte.Guia1;
                                                    objDocumentoTransporteFinder.IdCompania = objDocumentoTransporte.IdCompania;
                                                    // IDWebServiceDT starts at -1 and receives either
                                                    // the matched id or the id returned by Insert. Every
                                                    // child record below (relations, packing lists,
                                                    // details, charges, BL master) is attached to it.
                                                    int IDWebServiceDT = -1;
                                                    IList<DocumentoTransporte> ilTDWebservice = SelectDocumentoTransporteXGuiasCompany(objDocumentoTransporteFinder);

                                                    if (ilTDWebservice.Count > 0)
                                                    {
                                                        IDWebServiceDT = ilTDWebservice[0].IdDocumentoTransporte;
                                                        objDocumentoTransporte.IdDocumentoTransporte = IDWebServiceDT;
                                                        try
                                                        {
                                                            // The update is followed by a separate
                                                            // UpdateLastTransference call, so the last-transfer
                                                            // time is written in its own step after the main
                                                            // update.
                                                            Update(objDocumentoTransporte);
                                                            blbupdate = true;
                                                            objDocumentoTransporte.LastTransference = DateTime.Now;
                                                            UpdateLastTransference(objDocumentoTransporte);

                                                            // The stored record is read back, so DateCreatedTD
                                                            // takes the creation date as saved rather than the
                                                            // DateCreated just assigned to the object.
                                                            DocumentoTransporte Docquery = SelectDocumentoTransporte(IDWebServiceDT);
                                                            DateCreatedTD = Docquery.DateCreated.Value;

                                                            objResultObjects.IdObject = IDWebServiceDT;
                                                            // The notification is sent with action 'Modificar'.
                                                            // The XSLT template path is resolved through
                                                            // HttpContext.Current, so this step needs a current
                                                            // ASP.NET request. The last argument is a relative
                                                            // output folder.
                                                            EnviarNotificacion("Modificar", IDWebServiceDT, this.li.Login, HttpContext.Current.Server.MapPath("../Recursos/Plantillas/NotificacionEmbarque.xslt"), "../../Reportes/Temp/DT");
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Only an exception whose ToString text equals
                                                            // 'Milestone Not Created' is turned into a log line.
                                                            // Every other exception is rethrown and reaches the
                                                            // outer handler of this item.
                                                            if (ex.ToString() == "Milestone Not Created")
                                                            {
                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.RelatedTransportDocuments + ": " + LogMessages.MilestoneNotCreated;
                                                            }
                                                            else
                                                            {
                                                                throw ex;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            // A newly inserted document is recorded in ListRB
                                                            // with its id, so the rollback block can delete it
                                                            // if a later step of this item fails.
                                                            IDWebServiceDT = Insert(objDocumentoTransporte);
                                                            ListRB.Add(new ListRollBack() { Type = TypeDoc.TD, Id = IDWebServiceDT });
                                                            objDocumentoTransporte.LastTransference = DateTime.Now;
                                                            UpdateLastTransference(objDocumentoTransporte);

                                                            objResultObjects.IdObject = IDWebServiceDT;
                                                            // This is the same notification as for an update,
                                                            // but with action 'Generar'.
                                                            EnviarNotificacion("Generar", IDWebServiceDT, this.li.Login, HttpContext.Current.Server.MapPath("../Recursos/Plantillas/NotificacionEmbarque.xslt"), "../../Reportes/Temp/DT");
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Here the test runs the other way: exceptions whose
                                                            // text is not 'Insert Error' become a
                                                            // MilestoneNotCreated log line, and only 'Insert
                                                            // Error' is rethrown.
                                                            if (ex.ToString() != "Insert Error")
                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.RelatedTransportDocuments + ": " + LogMessages.MilestoneNotCreated;
                                                            else
                                                                throw ex;
                                                        }
                                                    }


                                                    // The document is read back by IDWebServiceDT. Its
                                                    // DateCreated refreshes DateCreatedTD and is stamped
                                                    // onto the release records handled in the loop
                                                    // below.
                                                    DocumentoTransporte ret = SelectDocumentoTransporte(IDWebServiceDT);
                                                    Release releaseDoc = new Release();
                                                    ReleaseDAL releaseDAL = new ReleaseDAL();

                                                    ReleaseDetail releaseDetail = new ReleaseDetail();
                                                    ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
                                                    ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();

                                                    DateCreatedTD = ret.DateCreated.Value;

                                                    // ListRB is walked from the newest entry back, and
                                                    // only entries tagged TypeDoc.R are handled. This
                                                    // method adds no such entries itself, so any it
                                                    // finds were added elsewhere before this point.
                                                    for (int i = ListRB.Count - 1; i >= 0; i--)
                                                    {
                                                        switch (ListRB[i].Type)
                                                        {

                                                            case TypeDoc.R:
                                                                // The release is loaded by id, and its id is
                                                                // assigned again after the select. All five of its
                                                                // date fields are set to the document's creation
                                                                // date, then it is saved through ReleaseDAL
                                                                // directly.
                                                                releaseDoc.IdRelease = ListRB[i].Id;
                                                                releaseDoc = objReleaseBLL.SelectReleaseById(releaseDoc);
                                                                releaseDoc.IdRelease = ListRB[i].Id;
                                                                releaseDoc.Date = ret.DateCreated;
                                                                releaseDoc.DateAccepted = ret.DateCreated;
                                                                releaseDoc.DateAcceptedFinal = ret.DateCreated;
                                                                releaseDoc.DateAuthorizedFinal = ret.DateCreated;
                                                                releaseDoc.DateAuthorized = ret.DateCreated;
                                                                releaseDAL.Update(releaseDoc);

                                                                // Only the detail returned by SelectTopReleaseDetail
                                                                // is changed. Each of its eight date fields receives
                                                                // the same creation date before it is saved through
                                                                // ReleaseDetailDAL.
                                                                releaseDetail = objReleaseDetailBLL.SelectTopReleaseDetail(ListRB[i].Id);
                                                                releaseDetail.Date = ret.DateCreated;
                                                                releaseDetail.ConfirmedDate = ret.DateCreated;
                                                                releaseDetail.FinalConfirmedDate = ret.DateCreated;
                                                                releaseDetail.ConfirmationDate = ret.DateCreated;
                                                                releaseDetail.AuthorizationDate = ret.DateCreated;
                                                                releaseDetail.FinalConfirmationDate = ret.DateCreated;
                                                                releaseDetail.FinalAuthorizationDate = ret.DateCreated;
                                                                releaseDetail.DockCloseTime = ret.DateCreated;
                                                                releaseDetailDAL.Update(releaseDetail);
                                                                break;
                                                        }
                                                    }

                                                    // Receivers are replaced, not merged: every existing
                                                    // receiver relation of this document is physically
                                                    // deleted first, then rebuilt from the XML.
                                                    List<RelReceiversBL> lstReceiversBLBLDB = new List<RelReceiversBL>();
                                                    // intCountReceivers records how many Receiver nodes
                                                    // the XML has, so the insert below can require that
                                                    // every one of them resolved.
                                                    int intCountReceivers = ItemTransportDocument.Receiver.Count;
                                                    RelReceiversBL ReceiverDeleteParam = new RelReceiversBL();
                                                    ReceiverDeleteParam.IdTransportDocument = IDWebServiceDT;
                                                    objRelReceiversBLBLL.PhysicalDelete(ReceiverDeleteParam);

                                                    #region Receivers XML

                                                    // Each receiver needs both its company and its
                                                    // location to resolve. Only then is its relation
                                                    // added to the pending list.
                                                    foreach (Transport_Document.CompanyLocation ItemReceiverNode in ItemTransportDocument.Receiver)
                                                    {
                                                        RelReceiversBL objRelReceiversBLLanbevex = new RelReceiversBL();
                                                        objRelReceiversBLLanbevex.IdTransportDocument = IDWebServiceDT;

                                                        //// Call to Entidad Company LoadXMLNodo Method
                                                        ResultObjects objReceiverResultObject = objEntidadBLL.LoadXMLNodo(ItemReceiverNode.Company.First.Node, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);


                                                        if (objReceiverResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                                        {
                                                            foreach (XmlNode node in objReceiverResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                                            {
                                                                if (node.InnerText != string.Empty)
                                                                {
                                                                    objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Receiver + ": " + node.InnerText;

                                                                    ErrorFlag = true;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                }
                                                            }
                                                        }

                                                        if (!ErrorFlag)
                                                        {
                                                            // The receiver's entity id goes into the relation
                                                            // before its location is looked up. A failure there
                                                            // leaves the relation off the pending list.
                                                            objRelReceiversBLLanbevex.IdReceiver = objReceiverResultObject.IdObject;

                                                            //// Call to Location Company LoadXMLNodo Method
                                                            ResultObjects objReceiverLocationResultObject = objServiceQuoteBLLWebservice.LoadNodeXMLUicacion(ItemReceiverNode.Location2.First.Node, ItemReceiverNode.Company.First.Node, CompanyID, objLoginInfo, idLogWebService);

                                                            if (objReceiverLocationResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                                            {
                                                                foreach (XmlNode node in objReceiverLocationResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                                                {
                                                                    if (node.InnerText != string.Empty)
                                                                    {

                                                                        objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Receiver + ": " + node.InnerText;

                                                                        ErrorFlag = true;
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                    }
                                                                }
                                                            }

                                                            if (!ErrorFlag)
                                                            {
                                                                // The location id completes the relation, and the
                                                                // relation is queued rather than inserted at once.
                                                                objRelReceiversBLLanbevex.IdReceiverLocation = objReceiverLocationResultObject.IdObject;

                                                                lstReceiversBLBLDB.Add(objRelReceiversBLLanbevex);
                                                            }
                                                        }
                                                    }

                                                    // The pending list is inserted only when nothing
                                                    // failed and every receiver resolved. Example: with
                                                    // three Receiver nodes of which two resolve, nothing
                                                    // is inserted; since the old relations were already
                                                    // deleted, the document ends with no receivers.
                                                    if (!ErrorFlag && intCountReceivers == lstReceiversBLBLDB.Count)
                                                    {
                                                        objRelReceiversBLBLL.InsertList(lstReceiversBLBLDB);
                                                    }

                                                    #endregion //Receivers XML

                                                    #region DELETE RELATION SHIPPER DT - SHIPPER LOCATION

                                                    // The shipper relation is likewise deleted and
                                                    // inserted again. It uses the shipper id and
                                                    // shipper-location id kept from the start of this
                                                    // item.
                                                    RelShippersBL ShipperDeleteParam = new RelShippersBL();
                                                    ShipperDeleteParam.IdTransportDocument = IDWebServiceDT;
                                                    objRelShippersBLBLL.PhysicalDelete(ShipperDeleteParam);

                                                    #region INSERT RELATION SHIPPER DT - SHIPPER LOCATION

                                                    RelShippersBL objRelShippersBLLanbevex = new RelShippersBL();
                                                    objRelShippersBLLanbevex.IdTransportDocument = IDWebServiceDT;

                                                    objRelShippersBLLanbevex.IdShipper = objShipperResultObject.IdObject;

                                                    objRelShippersBLLanbevex.IdShipperLocation = objShipperLocationResultObject.IdObject;

                                                    objRelShippersBLBLL.Insert(objRelShippersBLLanbevex);

                                                    #endregion //INSERT RELATION SHIPPER DT - SHIPPER LOCATION

                                                    #endregion //RelShippersBL

                                                    #region Packing List Detail Data

                                                    // Each Equipment under the first Equipments element
                                                    // becomes one packing list, identified by the
                                                    // equipment number and tied to this document.
                                                    foreach (Transport_Document.TransportDocumentContainer EquipmentNode in ItemTransportDocument.Equipments.First.Equipment)
                                                    {
                                                        PackingList ojPackingList = new PackingList();
                                                        PackingListFinder objPackingListFinder = new PackingListFinder();

                                                        // The equipment loader receives the Container node
                                                        // and objWSTransferParam but no company scope. Its
                                                        // messages are labelled Equipment.
                                                        ResultObjects objResultEquipment = objEquipmentBLLWebservice.LoadNodeXML(EquipmentNode.Container.First.Node, objLoginInfo, idLogWebService, objWSTransferParam);

                                                        // The single id returned by the equipment loader is
                                                        // written to both IdEquipment and IdEquipmentType.
                                                        ojPackingList.IdEquipment = objResultEquipment.IdObject;
                                                        ojPackingList.IdEquipmentType = objResultEquipment.IdObject;

                                                        if (objResultEquipment.XMLDoc.SelectNodes("descendant::Log") != null)
                                                        {
                                                            foreach (XmlNode node in objResultEquipment.XMLDoc.SelectNodes("descendant::LogText"))
                                                            {
                                                                if (node.InnerText != string.Empty)
                                                                {
                                                                    objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Equipment + ": " + node.InnerText;

                                                                    ErrorFlag = true;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                }
                                                            }
                                                        }

                                                        if (!ErrorFlag)
                                                        {

                                                            // newPackingList marks a packing list created in
                                                            // this pass, so it can be removed afterwards if none
                                                            // of its items were saved.
                                                            bool newPackingList = false;

                                                            // The packing list is tied to the transport document
                                                            // through IdBL.
                                                            ojPackingList.IdBL = IDWebServiceDT;
                                                            objPackingListFinder.IdTransportDocument = IDWebServiceDT;

                                                            ojPackingList.EquipmentNumber = EquipmentNode.EquipmentNumber.Value;
                                                            objPackingListFinder.EquipmentNumber = EquipmentNode.EquipmentNumber.Value;
                                                            // PaymentType2 and ChargeType2 are read without
                                                            // existence checks. The charge type is turned into
                                                            // an id by a catalog name lookup.
                                                            ojPackingList.PaymentType = EquipmentNode.PaymentType2.Value;

                                                            Catalogo objCargoTypeFinder = new Catalogo();
                                                            objCargoTypeFinder.Name = EquipmentNode.ChargeType2.Value;
                                                            ojPackingList.IdCargoType = objCatalogoBLLWebService.SelectChargeType(objCargoTypeFinder);

                                                            // The service type is optional. When given, the
                                                            // first annex catalog entry whose name matches
                                                            // supplies IdServiceType; no match leaves it unset.
                                                            if (EquipmentNode.ServiceType2.Exists())
                                                            {
                                                                CatAnnexeBLL canexeBLL = new CatAnnexeBLL(li);
                                                                CatalogFinder searchanexe = new CatalogFinder();
                                                                searchanexe.Name = EquipmentNode.ServiceType2.Value;
                                                                IList<CatAnnexe> anexelist = canexeBLL.Select(searchanexe);
                                                                if (anexelist.Count > 0)
                                                                {
                                                                    ojPackingList.IdServiceType = anexelist[0].IdCatalogo;
                                                                }
                                                            }

                                                            // On every insert or update of the packing list, the
                                                            // totals start at zero and both reception flags are
                                                            // false.
                                                            ojPackingList.TotalVolume = 0;
                                                            ojPackingList.TotalWeight = 0;
                                                            ojPackingList.ReceptionWMS = false;
                                                            ojPackingList.ReceptionYMS = false;

                                                            PackingListDetailBLL objPackingListDetailBLL1 = new PackingListDetailBLL(li);
                                                            PackingListDetail objPackingListDetail = new PackingListDetail();
                                                            objPackingListDetail.IdTransportDocument = IDWebServiceDT;

                                                            // An existing packing list is found through its
                                                            // details. The lookup key is this document plus the
                                                            // order number of the equipment's first item, not
                                                            // the equipment number, and the first hit's
                                                            // IdPackingList is reused.
                                                            Transport_Document.PackingListItem ObjetcItem = EquipmentNode.Items.First.Item.First;
                                                            objPackingListDetail.OrderNumber = ObjetcItem.OrderItem.First.Purcharse_Order_Item.First.OrderNumber.First.Value;

                                                            IList<PackingListDetail> ilstPackingListDetailDBWebservice = objPackingListDetailBLL1.SelectPLDByTransportDocumentOrdernumber(objPackingListDetail);
                                                            int iIdPackingListDetailDBWebservice;

                                                            if (ilstPackingListDetailDBWebservice.Count > 0)
                                                            {
                                                                iIdPackingListDetailDBWebservice = ilstPackingListDetailDBWebservice[0].IdPackingList;
                                                                ojPackingList.IdPackingList = iIdPackingListDetailDBWebservice;
                                                                ojPackingList.LastTransference = DateTime.Now;
                                                                // An existing list is updated with LastTransference
                                                                // already set on the object. A new list gets its
                                                                // LastTransference through a separate
                                                                // UpdateLastTransference call after the insert.
                                                                objPackingListBLL.Update(ojPackingList);

                                                            }
                                                            else
                                                            {
                                                                // The inserted packing list is recorded in ListRB,
                                                                // so a rollback removes it physically.
                                                                iIdPackingListDetailDBWebservice = objPackingListBLL.Insert(ojPackingList);
                                                                ListRB.Add(new ListRollBack() { Type = TypeDoc.PL, Id = iIdPackingListDetailDBWebservice });
                                                                ojPackingList.LastTransference = DateTime.Now;
                                                                objPackingListBLL.UpdateLastTransference(ojPackingList);
                                                                if (ilstPackingListDetailDBWebservice.Count == 0)
                                                                {
                                                                    newPackingList = true;

                                                                }
                                                            }

                                                            // Every item under the equipment's first Items
                                                            // element becomes one packing-list detail, or one
                                                            // per linked invoice detail in the derived-invoice
                                                            // branch.
                                                            foreach (Transport_Document.PackingListItem ItemDetail in EquipmentNode.Items.First.Item)
                                                            {
                                                                PackingListDetail objetPackingListDetail = new PackingListDetail();

                                                                // Both flags and eqIndicator are reset for each
                                                                // item. A failure in one item therefore only skips
                                                                // that item and does not block the items after it.
                                                                ErrorFlag = false;
                                                                objWSTransferParam.ErrorFlag = false;
                                                                eqIndicator = false;

                                                                #region ItemPackingListDetail XML

                                                                // Each detail points at the packing list found or
                                                                // inserted above.
                                                                objetPackingListDetail.IdPackingList = iIdPackingListDetailDBWebservice;

                                                                // checking if exists the Material in ParteModelo in Sully
                                                                XmlDocument xmlDocMaterialAux = new XmlDocument();
                                                                XmlElement elem1 = xmlDocMaterialAux.CreateElement("PartModel");

                                                                foreach (XmlNode node in ItemDetail.Material.First.Node.ChildNodes)
                                                                {
                                                                    XmlNode CloneNode = elem1.OwnerDocument.ImportNode(node,true);                                                                        
                                                                    elem1.AppendChild(CloneNode);
                                                                }
                                                            
                                                                xmlDocMaterialAux.AppendChild(elem1);
                                                                XmlNode ParteModeloNode = xmlDocMaterialAux.SelectSingleNode("PartModel");

                                                                // The part is resolved within the company. Its id is
                                                                // stored in IdPart even when its log reports an
                                                                // error, but the error flag then keeps this item
                                                                // from being saved.
                                                                ResultObjects objResultParteModelo = objParteModeloBLLWS.LoadNodoXML(ParteModeloNode, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);

                                                                if (objResultParteModelo.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                {
                                                                    foreach (XmlNode node in objResultParteModelo.XMLDoc.SelectNodes("descendant::LogText"))
                                                                    {
                                                                        if (node.InnerText != string.Empty)
                                                                        {

                                                                            objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Part + ": " + node.InnerText;
                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                        }
                                                                    }
                                                                }

                                                                objetPackingListDetail.IdPart = objResultParteModelo.IdObject;

                                                                Catalogo objCatalogMeasureUnit = new Catalogo();
                                                                // The measure unit is looked up through selectUM by
                                                                // its name within catalog domain 15.
                                                                objCatalogMeasureUnit.IdDominio = 15;

                                                                objCatalogMeasureUnit.Name = ItemDetail.MeasureUnit2.First.Name.Value;

                                                                objetPackingListDetail.IdMeasureUnit = objCatalogoBLLWebService.selectUM(objCatalogMeasureUnit);

                                                                // The package type is built from the Active, Code,
                                                                // Culture and DisplayDescription values of the first
                                                                // PackageType node. getIDPackageType then turns it
                                                                // into an id.
                                                                if (ItemDetail.PackageType2.Exists)
                                                                {
                                                                    PackageType objPackingListDetailPackageType = new PackageType();
                                                                    objPackingListDetailPackageType.Active = ItemDetail.PackageType2.First.Active.Value;
                                                                    objPackingListDetailPackageType.Code = ItemDetail.PackageType2.First.Code.Value;
                                                                    objPackingListDetailPackageType.Culture = ItemDetail.PackageType2.First.Name.First.Culture.Value;
                                                                    objPackingListDetailPackageType.Description = ItemDetail.PackageType2.First.Name.First.DisplayDescription.Value;

                                                                    objetPackingListDetail.IdPackageType = objPackageSettingsBLL.getIDPackageType(objPackingListDetailPackageType, objLoginInfo);
                                                                }

                                                                // Quantity is stored as a double and also as the
                                                                // unpackaged quantity. If UnpackagedQuantity is
                                                                // present, it overwrites that second value further
                                                                // down. Example: Quantity 10 and UnpackagedQuantity
                                                                // 4 end as Quantity 10.0 and QtyWhitoutPackage 4.
                                                                objetPackingListDetail.Quantity = (double)ItemDetail.Quantity.Value;
                                                                objetPackingListDetail.QtyWhitoutPackage = ItemDetail.Quantity.Value;

                                                                if (ItemDetail.Total.Exists())
                                                                    objetPackingListDetail.TotalValue = ItemDetail.Total.Value;

                                                                if (ItemDetail.Recevied.Exists())
                                                                    objetPackingListDetail.Recibida = ItemDetail.Recevied.Value;

                                                                // When a destination is given, its company and
                                                                // location are both resolved. Only the location's id
                                                                // is kept, in both IdDestinationLocation and
                                                                // IdLocation; the company result contributes only
                                                                // its log messages.
                                                                if (ItemDetail.Destination.Exists)
                                                                {
                                                                    ResultObjects objResultParteModeloDestino = objEntidadBLL.LoadXMLNodo(ItemDetail.Destination.First.Company.First.Node, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);

                                                                    if (objResultParteModeloDestino.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                    {
                                                                        foreach (XmlNode node in objResultParteModeloDestino.XMLDoc.SelectNodes("descendant::LogText"))
                                                                        {
                                                                            if (node.InnerText != string.Empty)
                                                                            {

                                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Destination + ": " + node.InnerText;
                                                                                ErrorFlag = true;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                            }
                                                                        }
                                                                    }

                                                                    // The destination location is matched in the context
                                                                    // of the destination company node, the same way as
                                                                    // the shipper and final destination locations.
                                                                    ResultObjects objLocationDestinationResultObject = objServiceQuoteBLLWebservice.LoadNodeXMLUicacion(ItemDetail.Destination.First.Location2.First.Node, ItemDetail.Destination.First.Company.First.Node, CompanyID, objLoginInfo, idLogWebService);

                                                                    if (objLocationDestinationResultObject.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                    {
                                                                        foreach (XmlNode node in objLocationDestinationResultObject.XMLDoc.SelectNodes("descendant::LogText"))
                                                                        {
                                                                            if (node.InnerText != string.Empty)
                                                                            {

                                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.DestinationLocation + ": " + node.InnerText;
                                                                                ErrorFlag = true;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                            }
                                                                        }
                                                                    }

                                                                    objetPackingListDetail.IdDestinationLocation = objLocationDestinationResultObject.IdObject;
                                                                    objetPackingListDetail.IdLocation = objLocationDestinationResultObject.IdObject;
                                                                }

                                                                // The origin follows the same two steps as the
                                                                // destination but fills only IdOriginLocation.
                                                                if (ItemDetail.Origin.Exists)
                                                                {
                                                                    ResultObjects objResultParteModeloOrigin = objEntidadBLL.LoadXMLNodo(ItemDetail.Origin.First.Company.First.Node, objLoginInfo, idLogWebService, CompanyID, objWSTransferParam);

                                                                    if (objResultParteModeloOrigin.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                    {
                                                                        foreach (XmlNode node in objResultParteModeloOrigin.XMLDoc.SelectNodes("descendant::LogText"))
                                                                        {
                                                                            if (node.InnerText != string.Empty)
                                                                            {

                                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Origin + ": " + node.InnerText;
                                                                                ErrorFlag = true;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                            }
                                                                        }
                                                                    }

                                                                    ResultObjects objResultLocationOrigin = objServiceQuoteBLLWebservice.LoadNodeXMLUicacion(ItemDetail.Origin.First.Location2.First.Node, ItemDetail.Origin.First.Company.First.Node, CompanyID, objLoginInfo, idLogWebService);

                                                                    if (objResultLocationOrigin.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                    {
                                                                        foreach (XmlNode node in objResultLocationOrigin.XMLDoc.SelectNodes("descendant::LogText"))
                                                                        {
                                                                            if (node.InnerText != string.Empty)
                                                                            {

                                                                                objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.OriginLocation + ": " + node.InnerText;
                                                                                ErrorFlag = true;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                            }
                                                                        }
                                                                    }

                                                                    objetPackingListDetail.IdOriginLocation = objResultLocationOrigin.IdObject;
                                                                }

                                                                // The CUM unit is looked up by name in domain 15.
                                                                // When Type2 has text, its entry in domain 67
                                                                // provides StringVar1, which is passed on as
                                                                // StringVar4. SelectUMinsertUpdate returns the id
                                                                // stored in IdCUM.
                                                                if (ItemDetail.CUM.Exists)
                                                                {
                                                                    Catalogo objCoutryCatalog = new Catalogo();
                                                                    objCoutryCatalog.IdDominio = 15;
                                                                    objCoutryCatalog.Name = ItemDetail.CUM.First.Name.Value;

                                                                    if (ItemDetail.CUM.First.Type2.Value != "")
                                                                    {
                                                                        Catalogo objTipoCatalog = new Catalogo();


                                                                        CatalogoBLL objCatalogBLLWSCUM = new CatalogoBLL(li);
                                                                        objTipoCatalog.Name = ItemDetail.CUM.First.Type2.Value;
                                                                        objTipoCatalog.IdDominio = 67;
                                                                        Catalogo objTipoCatalogQuery = objCatalogBLLWSCUM.SelectCatalogTypeMeasureUnit(objTipoCatalog);
                                                                        objCoutryCatalog.StringVar4 = objTipoCatalogQuery.StringVar1;
                                                                    }

                                                                    objetPackingListDetail.IdCUM = objCatalogoBLLWebService.SelectUMinsertUpdate(objCoutryCatalog);
                                                                }

                                                                if (ItemDetail.CUMQuantity.Exists())
                                                                {
                                                                    // The CUM quantity is copied only when present,
                                                                    // independently of whether a CUM unit was given.
                                                                    objetPackingListDetail.QtyCUM = ItemDetail.CUMQuantity.Value;
                                                                }

                                                                // Dimensions are copied only when a Dimension2 node
                                                                // exists. Height, width and length are all read from
                                                                // it, so each must be present in that node.
                                                                if (ItemDetail.Dimension2.Exists)
                                                                {
                                                                    objetPackingListDetail.Height = ItemDetail.Dimension2.First.Height.First.Quantity.Value;
                                                                    objetPackingListDetail.Width = ItemDetail.Dimension2.First.Width.First.Quantity.Value;
                                                                    objetPackingListDetail.Length = ItemDetail.Dimension2.First.Length.First.Quantity.Value;
                                                                }
                                                                // Net and gross weights are optional and are cast to
                                                                // double when copied.
                                                                if (ItemDetail.NetWeight.Exists)
                                                                {
                                                                    objetPackingListDetail.NetWeight = (double)ItemDetail.NetWeight.First.Quantity.Value;
                                                                }
                                                                if (ItemDetail.GrossWeight.Exists)
                                                                {
                                                                    objetPackingListDetail.GrossWeight = (double)ItemDetail.GrossWeight.First.Quantity.Value;
                                                                }


                                                                // The remaining optional flags and quantities are
                                                                // copied only when their nodes exist.
                                                                // QuantityPerPackage goes to PackedQuantity.
                                                                if (ItemDetail.InEquipment.Exists())
                                                                    objetPackingListDetail.InEquipment = ItemDetail.InEquipment.Value;

                                                                if (ItemDetail.RTA.Exists())
                                                                    objetPackingListDetail.DateRTA = ItemDetail.RTA.Value.Value;

                                                                if (ItemDetail.CrossDocking.Exists())
                                                                    objetPackingListDetail.CrossDocking = ItemDetail.CrossDocking.Value;

                                                                if (ItemDetail.QuantityPerPackage.Exists())
                                                                    objetPackingListDetail.PackedQuantity = ItemDetail.QuantityPerPackage.Value;

                                                                if (ItemDetail.UnpackagedQuantity.Exists())
                                                                    objetPackingListDetail.QtyWhitoutPackage = ItemDetail.UnpackagedQuantity.Value;

                                                                // The material's weight is read unconditionally and
                                                                // becomes UnitWeight.
                                                                objetPackingListDetail.UnitWeight = ItemDetail.Material.First.Weight.First.Quantity.Value;
                                                                #endregion

                                                                #region Assigning orders, releases, invoices, and invoices details

                                                                // OrderNumber is kept for the message logged when
                                                                // the order has no related purchase invoices.
                                                                string OrderNumber = ItemDetail.OrderItem.First.Purcharse_Order_Item.First.OrderNumber.First.Value;
                                                                int idRelease = -1;

                                                                // There are two ways to link the item. An explicit
                                                                // ReleaseItem is validated directly; otherwise the
                                                                // release and its order detail are derived from the
                                                                // OrderItem.
                                                                if (ItemDetail.ReleaseItem.Exists)
                                                                {
                                                                    // ValidateReleaseOrderItem returns a positive id on
                                                                    // success. If it does not and idLogWebService is
                                                                    // non-zero, the item is logged and skipped with
                                                                    // continue. If idLogWebService is 0, the item goes
                                                                    // on without a release detail.
                                                                    idRelease = ValidateReleaseOrderItem(ItemDetail.ReleaseItem.First, objLoginInfo);
                                                                    if (idRelease > 0)
                                                                    {
                                                                        objetPackingListDetail.IdReleaseDetail = idRelease;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (idLogWebService != 0)
                                                                        {
                                                                            objTDSuccesLog.LogText.Append().Value = Resources.LogMessages.WS_ReleaseOrderItem_Invalid;
                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                            continue;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //Determino el Release 
                                                                    Release release = new Release();
                                                                    // GetReleaseByOrderNumber receives the company, the
                                                                    // shared log, the equipment number and the waybill.
                                                                    // A null result only sets the flags here, without
                                                                    // adding a message in this method.
                                                                    release = GetReleaseByOrderNumber(ItemDetail.OrderItem.First, objDocumentoTransporte.IdCompania, objLoginInfo, objTDSuccesLog, EquipmentNode.EquipmentNumber.Value, objDocumentoTransporte.Guia1);

                                                                    if (release == null)
                                                                    {
                                                                        ErrorFlag = true;
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        idRelease = release.IdRelease;
                                                                    }

                                                                    int idDetalleRelease = -1;

                                                                    if (!ErrorFlag)
                                                                    {
                                                                        // ValidateItemPOxRelease also gets DateCreatedTD. It
                                                                        // returns the order-detail id, or a negative value
                                                                        // on failure, and that id fills IdOrderDetail.
                                                                        idDetalleRelease = ValidateItemPOxRelease(ItemDetail.OrderItem.First, objDocumentoTransporte.IdCompania, objTDSuccesLog, EquipmentNode.EquipmentNumber.Value, objDocumentoTransporte.Guia1, DateCreatedTD);
                                                                        if (idDetalleRelease < 0)
                                                                        {
                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            objetPackingListDetail.IdOrderDetail = idDetalleRelease;
                                                                            ReleaseDetailBLL objReleaseDetailBLL2 = new ReleaseDetailBLL(li);
                                                                            ReleaseDetailFinder objReleaseDetailFinder = new ReleaseDetailFinder();
                                                                            objReleaseDetailFinder.IdOrderDetail = idDetalleRelease;
                                                                            // The first release detail tied to that order
                                                                            // detail, if any, becomes IdReleaseDetail. A null or
                                                                            // empty list leaves it unset.
                                                                            IList<ReleaseDetail> lstRD = objReleaseDetailBLL2.SelectByOrderDetail(objReleaseDetailFinder);
                                                                            if (lstRD != null)
                                                                            {
                                                                                if (lstRD.Count > 0)
                                                                                {
                                                                                    objetPackingListDetail.IdReleaseDetail = lstRD[0].IdReleaseDetail;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    int idOrdenDetalle2 = -1;

                                                                    if (!ErrorFlag)
                                                                    {
                                                                        // ValidateOrderDetail checks the release, order
                                                                        // detail and order number together. Only the sign of
                                                                        // its result is used: a negative value marks the
                                                                        // item as failed.
                                                                        idOrdenDetalle2 = ValidateOrderDetail(idRelease, idDetalleRelease, ItemDetail.OrderItem.First.Purcharse_Order_Item.First.OrderNumber.First.Value, objTDSuccesLog);
                                                                        if (idOrdenDetalle2 < 0)
                                                                        {
                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                        }
                                                                    }
                                                                }

                                                                if (!ErrorFlag)
                                                                {
                                                                    // An explicit InvoiceItem is validated like the
                                                                    // release item. A positive id fills both
                                                                    // invoice-detail fields; otherwise, with a non-zero
                                                                    // idLogWebService, the item is logged and skipped.
                                                                    if (ItemDetail.InvoiceItem.Exists)
                                                                    {
                                                                        int idInvoiceItemPILanbevex = ValidatePurchaceInvoiceItem(ItemDetail.InvoiceItem.First, objLoginInfo, objDocumentoTransporte.IdCompania);

                                                                        if (idInvoiceItemPILanbevex > 0)
                                                                        {
                                                                            objetPackingListDetail.IdDetalleFactura = idInvoiceItemPILanbevex;
                                                                            objetPackingListDetail.IdInvoiceDetail = idInvoiceItemPILanbevex;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (idLogWebService != 0)
                                                                            {
                                                                                objTDSuccesLog.LogText.Append().Value = Resources.LogMessages.WS_InvoiceOrderItem_Invalid;
                                                                                ErrorFlag = true;
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                                continue;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        //// Buscar Invoice Detail a partir del OrderDetail

                                                                        if (objetPackingListDetail.IdOrderDetail > 0 && objetPackingListDetail.IdReleaseDetail > 0)
                                                                        {
                                                                            // eqIndicator keeps the single-detail save below
                                                                            // from running, because this branch writes its own
                                                                            // details, one per linked invoice detail.
                                                                            eqIndicator = true;
                                                                            FacturaDetalleOrdenDetalleFinder bFinder = new FacturaDetalleOrdenDetalleFinder();
                                                                            bFinder.IdPartesXOrdenCompra = objetPackingListDetail.IdOrderDetail;
                                                                            IList<FacturaDetalleOrdenDetalle> lstFacturaDetalleOrdenDetalle = objFacturaDetalleOrdenDetalleDAL.SelectFacturaDetalleByOrdenDetalle(bFinder);
                                                                            if (lstFacturaDetalleOrdenDetalle.Count > 0)
                                                                            {
                                                                                int x = 0;
                                                                                List<PackingListDetail> ListPackingListDetailaux = new List<PackingListDetail>();
                                                                                //Recorrer la lista por cada una de las invoices
                                                                                foreach (FacturaDetalleOrdenDetalle i in lstFacturaDetalleOrdenDetalle)
                                                                                {
                                                                                    // Each linked invoice detail is loaded. A found one
                                                                                    // yields a copy of the item's order, release, list,
                                                                                    // unit, quantity and CUM values, with that invoice
                                                                                    // detail's id and part, and Recibida false.
                                                                                    FacturaDetalle objFacturaDetalle = objFacturaDetalleBLL.Select(i.IdDetalleFactura);
                                                                                    if (objFacturaDetalle != null)
                                                                                    {
                                                                                        PackingListDetail objPackingDetail2 = new PackingListDetail();
                                                                                        objPackingDetail2.IdOrderDetail = objetPackingListDetail.IdOrderDetail;
                                                                                        objPackingDetail2.IdReleaseDetail = objetPackingListDetail.IdReleaseDetail;
                                                                                        objPackingDetail2.IdPackingList = objetPackingListDetail.IdPackingList;
                                                                                        objPackingDetail2.IdMeasureUnit = objetPackingListDetail.IdMeasureUnit;
                                                                                        objPackingDetail2.IdDetalleFactura = objFacturaDetalle.IdDetalleFactura;
                                                                                        objPackingDetail2.IdInvoiceDetail = objFacturaDetalle.IdDetalleFactura;
                                                                                        objPackingDetail2.IdPart = objFacturaDetalle.IdParte;
                                                                                        objPackingDetail2.Quantity = objetPackingListDetail.Quantity;
                                                                                        objPackingDetail2.QtyWhitoutPackage = objetPackingListDetail.QtyWhitoutPackage;
                                                                                        objPackingDetail2.Recibida = false;
                                                                                        objPackingDetail2.QtyCUM = objetPackingListDetail.QtyCUM;
                                                                                        objPackingDetail2.IdCUM = objetPackingListDetail.IdCUM;
                                                                                        ListPackingListDetailaux.Add(objPackingDetail2);
                                                                                    }
                                                                                }

                                                                                // The copies are saved only if every linked invoice
                                                                                // detail was found. Example: three links with one
                                                                                // missing invoice detail give two copies; 2 ≠ 3, so
                                                                                // none is saved and no message is added.
                                                                                if (ListPackingListDetailaux.Count == lstFacturaDetalleOrdenDetalle.Count)
                                                                                {
                                                                                    foreach (PackingListDetail objPackingListDetailAux1 in ListPackingListDetailaux)
                                                                                    {
                                                                                        // Each copy is upserted by part, invoice detail and
                                                                                        // packing list: a match is updated, otherwise the
                                                                                        // copy is inserted and recorded in ListRB.
                                                                                        PackingListDetailFinder ffinder = new PackingListDetailFinder();
                                                                                        ffinder.IdPart = objPackingListDetailAux1.IdPart;
                                                                                        ffinder.IdDetalleFactura = objPackingListDetailAux1.IdDetalleFactura;
                                                                                        ffinder.IdPackingList = objPackingListDetailAux1.IdPackingList;

                                                                                        IList<PackingListDetail> ltsPackingListDetails = objPackingListDetailBLL.SelectPackingListDetailXPartXInvoice(ffinder);

                                                                                        if (ltsPackingListDetails.Count > 0)
                                                                                        {
                                                                                            objPackingListDetailBLL.Update(objPackingListDetailAux1);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            x = objPackingListDetailBLL.Insert(objPackingListDetailAux1);
                                                                                            ListRB.Add(new ListRollBack() { Type = TypeDoc.PLD, Id = x });
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // When the order detail has no linked invoice
                                                                                // details, the message names the order number, only
                                                                                // objWSTransferParam.ErrorFlag is raised, and the
                                                                                // item is skipped.
                                                                                objTDSuccesLog.LogText.Append().Value = "For the Order Number(" + OrderNumber + ") doesn't have related PURCHASE INVOICES; the PURCHASE INVOICE must have been created automatically in BRIMELOR after PO CONFIRMATION, please contact BRIMELOR support.";
                                                                                objWSTransferParam.ErrorFlag = true;
                                                                                continue;
                                                                            }

                                                                        }
                                                                        else
                                                                        {
                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                            continue;
                                                                        }

                                                                    }
                                                                }

                                                                // The normal path saves the single detail when no
                                                                // error occurred and the derived-invoice branch did
                                                                // not run. It upserts by the same part,
                                                                // invoice-detail and packing-list key.
                                                                if (!ErrorFlag && !eqIndicator)
                                                                {

                                                                    PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
                                                                    packingListDetailFinder.IdPart = objetPackingListDetail.IdPart;
                                                                    packingListDetailFinder.IdDetalleFactura = objetPackingListDetail.IdDetalleFactura;
                                                                    packingListDetailFinder.IdPackingList = objetPackingListDetail.IdPackingList;

                                                                    IList<PackingListDetail> ltsPackingListDetails = objPackingListDetailBLL.SelectPackingListDetailXPartXInvoice(packingListDetailFinder);

                                                                    if (ltsPackingListDetails.Count > 0)
                                                                    {
                                                                        objPackingListDetailBLL.Update(objetPackingListDetail);
                                                                    }
                                                                    else
                                                                    {
                                                                        int xy = objPackingListDetailBLL.Insert(objetPackingListDetail);
                                                                        ListRB.Add(new ListRollBack() { Type = TypeDoc.PLD, Id = xy });
                                                                    }
                                                                }
                                                                #endregion

                                                            }


                                                            // A packing list created in this pass is physically
                                                            // deleted again when no details ended up under it,
                                                            // for example when every one of its items failed.
                                                            if (newPackingList)
                                                            {
                                                                PackingListDetailFinder xfinder = new PackingListDetailFinder();
                                                                xfinder.IdPackingList = iIdPackingListDetailDBWebservice;

                                                                IList<PackingListDetail> listpackingListDetail = objPackingListDetailBLL1.Select(xfinder);

                                                                if (listpackingListDetail.Count == 0)
                                                                {
                                                                    PackingList objPackingListAux = new PackingList();
                                                                    objPackingListAux.IdPackingList = iIdPackingListDetailDBWebservice;
                                                                    objPackingListBLL.PhysicalDelete(objPackingListAux);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion

                                                    #region Services Quoted

                                                    // Quoted services become extra charges on the
                                                    // document. Each ServiceQuoted under every
                                                    // ServicesQuoted element is handled separately.
                                                    if (ItemTransportDocument.ServicesQuoted.Exists)
                                                    {
                                                        foreach (Transport_Document.ServicesQuotedType ItemServicesQuotedNode in ItemTransportDocument.ServicesQuoted)
                                                        {
                                                            foreach (Transport_Document.Service_Item_Reference Service_Item_ReferenceItem in ItemServicesQuotedNode.ServiceQuoted)
                                                            {
                                                                // The service node is resolved in the company's
                                                                // scope. Any log text sets the flags, and the else
                                                                // branch then adds InvalidNumberService instead of
                                                                // writing a charge.
                                                                ResultObjects objResultParteModeloService = objServiceBLL.LoadNodoXML(Service_Item_ReferenceItem.ServiceItem.First.Service2.First.Node, idLogWebService, objLoginInfo, CompanyID);

                                                                if (objResultParteModeloService.XMLDoc.SelectNodes("descendant::Log") != null)
                                                                {
                                                                    foreach (XmlNode node in objResultParteModeloService.XMLDoc.SelectNodes("descendant::LogText"))
                                                                    {
                                                                        if (node.InnerText != string.Empty)
                                                                        {
                                                                            objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.SupplierLocation + ": " + node.InnerText;

                                                                            ErrorFlag = true;
                                                                            objWSTransferParam.ErrorFlag = true;
                                                                        }
                                                                    }
                                                                }

                                                                if (!ErrorFlag)
                                                                {

                                                                    Service objServiceBLLFilter = new Service();

                                                                    // Services are selected by number and company id.
                                                                    // The first result supplies IdServicio and IdAnexo
                                                                    // for the charge.
                                                                    objServiceBLLFilter.NumeroServicio = Service_Item_ReferenceItem.ServiceItem.First.Service2.First.Number.First.Value;
                                                                    objServiceBLLFilter.IdCompania = objEntidadDataCompany.IdEntidad;

                                                                    IList<Service> objETTableSCorpServiceBLLList = objServiceBLL.Select(objServiceBLLFilter);

                                                                    // The service order is looked up by company, by the
                                                                    // transport supplier as provider, and by the order
                                                                    // number when present. No match logs
                                                                    // OrderServiceNumberNotFound and sets only
                                                                    // objWSTransferParam.ErrorFlag.
                                                                    OrdenCompraFinder objOrdenCompraFinder = new OrdenCompraFinder();
                                                                    objOrdenCompraFinder.IdCompania = objEntidadDataCompany.IdEntidad;
                                                                    objOrdenCompraFinder.IdProveedor = objETEntidadLogWS.IdEntidad;
                                                                    if (Service_Item_ReferenceItem.OrderNumber.Exists())
                                                                        objOrdenCompraFinder.NumeroOrden = Service_Item_ReferenceItem.OrderNumber.Value;

                                                                    OrdenCompra objOrdenCompra = objOrdenCompraBLL.SelectServiceByNumberCompanyProveedor(objOrdenCompraFinder);

                                                                    if (objOrdenCompra != null)
                                                                    {
                                                                        OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder();
                                                                        objOrdenDetalleFinder.IdOrden = objOrdenCompra.IdOrdenCompra;
                                                                        // The order detail is chosen by the service item
                                                                        // number, cast to int. When none is found, nothing
                                                                        // is written and nothing is logged for this service.
                                                                        objOrdenDetalleFinder.Item = (int)Service_Item_ReferenceItem.ServiceItem.First.Item.Value;
                                                                        IList<OrdenDetalle> objOrdenDetalleList = objOrdenDetalleBLL.SelectByItem(objOrdenDetalleFinder);
                                                                        if (objOrdenDetalleList.Count > 0)
                                                                        {
                                                                            FacturaDetalleOrdenDetalleFinder kFinder = new FacturaDetalleOrdenDetalleFinder();
                                                                            kFinder.IdPartesXOrdenCompra = objOrdenDetalleList[0].IdPartesXOrdenCompra;
                                                                            // The first logistic invoice detail linked to the
                                                                            // order detail supplies IdInvoiceDetailService, and
                                                                            // later the relation's IdDetalleServicio.
                                                                            IList<FacturaDetalleOrdenDetalle> lstFacturaDetalleOrdenDetalle = objFacturaDetalleOrdenDetalleDAL.SelectLogisticInvoiceDetailOrderDetail(kFinder);
                                                                            CargoExtra objCE = new CargoExtra();

                                                                            objCE.IdDocumentoTransporte = IDWebServiceDT;
                                                                            // The charge takes its currency and payment type
                                                                            // from the service order, with IdPackingList -1 and
                                                                            // EstimatedTotal 0.
                                                                            objCE.IdMoneda = objOrdenCompra.IdMoneda;
                                                                            objCE.IdServicio = objETTableSCorpServiceBLLList[0].IdServicio;
                                                                            objCE.TipoPago = objOrdenCompra.FormaPago;
                                                                            objCE.IdPackingList = -1;
                                                                            objCE.IdInvoiceDetailService = lstFacturaDetalleOrdenDetalle[0].IdDetalleFactura;
                                                                            objCE.IdOrderDetail = objOrdenDetalleList[0].IdOrden;
                                                                            objCE.IdAnexo = objETTableSCorpServiceBLLList[0].IdAnexo;
                                                                            objCE.EstimatedTotal = 0;
                                                                            objCE.Quantity = objOrdenDetalleList[0].CantidadUMC;
                                                                            objCE.OriginalQuantity = objOrdenDetalleList[0].CantidadUMC;
                                                                            // The amount is quantity times unit price and fills
                                                                            // the original amount, the amount and the total
                                                                            // alike. Example: CantidadUMC 4 and PrecioUnitario
                                                                            // 12.5 give 50 in all three.
                                                                            decimal mon = objOrdenDetalleList[0].CantidadUMC * objOrdenDetalleList[0].PrecioUnitario;
                                                                            objCE.MontoOriginal = mon;
                                                                            objCE.Monto = mon;
                                                                            objCE.Total = mon;

                                                                            #region bring the IdTypeCost

                                                                            ServiceQuoteDetail objServiceQuoteDetail = new ServiceQuoteDetail();
                                                                            objServiceQuoteDetail.IdOrderDetail = objOrdenDetalleList[0].IdPartesXOrdenCompra;
                                                                            // The cost type comes from the quote detail related
                                                                            // to the order detail, when that relation exists and
                                                                            // the quote has details. The value -1 marks it as
                                                                            // not yet found.
                                                                            ServiceQuoteDetail objServiceQuoteDetail1 = objServiceQuoteDetailBLL.selectRelQuoteOrderDetailByOrderDetaill(objServiceQuoteDetail);

                                                                            // Se agrego esta lógica para obtener el Tipso de Costo al insertar documentos de forma manual
                                                                            objCE.IdTypeCost = -1;

                                                                            if (objServiceQuoteDetail1 != null)
                                                                            {
                                                                                objServiceQuoteDetail.IdQuoteDetail = objServiceQuoteDetail1.IdQuoteDetail;
                                                                                IList<ServiceQuoteDetail> objListServiceQuoteDetail = objServiceQuoteDetailBLL.QuoteDetailsSelect(objServiceQuoteDetail);

                                                                                if (objListServiceQuoteDetail.Count > 0)
                                                                                {
                                                                                    objCE.IdTypeCost = objListServiceQuoteDetail[0].TypeCost;
                                                                                }
                                                                            }

                                                                            // As a fallback, the catalog entry named 'PER' in
                                                                            // domain 73 supplies the cost type. If that entry is
                                                                            // missing too, IdTypeCost stays -1.
                                                                            if (objCE.IdTypeCost == -1)
                                                                            {
                                                                                Catalogo catalogoFinderCostType = new Catalogo();
                                                                                catalogoFinderCostType.IdDominio = 73;
                                                                                catalogoFinderCostType.Name = "PER";

                                                                                Catalogo resultCatalogoCostType = objCatalogoBLLWebService.SelectCatalogoByNameAndDominio(catalogoFinderCostType);

                                                                                if (resultCatalogoCostType != null)
                                                                                {
                                                                                    objCE.IdTypeCost = resultCatalogoCostType.IdCatalogo;
                                                                                }
                                                                            }
                                                                            #endregion

                                                                            int intIDServiceXDocumentoTransportePackingListDB = -1;
                                                                            // Buscar en la base de datos si existe el cargo extra o si no no guardarlo
                                                                            CargoExtra ObjCEQueryDB = objCELogWebservice.selectCargoExtraByDocumentServicePackingOrdenDetail(objCE);

                                                                            if (ObjCEQueryDB != null)
                                                                            {
                                                                                intIDServiceXDocumentoTransportePackingListDB = ObjCEQueryDB.IdCargoExtraDocumento;
                                                                                objCE.IdCargoExtraDocumento = intIDServiceXDocumentoTransportePackingListDB;
                                                                                objCELogWebservice.Update(objCE);
                                                                            }
                                                                            else
                                                                            {
                                                                                intIDServiceXDocumentoTransportePackingListDB = objCELogWebservice.Insert(objCE);
                                                                                ListRB.Add(new ListRollBack() { Type = TypeDoc.CE, Id = intIDServiceXDocumentoTransportePackingListDB });

                                                                            }
                                                                            /////////////////////--------------RFEGISTROS EN RFS----
                                                                            RelFacturaDetalleServicioDocumento objRFS = new RelFacturaDetalleServicioDocumento();

                                                                            // The relation links the charge, the document and
                                                                            // the logistic invoice detail, with Module 'PI',
                                                                            // document type 3, an empty reference and Activo
                                                                            // true.
                                                                            objRFS.Module = "PI";
                                                                            objRFS.Referencia = "";
                                                                            objRFS.Activo = true;
                                                                            objRFS.IdCargoExtra = intIDServiceXDocumentoTransportePackingListDB;

                                                                            CatDocument cadoc = new CatDocument();
                                                                            cadoc.URL = "";
                                                                            CatDocumentBLL ctbl = new CatDocumentBLL(objLoginInfo);
                                                                            objRFS.IdTipoDocumento = 3;
                                                                            objRFS.IdDocumentoTransporte = IDWebServiceDT;
                                                                            objRFS.IdDetalleServicio = lstFacturaDetalleOrdenDetalle[0].IdDetalleFactura;
                                                                            objRFS.Login = objLoginInfo.Login;

                                                                            // An existing relation is updated; otherwise it is
                                                                            // inserted and its new id recorded in ListRB.
                                                                            if (objRelFacturaDetalleServicioDocumentoBLL.SelectRelationInvoiceDetailServiceDocument(objRFS) != null)
                                                                            {
                                                                                // si existe actualizamos
                                                                                objRelFacturaDetalleServicioDocumentoBLL.Update(objRFS);
                                                                            }
                                                                            else
                                                                            {
                                                                                int intIDRFS = objRelFacturaDetalleServicioDocumentoBLL.InsertRelFacturaDetalleServicioDocumento(objRFS);
                                                                                ListRB.Add(new ListRollBack() { Type = TypeDoc.RFS, Id = intIDRFS });

                                                                            }

                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        objTDSuccesLog.LogText.Append().Value = LogMessages.OrderServiceNumberNotFound;
                                                                        objWSTransferParam.ErrorFlag = true;
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    objTDSuccesLog.LogText.Append().Value = LogMessages.InvalidNumberService;
                                                                    objWSTransferParam.ErrorFlag = true;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The id is copied onto the document object before
                                                    // InsertUpdateBLMaster. That call runs whenever the
                                                    // document was saved, even if packing items or
                                                    // services failed.
                                                    objDocumentoTransporte.IdDocumentoTransporte = IDWebServiceDT;
                                                    InsertUpdateBLMaster(objLoginInfo, objDocumentoTransporte);
                                                    #endregion 

                                                    #region Documentos

                                                    // Every File node is handed to a new AttachedFileBLL
                                                    // together with idLogWebService and
                                                    // objWSTransferParam. Its outcome is not checked
                                                    // here.
                                                    foreach (Transport_Document.AttachedDocument FileNode in ItemTransportDocument.File)
                                                    {
                                                        AttachedFileBLL objAttachedFileBLLWebService = new AttachedFileBLL(this.li);

                                                        objAttachedFileBLLWebService.loadAttachedDocument(FileNode.Node, li, idLogWebService, objWSTransferParam);
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // A transport supplier that is not found ends the item with the
                            // Supplier-prefixed InvalidCompany message.
                            objTDSuccesLog.LogText.Append().Value = Resources.SupplyTrack.Supplier + ":" + LogMessages.InvalidCompany;
                            objWSTransferParam.ErrorFlag = true;
                        }

                    }
                    else
                    {
                        // An unknown company ends the item with InvalidCompany. ErrorFlag is not
                        // raised here, so no rollback follows from this branch alone.
                        objTDSuccesLog.LogText.Append().Value = LogMessages.InvalidCompany;
                        objWSTransferParam.ErrorFlag = true;
                    }
                }
                // The HTTP context is captured so the rollback can read the 'culture' session
                // value when deleting a transport document.
                HttpContext obj = HttpContext.Current;
                #region Rollback

                // Rollback runs only when the shared log holds at least one message and ErrorFlag
                // is set at this point. A log with messages but a cleared ErrorFlag keeps
                // everything saved and also sends no confirmation.
                if (objTDSuccesLog.LogText.Count != 0)
                {
                    if (ErrorFlag) // si existe un problema hago rollback
                    {
                        // Entries are undone newest first. Example: ListRB [TD 10, PL 20, PLD 30]
                        // deletes PLD 30 through objPackingListDetailBLL, then PL 20, then TD 10.
                        // Entries tagged PO, POD, RD, ID, BLM or RBLM are left as they are.
                        for (int i = ListRB.Count - 1; i >= 0; i--)
                        {
                            switch (ListRB[i].Type)
                            {
                                case TypeDoc.PO:
                                    break;
                                case TypeDoc.POD:
                                    break;
                                case TypeDoc.R:
                                    // Entries tagged R are removed physically by id through
                                    // objReleaseBLL.
                                    objReleaseBLL.PhysicalDelete(ListRB[i].Id);
                                    break;
                                case TypeDoc.RD:
                                    break;
                                case TypeDoc.I:
                                    objFacturaCompraBLL.DeleteInvoiceAndRelated(ListRB[i].Id);
                                    break;
                                case TypeDoc.ID:
                                    break;
                                case TypeDoc.TD:
                                    // Transport documents are deleted through
                                    // clsDocumentoTransporte.DeleteBLL with the configured
                                    // connection string and the culture held in the session.
                                    MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.DeleteBLL(ApplicationSettings.ConnectionString, ListRB[i].Id, obj.Session["culture"].ToString());
                                    break;
                                case TypeDoc.PL:
                                    PackingList objpackinglist = new PackingList();
                                    objpackinglist.IdPackingList = ListRB[i].Id;
                                    objPackingListBLL.PhysicalDelete(objpackinglist);
                                    break;
                                case TypeDoc.PLD:
                                    objPackingListDetailBLL.Delete(ListRB[i].Id);
                                    break;
                                case TypeDoc.CE:
                                    objCELogWebservice.PhysicalDelete(ListRB[i].Id);
                                    break;
                                case TypeDoc.BLM:
                                    break;
                                case TypeDoc.RBLM:
                                    break;
                                case TypeDoc.RFS:
                                    // The relation is deleted by placing the recorded id into
                                    // IdDetalleServicio of a new relation object.
                                    RelFacturaDetalleServicioDocumento objRRFS = new RelFacturaDetalleServicioDocumento();
                                    objRRFS.IdDetalleServicio = ListRB[i].Id;
                                    objRelFacturaDetalleServicioDocumentoBLL.PhysicalDelete(objRRFS);
                                    break;
                            }
                        }
                        ListRB = null;
                    }
                }
                else
                {
                    // An empty shared log means every item so far succeeded. SendConfirmationToCW
                    // is then called for this item, unless any document in this call was updated
                    // rather than inserted.
                    if (!blbupdate)
                        SendConfirmationToCW(ItemTransportDocument);
                }
                #endregion
                }
                catch (Exception ex)
                {
                    // An exception from the item is wrapped with its message, the loading-error
                    // text and the transport-document message. The #wayBillNumber# placeholder in
                    // that message is replaced by this item's waybill, e.g. WB-001. The wrapper is
                    // stored through ErrorLogBLL and rethrown, ending the whole call.
                    SupplyTrackUnhandledException exAux = new SupplyTrackUnhandledException(ex.Message + "\n" + LogMessages.WSInternalErrorLoading + LogMessages.WS_UnhandledExceptionTransportDocument.Replace("#wayBillNumber#", ItemTransportDocument.WayBillNumber.Value), ex);
                    ErrorLogBLL.InsertErrorLog(exAux, objLoginInfo);
                    throw exAux;

                }

            }

            // After all items, a Log element that received no messages is removed, so a fully
            // clean import returns the XML without it.
            if (objTDSuccesLog.LogText.Count == 0)
            {
                TransportDocuments.Log2.Remove();
            }

            // The returned document is rebuilt from the typed binding, so it carries every Log
            // message written during processing.
            xmlDocFixed.LoadXml(objTransportDoc.Node.InnerXml);
            objResultObjects.XMLDoc = xmlDocFixed;

            return objResultObjects;
        }
        
    }
}
