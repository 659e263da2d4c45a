using System;
using System.Collections.Generic;
using System.Xml;
using Brimelor.Logic;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.Tools;
#if false // SupplyTrack.Objects.Tracking is a class, not a namespace; this file uses nothing from it
using SupplyTrack.Objects.Tracking;
#endif
using Brimelor.Shared.Enums;
using XmlV2Class.Purchase_Order;
using XmlV2Class.Order_Ack;
using XmlV2Class.Dispatch_Advice;
using SupplyTrack.Objects.WSV2.Dispatch_Advice;
using SupplyTrack.Objects.WSV2.Purchase_Order;
using SupplyTrack.Objects.WSV2.Order_Acknowledgement;
using SupplyTrack.Objects.WSV2.Collaboration_Queue;
using SupplyTrack.Tools.Messaging;

using TrackingWebReference;
using System.Security.Cryptography;
using SupplyTrack.Enums.Workflow;
namespace SupplyTrack.BLL {
    /// <summary>
    /// BLL class for Orden
    /// </summary>
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder> {

        /// <summary>
        /// Generate invoice Method used by Tracking screen to generate invoice
        /// with a purchase order while record is a new invoice or update the
        /// invoice, but hi doesn't exist
        /// </summary>
        /// <param name="objOrdenCompra">Object ordenCompra OrdenCompra </param>
        /// <returns>return the invoice</returns>
        public Factura GenerateInvoice(OrdenCompra objOrdenCompra) {
         
            int idFactura = -1, idDetalle = -1, item = 0;
            decimal currencyFactor = 1;
            FacturaCompra objFacturaCompra = new FacturaCompra();
            FacturaCompraDAL objFacturaCompraDAL = new FacturaCompraDAL();
            Ubicacion objUbicacion = new Ubicacion();
            UbicacionDAL objUbicacionDAL = new UbicacionDAL();
            IList<OrdenDetalle> LstDet = new List<OrdenDetalle>();
            OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder();
            OrdenDetalleDAL objOrdenDetalleDAL = new OrdenDetalleDAL();
            FacturaDetalleCompra objFacturaDetalleCompra = new FacturaDetalleCompra();
            FacturaDetalleCompraDAL objFacturaDetalleCompraDAL = new FacturaDetalleCompraDAL();
            ReleaseFinder objReleaseFinder = new ReleaseFinder();
            ReleaseDAL objReleaseDAL = new ReleaseDAL();
            IList<Release> LstRelease = new List<Release>();
            ReleaseDetailFinder objReleaseDetailFinder = new ReleaseDetailFinder();
            IList<ReleaseDetail> LstReleaseDetail = new List<ReleaseDetail>();
            ReleaseDetailBLL boReleaseDetailBLL = new ReleaseDetailBLL(this.li);
            FacturaDetalleOrdenDetalle objFacturaDetalleOrdenDetalle = new FacturaDetalleOrdenDetalle();
            FacturaDetalleOrdenDetalleDAL objFacturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            FacturaDAL objFacturaDAL = new FacturaDAL();
            Factura objFactura = new Factura();
            FacturaFinder objFacturaFinder = new FacturaFinder();
            FacturaCompra objFactComp = new FacturaCompra();
            FacturaDetalleFinder objFacturaDetalleFinder = new FacturaDetalleFinder();
            IList<FacturaDetalleCompra> LstFacturaDetalleCompra = new List<FacturaDetalleCompra>();
            decimal total = 0;

            objFacturaCompra.Login = objOrdenCompra.Login;
            objFacturaCompra.IdProveedor = objOrdenCompra.IdProveedor;
            objFacturaCompra.IdCompania = objOrdenCompra.IdCompania;
            objFacturaCompra.NumeroFactura = objOrdenCompra.NumeroOrden;
            objFacturaCompra.FechaFactura = objOrdenCompra.FechaCreacion;

            //New fields wit the last changes in Databse. 
            objFacturaCompra.IdMoneda = objOrdenCompra.IdMoneda;
            objFacturaCompra.IdFormaPago = objOrdenCompra.IdFormaPago;
            currencyFactor = objFacturaCompra.FactorMoneda = 1;
            objFacturaCompra.IdIncoterm = objOrdenCompra.IdIncoterm;
            objFacturaCompra.IdUbicacion = objOrdenCompra.IdUbicacion;
            objFacturaCompra.Observaciones = objOrdenCompra.Observaciones;
            objFacturaCompra.Tipo = 'C';
            objFacturaCompra.ModoCreacion = objOrdenCompra.ModoCreacion[0];
            objFacturaCompra.IdUbicacionProveedor = objOrdenCompra.IdUbicacionProveedor;
            objFacturaCompra.IdUbicacionCompania = objOrdenCompra.IdUbicacionCompania;

            objFacturaCompra.AutorizadoPor = objOrdenCompra.Authorized;
            objFacturaCompra.FechaAutorizacion = DateTime.Now;
            // We must to get the Entity for these 2 locations
            objUbicacion = objUbicacionDAL.Select(objOrdenCompra.IdUbicacion);
            if (objUbicacion != null) objFacturaCompra.IdEntidadDestino = objUbicacion.IdEntidad;
            objUbicacion = objUbicacionDAL.Select(objOrdenCompra.IdUbicacionCompania);
            if (objUbicacion != null) objFacturaCompra.IdCliente = objUbicacion.IdEntidad;
            objFacturaCompra.IdUbicacionCliente = objOrdenCompra.IdUbicacionCompania;

            objFacturaCompra.Status = '1';
            objFacturaCompra.Elaboro = objOrdenCompra.Login;
            objFacturaCompra.IndicadorEstado = "O";
            objFacturaCompra.ExtraCharges = false;
            objFacturaCompra.Activo = true;

            objFacturaFinder.IdCompania = objFacturaCompra.IdCompania;
            objFacturaFinder.IdProveedor = objFacturaCompra.IdProveedor;
            objFacturaFinder.NumeroFactura = objFacturaCompra.NumeroFactura;
            objFactComp = objFacturaCompraDAL.SelectInvoiceXSupplierXNumber(objFacturaFinder);

            if (objFactComp != null) {
                idFactura = objFactComp.IdFactura;
                objFacturaCompra.IdFactura = objFactComp.IdFactura;
                objFacturaCompraDAL.Update(objFacturaCompra);
            }
            else {
                idFactura = objFacturaCompraDAL.Insert(objFacturaCompra);
            }

            objOrdenDetalleFinder.IdOrden = objOrdenCompra.IdOrden;
                        
            LstDet = objOrdenDetalleDAL.Select(objOrdenDetalleFinder);
            if (LstDet.Count > 0) {

                foreach (OrdenDetalle objOrdenDetalle in LstDet) {

                    objFacturaDetalleCompra = new FacturaDetalleCompra();
                    objFacturaDetalleCompra.IdFactura = idFactura;
                    objFacturaDetalleCompra.IdParte = objOrdenDetalle.IdParte;
                    objFacturaDetalleCompra.PrecioUnitario = objOrdenDetalle.PrecioUnitario;
                    objFacturaDetalleCompra.Descripcion = objOrdenDetalle.Descripcion;
                    objFacturaDetalleCompra.IdUMC = objOrdenDetalle.IdUMC;
                    objFacturaDetalleCompra.IdUMP = objOrdenDetalle.IdUMP;
                    
                    objReleaseFinder.LastRelease = true;

                    objReleaseFinder.IdOrderDetail = objOrdenDetalle.IdPartesXOrdenCompra;
                    LstRelease = objReleaseDAL.Select(objReleaseFinder);
                    if (LstRelease.Count > 0) {

                        objReleaseDetailFinder.IdRelease = LstRelease[0].IdRelease;
                        LstReleaseDetail = boReleaseDetailBLL.Select(objReleaseDetailFinder);

                        foreach (ReleaseDetail objReleaseDetail in LstReleaseDetail) {
                            item += 10;
                            objFacturaDetalleCompra.Item = item;

                            if (objReleaseDetail.FinalConfirmedQuantity > 0) {
                                objFacturaDetalleCompra.CantidadUMP = objReleaseDetail.FinalConfirmedQuantity;
                                objFacturaDetalleCompra.CantidadUMC = objReleaseDetail.FinalConfirmedQuantity;
                            }
                            else
                                if (objReleaseDetail.ConfirmedQuantity > 0) {
                                    objFacturaDetalleCompra.CantidadUMP = objReleaseDetail.ConfirmedQuantity;
                                    objFacturaDetalleCompra.CantidadUMC = objReleaseDetail.ConfirmedQuantity;
                                }
                                else {
                                    objFacturaDetalleCompra.CantidadUMP = objReleaseDetail.Quantity;
                                    objFacturaDetalleCompra.CantidadUMC = objReleaseDetail.Quantity;
                                }

                            objFacturaDetalleCompra.Importe = objFacturaDetalleCompra.CantidadUMP * objFacturaDetalleCompra.PrecioUnitario;
                            objFacturaDetalleCompra.Total = objFacturaDetalleCompra.Importe;

                            objFacturaDetalleFinder.IdFactura = idFactura;
                            objFacturaDetalleFinder.IdPart = objFacturaDetalleCompra.IdParte;
                            objFacturaDetalleFinder.Item = objOrdenDetalle.Item;
                            LstFacturaDetalleCompra = objFacturaDetalleCompraDAL.Select(objFacturaDetalleFinder);

                            if (LstFacturaDetalleCompra.Count > 0) {
                                idDetalle = LstFacturaDetalleCompra[0].IdDetalleFactura;
                                objFacturaDetalleCompra.IdDetalleFactura = LstFacturaDetalleCompra[0].IdDetalleFactura;
                                objFacturaDetalleCompraDAL.Update(objFacturaDetalleCompra);
                            }
                            else {
                                objFacturaDetalleCompra.Item = objOrdenDetalle.Item;
                                idDetalle = objFacturaDetalleCompraDAL.Insert(objFacturaDetalleCompra);
                                objFacturaDetalleOrdenDetalle.IdDetalleFactura = idDetalle;
                                objFacturaDetalleOrdenDetalle.IdPartesXOrdenCompra = objOrdenDetalle.IdPartesXOrdenCompra;
                                objFacturaDetalleOrdenDetalle.IdReleaseDetail = objReleaseDetail.IdReleaseDetail;
                                objFacturaDetalleOrdenDetalle.Cantidad = objFacturaDetalleCompra.CantidadUMP;
                                objFacturaDetalleOrdenDetalle.CantidadEmbarcadaUMP = objFacturaDetalleCompra.CantidadUMP;

                                objFacturaDetalleOrdenDetalle.FechaAplicacion = DateTime.Now;
                                objFacturaDetalleOrdenDetalleDAL.Insert(objFacturaDetalleOrdenDetalle);
                            }
                        }
                    }
                }//fin for each

                total = objFacturaDAL.SelectTotalValueFromDetails(idFactura);

                //Cambio para informacion de Moneda
                objFactura.ValorMateriales = total;
                //Fin Cambio para Informacion de Moneda

                objFactura.Total = total;
                objFactura.Subtotal = total;
                objFactura.IdFactura = idFactura;
                objFactura.ValorDolar = total * currencyFactor;
                objFactura.IndicadorEstado = "F";
                objFacturaDAL.UpdateInvoiceAmounts(objFactura);
            }//fin if (LstDet.Count > 0)

            objFactura = new Factura();
            objFactura = objFacturaDAL.Select(idFactura);
            return objFactura;
        }// fin actualiza factura

        /// <summary>
        /// Method to Process the authorization that are realize in a XML WS request
        /// </summary>
        /// <param name="status">the release status object in Queue</param>        
        /// <param name="objRelease">Release to Authorize</param>
        /// <param name="byWS">flag to validate if the authorization was realize by WS</param>
        /// <param name="date">Date to Authorize</param>
        public void DoAuthorizesByStatus(ReleaseStatus status, Release objRelease, bool byWS, DateTime? date) {
            ReleaseBLL objReleaseBLL = new ReleaseBLL(this.li);
            switch (status) {
                case ReleaseStatus.NEW:
                    objReleaseBLL.AuthorizesByStatusNew(status, objRelease, byWS, date);
                    break;
                case ReleaseStatus.CLOSED:
                    objReleaseBLL.AuthorizesByStatusClosed(status, objRelease, byWS, date);
                    break;                
                case ReleaseStatus.CONFIRMED:
                    objReleaseBLL.AuthorizesByStatusConfirmed(status, objRelease, byWS, date);
                    break;
                case ReleaseStatus.AUTHORIZED:
                    objReleaseBLL.AuthorizesByStatusAuthorized(status, objRelease, byWS, date);
                    break;
                case ReleaseStatus.FINAL_CONFIRMED:
                    objReleaseBLL.AuthorizesByStatusFinalConfirmed(status, objRelease, date);
                    break;
                case ReleaseStatus.CANCELED:
                    break;
            }
        }
    
        /// <summary>
        /// Method to Load the orders that are associate to an transport document
        /// </summary>
        /// <param name="idTransportDocument">Id Transport Document to search</param>
        /// <returns>the orders associate to a transport document</returns>
        public IList<OrdenCompra> GetPurchaseOrdersByTransportDocument(int idTransportDocument) {

            try {
                OrdenCompraDAL objOrdenCompraDAL = new OrdenCompraDAL();               
                IList<OrdenCompra> LstOrdenCompra = objOrdenCompraDAL.SelectPurchaseOrderByTransportDocument(idTransportDocument);                
                return LstOrdenCompra;
            }
            catch (Exception e) {
                throw e;
            }
        }

        public IList<OrdenCompra> GetPurchaseOrdersByPurchaseInvoice(int IdInvoice)
        {
            try
            {
                OrdenCompraDAL objOrdenCompraDAL = new OrdenCompraDAL();
                IList<OrdenCompra> LstOrdenCompra = objOrdenCompraDAL.SelectPurchaseOrderByInvoice(IdInvoice);
                return LstOrdenCompra;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IList<OrdenCompra> GetPurchaseOrdersByPurchaseRelease(int IdRelease)
        {
            try
            {
                OrdenCompraDAL objOrdenCompraDAL = new OrdenCompraDAL();
                IList<OrdenCompra> LstOrdenCompra = objOrdenCompraDAL.SelectPurchaseOrderByRelease(IdRelease);
                return LstOrdenCompra;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Method to Load the purchase orders by company and supplier
        /// </summary>
        /// <param name="finder">OrderFinder finder for purchase orders</param>
        /// <returns>the purchase orders by company and supplier</returns>
        public IList<OrdenCompra> GetPurchaseOrdersByCompanyAndSupplier(OrdenFinder finder) {
            try {
                OrdenCompraDAL objOrdenCompraDAL = new OrdenCompraDAL();
                IList<OrdenCompra> LstOrdenCompra = objOrdenCompraDAL.SelectOrderByCompanyAndSupplier(finder);
                return LstOrdenCompra;
            }
            catch (Exception e) {
                throw new SupplyTrackValidationException("Error: An error occured while accessing to Data Base", e.InnerException);
            }
        }        

        /// <summary>
        /// Method used by the WS to valiate if the purchase order has 
        /// transport documents to don't allow modification
        /// </summary>
        /// <param name="PurchaseOrder">Data contract containing information about the purchase order</param>
        /// <returns>true if exists transport documents</returns>
        public bool ValidateExistsTransportDocument(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            try {

                DocumentoTransporteBLL objDocumentoTransporteBLL = new DocumentoTransporteBLL(this.li);
                IList<DocumentoTransporte> returnedShipments = objDocumentoTransporteBLL.SelectTransportDocumentByPurchaseOrderNumber(PurchaseOrder.OrderNumber.Value);
                if (returnedShipments != null && returnedShipments.Count > 0) {
                    return true;
                }
            }
            catch (Exception e) {
                throw new SupplyTrackValidationException("Error: An error occured while accessing to Data Base", e.InnerException);
            }
            return false;
        }
       
        public void AddWebServiceLog(System.Xml.XmlNode Node, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, string Error, string documentNumber) {
            xmlLog.LogText.Append().Value = Error;
            if (IdLogWebService > 0)
                WebServiceClass.RegisterLog(this.li, IdLogWebService, Node, Error, documentNumber);
        }

        public void GetLog(XmlNode Node, ResultObjects objXML, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, string documentNumber) {
            //Log
            System.Xml.XmlNodeList xEntity = objXML.XMLDoc.GetElementsByTagName("Entities");
            if (xEntity.Count > 0) {
                XmlNodeList nodeEntity = ((XmlElement)xEntity[0]).GetElementsByTagName("Company");
                XmlNodeList nodeLog = ((XmlElement)nodeEntity[0]).GetElementsByTagName("Log");
                if (nodeLog != null && nodeLog.Count > 0) {
                    XmlNodeList nodeLogText = ((XmlElement)nodeLog[0]).GetElementsByTagName("LogText");
                    if (nodeLogText != null && nodeLogText.Count > 0) {
                        string Error = nodeLogText[0].InnerText;
                        this.AddWebServiceLog(Node, xmlLog, IdLogWebService, Error, documentNumber);
                    }
                }
            }
            else {
                XmlNodeList nodeEntity = objXML.XMLDoc.GetElementsByTagName("Company");
                XmlNodeList nodeLog = ((XmlElement)nodeEntity[0]).GetElementsByTagName("Log");
                if (nodeLog != null && nodeLog.Count > 0) {
                    XmlNodeList nodeLogText = ((XmlElement)nodeLog[0]).GetElementsByTagName("LogText");
                    if (nodeLogText != null && nodeLogText.Count > 0) {
                        string Error = nodeLogText[0].InnerText;
                        this.AddWebServiceLog(Node, xmlLog, IdLogWebService, Error, documentNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Processes the destination location. 
        /// The destination location is a part of .company(RA)J.destinationLocation(RA) element. company(RA) can be the "connecting party"
        /// for one transaction(the approved club for the transaction), but destinationLocation(RA) can be another company
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesDestinationLocation(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            int LocationId = -1;

            if (PurchaseOrder.DestinationLocation.First.Location2.Exists) {
                ResultObjects objResult = new ResultObjects();
                ServiceQuoteBLL objServiceQuoteBLL = new ServiceQuoteBLL(li);
                //We send the trading party(company) element, and the Location(DestinationLocation.Company)
                objResult = objServiceQuoteBLL.LoadNodeXMLUicacion(((Altova.Xml.TypeBase)PurchaseOrder.DestinationLocation.First.Location2.First).Node, ((Altova.Xml.TypeBase)PurchaseOrder.DestinationLocation.First.Company.First).Node, PurchaseOrder.Company.First.CompanyNumber.Value, this.li, IdLogWebService);
                if (objResult != null && objResult.IdObject != -1) {
                    LocationId = objResult.IdObject;
                }
                else {
                    GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                }
            }
            return LocationId;
        }

        /// <summary>
        /// Processes the customer location. 
        /// The customer location is a part of .company(CO)J.customerLocation(CX2) element. company(CO) can be the "connecting party"
        /// for one transaction(the approved club for the transaction), but customerLocation(CX2) can be another company
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesCustumerLocation(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            int LocationId = -1;

            if (PurchaseOrder.CustomerLocation.First.Location2.Exists) {
                ResultObjects objResult = new ResultObjects();
                ServiceQuoteBLL objServiceQuoteBLL = new ServiceQuoteBLL(li);
                //We send the trading party(company) element, and the Location(CustomerLocation.Company)
                objResult = objServiceQuoteBLL.LoadNodeXMLUicacion(((Altova.Xml.TypeBase)PurchaseOrder.CustomerLocation.First.Location2.First).Node, ((Altova.Xml.TypeBase)PurchaseOrder.CustomerLocation.First.Company.First).Node, PurchaseOrder.Company.First.CompanyNumber.Value, this.li, IdLogWebService);
                if (objResult != null && objResult.IdObject != -1) {
                    LocationId = objResult.IdObject;
                }
                else {
                    GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                }
            }
            return LocationId;
        }

        /// <summary>
        /// Processes the supplier location. 
        /// The customer location is a part of .company(CO)J.supplierLocation(CX2) element. Location that is associated with supplier
        /// The customer location is a part of .company(CO)J.supplierLocation(CX2) element. company(CO) can be the "connecting party"
        /// for one transaction(the approved club for the transaction), but customerLocation(CX2) can be another company
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesSupplierLocation(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            int LocationId = -1;

            if (PurchaseOrder.SupplierLocation.First.Company.First.Location2.Exists) {
                ResultObjects objResult = new ResultObjects();
                ServiceQuoteBLL objServiceQuoteBLL = new ServiceQuoteBLL(li);
                //We send the trading party(supplier) element, and the supplier Location(SupplierLocation.Company.Location)
                objResult = objServiceQuoteBLL.LoadNodeXMLUicacion(((Altova.Xml.TypeBase)PurchaseOrder.SupplierLocation.First.Company.First.Location2.First).Node,((Altova.Xml.TypeBase)PurchaseOrder.SupplierLocation.First.Company.First).Node, PurchaseOrder.Company.First.CompanyNumber.Value, this.li, IdLogWebService);
                if (objResult != null && objResult.IdObject != -1) {
                    LocationId = objResult.IdObject;
                }
                else {
                    GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                }
            }
            return LocationId;
        }

        /// <summary>
        /// Processes the company. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesCompanyLocation(int IdEntity, XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            int LocationId = -1;

            if (PurchaseOrder.Company.First.Location2.Exists && IdEntity > 0) {
                ResultObjects objResult = new ResultObjects();
                ServiceQuoteBLL objServiceQuoteBLL = new ServiceQuoteBLL(li);
                //We send the trading party(company) element, and the company Location(Company.Location)
                objResult = objServiceQuoteBLL.LoadNodeXMLUicacion(((Altova.Xml.TypeBase)PurchaseOrder.Company.First.Location2.First).Node, ((Altova.Xml.TypeBase)PurchaseOrder.Company.First).Node, PurchaseOrder.Company.First.CompanyNumber.Value, this.li, IdLogWebService);
                if (objResult != null && objResult.IdObject != -1) {
                    LocationId = objResult.IdObject;
                }
                else {
                    GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                }
            }
            return LocationId;
        }

        /// <summary>
        /// Processes the destination. 
        /// The destination  is a part of .company(RA)J.destination(RA) element. company(RA) can be the "connecting party"
        /// for one transaction(the approved club for the transaction), but destination(RA) can be another company*;
        /// In this case is the destination for order delivery
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesDestination(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam) {
            int IdDestination = -1;
            bool bContinue = true;
            try {

                EntidadBLL objEntidadBLL = new EntidadBLL(this.li);                

                string delivery = PurchaseOrder.DestinationLocation.First.Company.First.CompanyNumber.Value;
                char DestinationType = objEntidadBLL.Definedtype(PurchaseOrder.DestinationLocation.First.Company.First.Type2.First.Value);
               

                if (DestinationType == 'C') {
                    if (delivery != PurchaseOrder.Company.First.CompanyNumber.Value) {
                        int R = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'A');
                        int S = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'P');
                        int T = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'L');
                        int X = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'M');
                        int Y = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'T');
                        int Z = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, '2');
                        int C = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'C');
                        int V = WebServiceValidation.ValidChildEntity(objPurchaseOrder.IdCompania, delivery, 'S');
                        
                        if (R == -1 && S == -1 && T == -1 && X == -1 && Y == -1 && Z == -1 && C== -1 && V == -1) {
                            string Error = Resources.LogMessages.Error_DestinationCompanyIsNotChildCompany.Replace("#DESTINATIONCOMPANY#", delivery);
                            Error = Error.Replace("#COMPANY#", PurchaseOrder.Company.First.CompanyNumber.Value);
                            this.AddWebServiceLog(PurchaseOrder.Company.First.Node, xmlLog, IdLogWebService, Error, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));

                            bContinue = false;
                        }
                    }
                }

                if (bContinue) {
                    //We need to get any information for the destination here           
                    ResultObjects objResult = objEntidadBLL.LoadXMLNodo(PurchaseOrder.DestinationLocation.First.Company.First.Node, this.li, IdLogWebService, PurchaseOrder.Company.First.CompanyNumber.Value, objTransferParam);
                    if (objResult != null && objResult.IdObject != -1) {
                        IdDestination = objResult.IdObject;
                    }
                    else {
                        GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                    }
                }

            }
            catch (Exception ex) {

            }
            return IdDestination;
        }

        public bool ValidateCustomer(char EntityType) {
            bool validateExists = false;
            switch (EntityType) {
                case 'L': { validateExists = true; break; }
            }
            return validateExists;
        }

        /// <summary>
        /// Processes the customer. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesCustomer(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam) {
            int IdCustomer = -1;
            try {
                EntidadBLL objEntidadBLL = new EntidadBLL(this.li);                

                string customer = PurchaseOrder.CustomerLocation.First.Company.First.CompanyNumber.Value;
                char EntityType = objEntidadBLL.Definedtype(PurchaseOrder.CustomerLocation.First.Company.First.Type2.First.Value); 
                
                ResultObjects objResult = objEntidadBLL.LoadXMLNodo(PurchaseOrder.CustomerLocation.First.Company.First.Node, this.li, IdLogWebService, PurchaseOrder.Company.First.CompanyNumber.Value, objTransferParam);
                if (objResult != null && objResult.IdObject != -1) {
                    IdCustomer = objResult.IdObject;
                }
                else {
                    GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                }
            }
            catch (Exception ex) {

            }
            return IdCustomer;
        }

        /// <summary>
        /// Processes the supplier. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesSupplier(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam) {
            int IdSupplier = -1;
            bool bContinue = true;
            try {
                EntidadBLL objEntidadBLL = new EntidadBLL(this.li);
                char SupplierType = objEntidadBLL.Definedtype(PurchaseOrder.SupplierLocation.First.Company.First.Type2.First.Value);
                if (SupplierType != 'P' && SupplierType != '2') {
                    string Error = Resources.LogMessages.Error_SupplierType.Replace("#SUPPLIERNUMBER#", PurchaseOrder.SupplierLocation.First.Company.First.CompanyNumber.Value);
                    Error = Error.Replace("#SUPPLIERTYPE#", SupplierType.ToString());
                    this.AddWebServiceLog(PurchaseOrder.Company.First.Node, xmlLog, IdLogWebService, Error, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                    bContinue = false;                   
                }

                if (bContinue) {
                    //We need to get any information for the supplier here
                    ResultObjects objResult = new ResultObjects();                
                    objResult = objEntidadBLL
                        .LoadXMLNodo(PurchaseOrder.SupplierLocation.First.Company.First.Node, this.li, IdLogWebService, PurchaseOrder.Company.First.CompanyNumber.Value, objTransferParam);
                    if (objResult != null && objResult.IdObject != -1) {
                        IdSupplier = objResult.IdObject;
                    }
                    else {
                        GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                    }
                }
            }
            catch (Exception ex) {

            }
            return IdSupplier;
        }

        /// <summary>
        /// Processes the company. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesCompany(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam) {
            int IdCompany = -1;
            EntidadBLL objEntidadBLL = new EntidadBLL(this.li);

            //The .company element must be of company type
            string delivery = PurchaseOrder.Company.First.CompanyNumber.Value;
            char CompanyType = objEntidadBLL.Definedtype(PurchaseOrder.Company.First.Type2.First.Value);
            if (CompanyType != 'C') {
                string Error = Resources.LogMessages.Error_CompanyType.Replace("#COMPANYNUMBER#", delivery);
                Error = Error.Replace("#COMPANYTYPE#", CompanyType.ToString());
                this.AddWebServiceLog(PurchaseOrder.Company.First.Node, xmlLog, IdLogWebService, Error, WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
                return IdCompany;
            }

            ResultObjects objResult = objEntidadBLL.LoadXMLNodo(PurchaseOrder.Company.First.Node, this.li, IdLogWebService, string.Empty, objTransferParam);
            if (objResult != null && objResult.IdObject != -1) {
                IdCompany = objResult.IdObject;
            }
            else {
                GetLog(PurchaseOrder.Node, objResult, xmlLog, IdLogWebService, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(WebServiceType.PurchaseOrders, PurchaseOrder.Node));
            }
            return IdCompany;
        }

        /// <summary>
        /// Processes the user. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public string ProcessesUser(SupplyTrack.Objects.OrdenCompra objPurchaseOrder, XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {
            bool bChangeLogin = false;
            UserBLL objUserBLL = new UserBLL(this.li);
            string UserName = string.Empty;
            string NewLogin = string.Empty;

            if (objPurchaseOrder.IdCompania == -1) {
                bChangeLogin = true;
            }
            else {
                NewLogin = WebServiceValidation.ValidLogin(PurchaseOrder.Buyer.First.eMail.Value, PurchaseOrder.Company.First.CompanyNumber.Value);
                if (NewLogin.Length == 0) {
                    NewLogin = DefaultBuyerFromSettings();

                    if (string.IsNullOrEmpty(NewLogin)) {
                        bChangeLogin = true;
                    }
                }
            }

            if (bChangeLogin) {

                UserName = PurchaseOrder.Buyer.First.FirstName.Value + " " + PurchaseOrder.Buyer.First.LastName.Value;

                if (string.IsNullOrEmpty(UserName)) {
                    throw new Exception(Resources.LogMessages.WS_BuyerUserName);
                }

                if (string.IsNullOrEmpty(PurchaseOrder.Buyer.First.eMail.Value)) {
                    throw new Exception(Resources.LogMessages.WS_BuyerNotEmpty);
                }

                NewLogin = objUserBLL.createUser(PurchaseOrder.Buyer.First.eMail.Value, UserName, objPurchaseOrder.IdCompania, true, true, ""); ;
            }//if (bChangeLogin)
            return NewLogin;
        }

        /// <summary>
        /// Processes the DeliveryDate
        /// This date is a date suggested after purchase order creation
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public void ProcessesDeliveryDate(OrdenCompra objPurchaseOrder, XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {

            if (PurchaseOrder.DeliveryDate.Exists) {
                
                objPurchaseOrder.FechaEntrega = DateTime.Parse(PurchaseOrder.DeliveryDate.First.Value.ToString());
                objPurchaseOrder.Tipo = "C";
            }
            else {
                
                if (PurchaseOrder.InitialDate.Exists)
                    objPurchaseOrder.FechaEntrega = DateTime.Parse(PurchaseOrder.InitialDate.First.Value.ToString());
                else
                    objPurchaseOrder.FechaEntrega = DateTime.Parse(ApplicationSettings.MinDateRange);

                objPurchaseOrder.Tipo = "A";
            }
        }

        /// <summary>
        /// Processes the currency. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesCurrency(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService, WSTransferParam objTransferParam) {
            CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(li);
            return objCatCurrencyBLL.LoadNodoXML(PurchaseOrder.Currency2.First.Node, IdLogWebService, objTransferParam);
        }

        /// <summary>
        /// Processes the paymentTerm. 
        /// </summary>
        /// <param name="PurchaseOrder"></param>
        /// <param name="xmlLog"></param>
        /// <param name="IdLogWebService"></param>
        public int ProcessesPaymentTerm(XmlV2Class.Purchase_Order.PurchaseOrderHeader PurchaseOrder, XmlV2Class.Purchase_Order.Log xmlLog, int IdLogWebService) {

            PaymentTermBLL bo = new PaymentTermBLL(this.li);

            SupplyTrack.Objects.WSV2.Payment_Term objPayment = new SupplyTrack.Objects.WSV2.Payment_Term();
            objPayment.Description = new SupplyTrack.Objects.WSV2.Description();
            objPayment.Active = PurchaseOrder.PaymentTerm.First.Active.Value;
            objPayment.Days = PurchaseOrder.PaymentTerm.First.Days.Value.ToString();
            objPayment.Name = PurchaseOrder.PaymentTerm.First.Name.Value;
            objPayment.Description.DisplayDescription = PurchaseOrder.PaymentTerm.First.Node.FirstChild.Attributes["DisplayDescription"].Value;
            objPayment.Description.Culture = PurchaseOrder.Currency2.First.Node.FirstChild.Attributes["Culture"].Value;

            int IdPaymentTerm = bo.LoadXMLNodo(objPayment, this.li, IdLogWebService);
            return (IdPaymentTerm != 0 ? IdPaymentTerm : -1);
        }
    }//fin class OrdenCompraBLL
}//fin namespace SupplyTrack.BLL
