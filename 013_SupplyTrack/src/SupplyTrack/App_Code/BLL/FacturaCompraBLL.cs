/*
 * Builds and records purchase invoices for the business layer: invoices sourced from transport
 * documents (BLs) and from customs prepedimentos, plus rebilling, cancellation and lookups. Every
 * data call goes through a DAL whose Map is set to this object's mapper, so all reads and writes
 * share one mapper and whatever transaction it holds. Each insert path first stores the invoice
 * header with InsertInvoice, then inserts one service detail per entry in DetallesServicios, links
 * each detail to its source document through RelFacturaDetalleServicioDocumento, and only then
 * calls CalculateInvoice. Failures are rethrown as SupplyTrackUnhandledException, built from the
 * current HTTP request URL.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web;
using System;

namespace SupplyTrack.BLL
{

    #region FacturaCompraBLL

    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        protected System.Resources.ResourceManager LocRM;
        
        /// <summary>
        /// Sets the five code strings apply, access, add, search and approve to one fixed set; the
        /// two-argument constructor reuses this same set for any invoiceSCM other than 1 or 2.
        /// </summary>
        public FacturaCompraBLL(LoginInfo info) : base(info)
        {
            this.apply = "779";
            this.access  = "775";
            this.add = "779";
            this.search = "780";
            this.approve = "999";
        }

        /// <summary>
        /// invoiceSCM picks one of three fixed sets of code strings: 1 and 2 each select their own
        /// set, and every other value (0, negative, 3 and up) gets the same set as the
        /// single-argument constructor.
        /// </summary>
        public FacturaCompraBLL(LoginInfo info,int invoiceSCM)
            : base(info)
        {
            if (invoiceSCM == 1)
            {
                this.apply = "1002";
                this.access = "1000";
                this.add = "1002";
                this.search = "1001";
                this.approve = "1003";
            }
            else
            {
                if (invoiceSCM == 2)
                {
                    this.apply = "1167";
                    this.access = "1171";
                    this.add = "1167";
                    this.search = "1172";
                    this.approve = "1300";
                }
                else
                {
                    this.apply = "779";
                    this.access = "775";
                    this.add = "779";
                    this.search = "780";
                    this.approve = "999";
                }
            }
        }

        /// <summary>
        /// Hands the invoice to the DAL unchanged; the DAL runs on this object's mapper, so the
        /// update joins any transaction the caller has open on it.
        /// </summary>
        public void UpdateTransitControlNo(Factura invoice)
        {
            new FacturaCompraDAL { Map = this.mapper }.UpdateTransitControlNumber(invoice);
        }

        /// <summary>
        /// Metodo para obtener el id de la factura mediante la busqueda de una factura de 
        /// un proveedor seleccionado.
        /// </summary>
        /// <param name="invoice">Contiene informacion del proveedor y numero de factura.</param>
        /// <returns>Retorna el id de la factura.</returns>
        public int SelectFacturaBySupplierAndNumber(Factura invoice)
        {
            return new FacturaCompraDAL { Map = this.mapper }.SelectFacturaBySupplierAndNumber(invoice);
        }

        /// <summary>
        /// Metodo para obtener el id de la factura mediante la busqueda de una factura de 
        /// un proveedor seleccionado.
        /// </summary>
        /// <param name="invoice">Contiene informacion del proveedor y numero de factura.</param>
        /// <returns>Retorna el id de la factura.</returns>
        public int SelectIdFacturaBySupplierAndNumber(Factura invoice)
        {
            // The DAL runs on this object's mapper; no exception handling here, so DAL errors
            // reach the caller unchanged.
            return new FacturaCompraDAL { Map = this.mapper }.SelectIdFacturaBySupplierAndNumber(invoice);
        }

         /// <summary>
        /// Metodo para obtener la factura ascendant. 
        /// </summary>
        /// <param name="finder">Contiene informacion del key igual al idinvoice y el idtransactionTYpe = 3.</param>
        /// <returns>Retorna el id de la factura.</returns>
        public int SelectAscendantInvoice(FacturaFinder finder)
        {
            // Any failure becomes a plain System.Exception whose message is the fixed location
            // text followed by the original message; the original exception object is not passed
            // along.
            try
            {
                return new FacturaCompraDAL { Map = this.mapper }.SelectAscendantInvoice(finder);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:SelectAscendantInvoice; " + ex.Message);
            }
        }

        /// <summary>
        /// Pass-through to the DAL on the shared mapper, with no exception handling of its own.
        /// </summary>
        public int SelectFacturaToUpdatePayment(FacturaFinder facturaFinder)
        {
            return new FacturaCompraDAL { Map = this.mapper }.SelectFacturaToUpdatePayment(facturaFinder);
        }
        /// <summary>
        /// Metodo para obtener los estatus de la factura recibidos por Erp
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public FacturaCompra SelectStatusInvoiceErp(FacturaFinder finder)
        {
            // Returns the FacturaCompra the DAL builds from the finder; errors are not wrapped
            // here.
            return new FacturaCompraDAL { Map = this.mapper }.SelectStatusInvoiceErp(finder);
        }

        /// <summary>
        /// Select Receivers notifications
        /// </summary>
        /// <param name="finder">The finder</param>
        /// <returns></returns>
        public System.Collections.Generic.IList<User> SelectReceiversxNotification(FacturaFinder finder)
        {
            // Wrapping reads HttpContext.Current.Request, so this path expects to run inside a web
            // request.
            try
            {
                return new FacturaCompraDAL { Map = this.mapper }.SelectReceiversxNotification(finder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Este es el metodo que llama el WS para insertar una factura en el SCM, utlizando los datos recibidos de los mensajes electronicos
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public int InsertInvoiceFromBL(FacturaCompra invoice, string module)
        {
            // The header is stored first so its id can be returned; the loop below writes details
            // and relations for this invoice.
            int idInvoice = InsertInvoice(invoice);

            RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();
            rel.Login = login;
            rel.Module = module;
            
            // Holds the id of the detail inserted in the current iteration; the relation rows
            // below point at it.
            int idDetalleServicio = -1;
            System.Collections.Generic.IList<SupplyTrack.Objects.Tax> defaultTax = SelectDefaultTax(invoice);
            
            foreach (FacturaDetalleServicio detailService in invoice.DetallesServicios)
            {
                // Each detail names its own transport document, taken from the first entry of its
                // DocumentosTransporte, so every detail must carry at least one entry.
                DocumentoTransporte doc = SelectDocumentoTransporte(detailService.DocumentosTransporte[0].IdDocumentoTransporte);                
                
                // Inserts the detail and returns its new id, which the relation rows in both
                // branches below reference.
                idDetalleServicio = SetQuoteDetailsAndInsertServiceDetail(detailService, doc.IdDocumentoTransporte, invoice);
                
                //Insert relacion con el Documento de Transporte
                if (detailService.IdServiceInDocument > 0)
                {
                    // The transport-document branch reuses the one rel object created before the
                    // loop and overwrites IdDocumento, IdDetalleServicio and IdCargoExtra before
                    // each insert.
                    rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                    IList<DocumentoTransporte> listaDocumentos;
                    // When the document belongs to a BL master, the relation is written for every
                    // document under that master; otherwise only for the document itself. Example:
                    // master 12 with three house BLs gives three passes of the loop below.
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.IdDetalleServicio = idDetalleServicio;
                        // Looks up extra charges for this document and this service, limited to
                        // ones flagged as not SCM-related and transport type "C"; only the first
                        // match is linked.
                        CargoExtraFinder extra = new CargoExtraFinder();
                        extra.Culture = this.Culture;
                        extra.IdDocumentoTransporte = bl.IdDocumentoTransporte;
                        extra.IdServicio = detailService.IdServicio;
                        extra.IsNotSCMRelated = true;
                        extra.TransportType = "C";
                        IList<CargoExtra> cargos = SelectCargosExtraXDocumento(extra);
                        if (cargos != null && cargos.Count > 0)
                        {
                            //metemos la el cargoextra al XFacturaDocumento
                            rel.IdCargoExtra = cargos[0].IdCargoExtraDocumento;
                            //Cambiamos a 1 el SCMRelated
                            InsertDocumentForReconcile(rel, bl.IdTransportista, bl.IdTipoTransporte, "I");
                        }
                    }
                }

                //Insert relacion con el Seguro
                if (detailService.IdInsurance > 0)
                {
                    // Same master-or-single expansion as the transport branch, so insurance is
                    // linked once per document under the BL master.
                    IList<DocumentoTransporte> listaDocumentos;
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        // A fresh relation object per document, so values set for earlier inserts
                        // are not carried over into the insurance row.
                        rel = new RelFacturaDetalleServicioDocumento();
                        rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                        rel.IdDetalleServicio = idDetalleServicio;
                        rel.IdInsurance = detailService.IdInsurance;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.Module = module;
                        rel.Login = login;
                        InsertDocumentForReconcile(rel);
                    }
                }
            }

            // Runs only after all details and relations exist, so the invoice totals include every
            // detail inserted above.
            CalculateInvoice(invoice);
            return idInvoice;
        }

        /// <summary>
        /// Runs the rebilling insert inside its own transaction on the shared mapper and returns
        /// the DAL's result.
        /// </summary>
        public int InsertPurchaseInvoiceRebilling(int idfactura)
        {
            FacturaCompra objinvoice = new FacturaCompra();
            objinvoice.IdFactura = idfactura;

            FacturaCompraDAL dalInvoice = new FacturaCompraDAL();
            dalInvoice.Map = this.mapper;

            // The int.MinValue start value is never returned: the method returns the DAL result or
            // throws.
            int result = int.MinValue;

            try
            {

                // BeginTransaction, insert and commit run in this order; if the insert fails, the
                // commit is skipped and the catch blocks roll back.
                this.mapper.BeginTransaction();
                result = dalInvoice.InsertPurchaseInvoiceRebilling(objinvoice);
                this.mapper.CommitTransaction();

                return result;

            }
            catch (SupplyTrackException ex)
            {
                // Rollback only when a session is open; a SupplyTrackException is rethrown as the
                // same object after rollback.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                // Any other exception is rolled back the same way and then wrapped with the
                // connection, login and request URL.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Same transaction pattern as InsertPurchaseInvoiceRebilling, calling the cancel insert
        /// instead.
        /// </summary>
        public int InsertPurchaseInvoiceCancel(int idfactura)
        {
            FacturaCompra objinvoice = new FacturaCompra();
            objinvoice.IdFactura = idfactura;

            FacturaCompraDAL dalInvoice = new FacturaCompraDAL();
            dalInvoice.Map = this.mapper;

            int result = int.MinValue;

            try
            {

                this.mapper.BeginTransaction();
                result = dalInvoice.InsertPurchaseInvoiceCancel(objinvoice);
                this.mapper.CommitTransaction();

                return result;

            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Read-only lookup with no transaction; any failure is wrapped as
        /// SupplyTrackUnhandledException.
        /// </summary>
        public FacturaCompra SelectCompanySubsidiary(FacturaFinder finder) {
           FacturaCompraDAL dalInvoice = new FacturaCompraDAL();
           dalInvoice.Map = this.mapper;

           try
           {
              return dalInvoice.SelectCompanySubsidiary(finder);
           }
           catch (Exception ex)
           {
              throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
           }
        }
        /// <summary>
        /// Con este metodo se facturan las 
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="idDocumentoTransporte"></param>
        /// <returns></returns>
        public int InsertInvoiceFromBL(FacturaCompra invoice, int idDocumentoTransporte, string module)
        {


            // Unlike the overload that reads the document from each detail, this one loads a
            // single transport document before the loop and uses it for every detail.
            int idInvoice = InsertInvoice(invoice);

            RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();
            rel.Module = module;
            rel.Login = login;
            DocumentoTransporte doc = SelectDocumentoTransporte(idDocumentoTransporte);
            int idDetalleServicio = -1;
            System.Collections.Generic.IList<SupplyTrack.Objects.Tax> defaultTax = SelectDefaultTax(invoice);

            foreach (FacturaDetalleServicio detailService in invoice.DetallesServicios)
            {
                // The caller's idDocumentoTransporte is passed for every detail, so all details on
                // this invoice are tied to the same document.
                idDetalleServicio = SetQuoteDetailsAndInsertServiceDetail(detailService, idDocumentoTransporte, invoice);

                FacturaDetalleServicioDAL serviceDetailDal = new FacturaDetalleServicioDAL();
                // Records the link between the service detail and its purchase order.
                serviceDetailDal.InsertFacturaServicioXOrdenServicio(detailService);

                OrdenDetalleDAL orderdetaildal = new OrdenDetalleDAL();

                // Builds an order-detail record keyed by the detail's purchase-order part,
                // carrying the invoiced quantity as CantidadOrden.
                OrdenDetalle orderdetail = new OrdenDetalle();
                orderdetail.IdPartesXOrdenCompra = detailService.IdPartesXOrdenCompra;
                orderdetail.CantidadOrden = detailService.Cantidad;

                // Writes that quantity to the order detail once per invoice detail, before any
                // relation rows are inserted.
                orderdetaildal.updateCantidadOrden(orderdetail);

                //Insert relacion con el Documento de Transporte
                if (detailService.IdServiceInDocument > 0)
                {
                    // Same relation logic as the first overload, except that doc is the single
                    // document loaded before the loop.
                    rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                    IList<DocumentoTransporte> listaDocumentos;
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.IdDetalleServicio = idDetalleServicio;
                        CargoExtraFinder extra = new CargoExtraFinder();
                        extra.Culture = this.Culture;
                        extra.IdDocumentoTransporte = bl.IdDocumentoTransporte;
                        extra.IdServicio = detailService.IdServicio;
                        extra.IsNotSCMRelated = true;
                        extra.TransportType = "C";
                        IList<CargoExtra> cargos = SelectCargosExtraXDocumento(extra);
                        if (cargos != null && cargos.Count > 0)
                        {
                            //metemos la el cargoextra al XFacturaDocumento
                            rel.IdCargoExtra = cargos[0].IdCargoExtraDocumento;
                            //Cambiamos a 1 el SCMRelated
                            InsertDocumentForReconcile(rel, bl.IdTransportista, bl.IdTipoTransporte, "I");
                        }
                    }
                }

                //Insert relacion con el Seguro
                if (detailService.IdInsurance > 0)
                {
                    // Insurance relations use the same master-or-single document expansion.
                    IList<DocumentoTransporte> listaDocumentos;
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        rel = new RelFacturaDetalleServicioDocumento();
                        rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                        rel.IdDetalleServicio = idDetalleServicio;
                        rel.IdInsurance = detailService.IdInsurance;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.Module = module;
                        rel.Login = login;
                        InsertDocumentForReconcile(rel);
                    }
                }
            }

            CalculateInvoice(invoice);
            return idInvoice;
        }

        /// <summary>
        /// Con este metodo se facturan las 
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="idDocumentoTransporte"></param>
        /// <returns></returns>
        public int InsertInvoiceFromBL(FacturaCompra invoice, int idDocumentoTransporte, string module, bool AutomaticRelate)
        {
            // Dictionary contenedor del id del detalle de servicio (key),  y valor en blanco  ("-1"), en donde se guardaran todos los detalles de servicio creados,
            // despues se hara un select con estos id para luego pasar este objeto al metodo encargado de primero borrar del antigying los detalles de servicio
            // que fueran creados dentro de esta factura automaticamente y se guardan los de ahorita, con el fin de que no quede datos en duplicados
            System.Collections.Generic.Dictionary<int, int> dictionaryInvoiceServiceDetail = new System.Collections.Generic.Dictionary<int, int>();

            // Header first, so its id exists before details are inserted and can be returned at
            // the end.
            int idInvoice = InsertInvoice(invoice);

            RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();
            rel.Module = module;
            rel.Login = login;
            DocumentoTransporte doc = SelectDocumentoTransporte(idDocumentoTransporte);
            int idDetalleServicio = -1;
            System.Collections.Generic.IList<SupplyTrack.Objects.Tax> defaultTax = SelectDefaultTax(invoice);


            foreach (FacturaDetalleServicio detailService in invoice.DetallesServicios)
            {
                // The detail id is also collected into the dictionary so the relation step after
                // the loop can use it.
                idDetalleServicio = SetQuoteDetailsAndInsertServiceDetail(detailService, idDocumentoTransporte, invoice);

                // Se guardan todos los detaller de servicio insertados, para posteriormente borrar aquellos relacionados en el Antigying
                if (idDetalleServicio != -1)
                {
                    // Dictionary.Add throws ArgumentException if the same id comes back twice;
                    // each id is stored with a placeholder value of -1.
                    dictionaryInvoiceServiceDetail.Add(idDetalleServicio, -1);
                }

                OrdenDetalleDAL orderdetaildal = new OrdenDetalleDAL();

                OrdenDetalle orderdetail = new OrdenDetalle();
                orderdetail.IdPartesXOrdenCompra = detailService.IdPartesXOrdenCompra;
                orderdetail.CantidadOrden = detailService.Cantidad;

                orderdetaildal.updateCantidadOrden(orderdetail);

                //Insert relations with inherent Tax
                if (defaultTax.Count > 0)
                {
                    // Replaces the detail's own Impuestos with the default tax list before writing
                    // the tax relations for the new detail id.
                    detailService.Impuestos = defaultTax;
                    InsertRelationTaxs(defaultTax, idDetalleServicio, true);
                }

                //Insert relacion con el Documento de Transporte
                if (detailService.IdServiceInDocument > 0)
                {
                    rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                    IList<DocumentoTransporte> listaDocumentos;
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.IdDetalleServicio = idDetalleServicio;
                        CargoExtraFinder extra = new CargoExtraFinder();
                        extra.Culture = this.Culture;
                        extra.IdDocumentoTransporte = bl.IdDocumentoTransporte;
                        extra.IdServicio = detailService.IdServicio;
                        extra.IsNotSCMRelated = true;
                        extra.TransportType = "C";
                        IList<CargoExtra> cargos = SelectCargosExtraXDocumento(extra);
                        if (cargos != null && cargos.Count > 0)
                        {
                            //metemos la el cargoextra al XFacturaDocumento
                            rel.IdCargoExtra = cargos[0].IdCargoExtraDocumento;
                            //Cambiamos a 1 el SCMRelated
                            InsertDocumentForReconcile(rel, bl.IdTransportista, bl.IdTipoTransporte, "I");
                        }
                    }
                    // Any detail with a document service sets AutomaticRelate to true, whatever
                    // the caller passed, and this stops the relation step after the loop.
                    AutomaticRelate = true;
                }

                //Insert relacion con el Seguro
                if (detailService.IdInsurance > 0)
                {
                    IList<DocumentoTransporte> listaDocumentos;
                    if (doc.IdBLMaster > 0)
                    {
                        DocumentoTransporteFinder finderBLs = new DocumentoTransporteFinder();
                        finderBLs.IdBLMaster = doc.IdBLMaster;
                        listaDocumentos = SelectDocumentoTransporte(finderBLs);
                    }
                    else
                    {
                        listaDocumentos = new List<DocumentoTransporte>();
                        listaDocumentos.Add(doc);
                    }

                    foreach (DocumentoTransporte documento in listaDocumentos)
                    {
                        DocumentoTransporte bl = (DocumentoTransporte)documento;
                        rel = new RelFacturaDetalleServicioDocumento();
                        rel.IdTipoDocumento = (int)TransactionTypeInvoice.IdType.BL_Carrier;
                        rel.IdDetalleServicio = idDetalleServicio;
                        rel.IdInsurance = detailService.IdInsurance;
                        rel.IdDocumento = bl.IdDocumentoTransporte;
                        rel.Module = module;
                        rel.Login = login;
                        InsertDocumentForReconcile(rel);
                    }
                }
            }

            // Example: caller passes false and three details all have IdServiceInDocument 0, so
            // the dictionary holds three ids and relateServiceDetailsToDocument runs; if any one
            // detail had IdServiceInDocument 5, AutomaticRelate would be true and the step is
            // skipped.
            if (!AutomaticRelate && dictionaryInvoiceServiceDetail.Count > 0)
            {
                SupplyTrack.Objects.LoginInfo loginit = new SupplyTrack.Objects.LoginInfo();

                InvoiceServiceDetailBLL bll = new InvoiceServiceDetailBLL(this.li);
                // Relates the collected detail ids to the BL through InvoiceServiceDetailBLL,
                // built with this object's LoginInfo, using BL_Carrier as the type and "PI" as the
                // last argument.
                bll.relateServiceDetailsToDocument(idDocumentoTransporte, (int)TransactionTypeInvoice.IdType.BL_Carrier, dictionaryInvoiceServiceDetail,"PI");
            }

            CalculateInvoice(invoice);
            return idInvoice;
        }

        /// <summary>
        /// Builds a prepedimento invoice in which every detail relates to the single prepedimento
        /// whose id is passed in.
        /// </summary>
        public int InsertInvoiceFromPrepedimento(FacturaCompra invoice, int idPrepedimento, string module)
        {
            int idInvoice = InsertInvoice(invoice);

            RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();

            int idDetalleServicio = -1;


            // Loaded once; its TipoOperacion becomes the document type of every relation row
            // written below.
            Pedimento pedimento = SelectPedimento(idPrepedimento);
            System.Collections.Generic.IList<SupplyTrack.Objects.Tax> defaultTax = SelectDefaultTax(invoice);
            try
            {
                foreach (FacturaDetalleServicio detailService in invoice.DetallesServicios)
                {
                    detailService.IdFactura = idInvoice;
                    // Price times quantity is cast to decimal and stored in Total,
                    // TotalServiceCurrency and Importe alike. Example: PrecioUnitario 2.5 and
                    // Cantidad 4 store 10 in all three.
                    detailService.Total = detailService.TotalServiceCurrency = detailService.Importe = (decimal)(detailService.PrecioUnitario * detailService.Cantidad);
                    // Uses InsertServiceDetail directly, unlike the BL paths that go through
                    // SetQuoteDetailsAndInsertServiceDetail.
                    idDetalleServicio = InsertServiceDetail(detailService);

                    //Insert relations with inherent Tax
                    if (defaultTax.Count > 0)
                    {
                        detailService.Impuestos = defaultTax;
                        InsertRelationTaxs(defaultTax, idDetalleServicio, true);
                    }

                    rel = new RelFacturaDetalleServicioDocumento();
                    // IdServiceInDocument of a prepedimento detail holds the contribution id,
                    // which is copied to IdPedimentoContribution below.
                    rel.IdTipoDocumento = pedimento.TipoOperacion;                     
                    rel.IdDetalleServicio = idDetalleServicio;
                    rel.IdDocumento = idPrepedimento;
                    rel.IdPedimentoContribution = detailService.IdServiceInDocument;
                    rel.Module = module;
                    rel.Login = login;
                    InsertDocumentForReconcile(rel);
                }
            }
            catch (Exception)
            {

                // The bare throw passes the original exception on with its stack trace intact.
                throw;
            }

            CalculateInvoice(invoice);
            return idInvoice;
        }

        /// <summary>
        /// Prepedimento invoice where each detail names its own prepedimento instead of one shared
        /// id.
        /// </summary>
        public int InsertInvoiceFromPrepedimento(FacturaCompra invoice, string module)
        {
            int idInvoice = InsertInvoice(invoice);

            RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();

            int idDetalleServicio = -1;
            System.Collections.Generic.IList<SupplyTrack.Objects.Tax> defaultTax = SelectDefaultTax(invoice);

            foreach (FacturaDetalleServicio detailService in invoice.DetallesServicios)
            {
                detailService.IdFactura = idInvoice;
                detailService.Total = detailService.TotalServiceCurrency = detailService.Importe = (decimal)(detailService.PrecioUnitario * detailService.Cantidad);
                idDetalleServicio = InsertServiceDetail(detailService);
                
                //Insert relations with inherent Tax
                if (defaultTax.Count > 0)
                {
                    detailService.Impuestos = defaultTax;
                    InsertRelationTaxs(defaultTax, idDetalleServicio, true);
                }

                rel = new RelFacturaDetalleServicioDocumento();
                // Export prepedimentos win: the first PedimentosExpo entry is used when any exist,
                // otherwise the first PedimentosImpo entry, so each detail needs at least one of
                // the two.
                Pedimento pedimento = detailService.PedimentosExpo.Count > 0 ? SelectPedimento(detailService.PedimentosExpo[0].IdPrepedimento)
                    : SelectPedimento(detailService.PedimentosImpo[0].IdPrepedimento);
                rel.IdTipoDocumento = pedimento.TipoOperacion;
                rel.IdDetalleServicio = idDetalleServicio;
                // The relation points at the prepedimento resolved for this detail, so details on
                // one invoice may point at different prepedimentos.
                rel.IdDocumento = pedimento.IdPrepedimento;
                rel.IdPedimentoContribution = detailService.IdServiceInDocument;
                rel.Module = module;
                rel.Login = login;
                InsertDocumentForReconcile(rel);
            }
            CalculateInvoice(invoice);
            return idInvoice;
        }


        #region Métodos Privados


        /// <summary>
        /// Lookup helpers below share the mapper; a failure rolls back whatever transaction the
        /// calling flow holds open on it before rethrowing.
        /// </summary>
        private IList<CargoExtra> SelectCargosExtraXDocumento(CargoExtraFinder surchargeFinder)
        {
            CargoExtraDAL surchargeDAL = new CargoExtraDAL();
            surchargeDAL.Map = this.mapper;
            try
            {
                IList<CargoExtra> surchargeList = surchargeDAL.Select(surchargeFinder);
                return surchargeList;
            }
            catch (SupplyTrackException ex)
            {
                // Rolls back only when a session is open; a SupplyTrackException is rethrown as
                // the same object, and other exceptions are wrapped below.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        /// <summary>
        /// Same query and the same rollback-then-rethrow handling as SelectDocumentoTransporte.
        /// </summary>
        private IList<DocumentoTransporte> SelectBL(DocumentoTransporteFinder blFinder)
        {
            DocumentoTransporteDAL bldal = new DocumentoTransporteDAL();
            bldal.Map = this.mapper;
            try
            {
                IList<DocumentoTransporte> bllist = bldal.Select(blFinder);
                return bllist;
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Used by the BL invoice paths to list every document under a BL master; a failure here
        /// rolls back the invoice transaction open on the mapper.
        /// </summary>
        private IList<DocumentoTransporte> SelectDocumentoTransporte(DocumentoTransporteFinder blFinder)
        {
            DocumentoTransporteDAL bldal = new DocumentoTransporteDAL();
            bldal.Map = this.mapper;
            try
            {
                IList<DocumentoTransporte> bllist = bldal.Select(blFinder);
                return bllist;
            }
            catch (SupplyTrackException ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads the first catalog service that matches the id; an empty result makes the [0] index
        /// throw.
        /// </summary>
        private bool IsFlete(int idServicio)
        {
            CatalogFinder finder = new SupplyTrack.Objects.CatalogFinder();
            finder.IdCatalog = idServicio;
            finder.Culture = this.culture;
            CatService servicio = SelectServicio(finder)[0];
            // True only when both ServiceNumber is "ROAD" and AnnexType is "TRANSPORT"; either
            // value alone gives false.
            if (servicio.ServiceNumber == "ROAD" && servicio.AnnexType == "TRANSPORT")
                return true;
            else
                return false;
        }
        #endregion

        #region Crear Facturas de Compra a Partir de Prepedimientos
        /// <summary>
        /// Assembles a purchase invoice in memory from a prepedimento's header and contributions;
        /// nothing is stored here, and the caller passes the result to an insert method.
        /// </summary>
        public FacturaCompra CreateInvoiceFromPrepedimento(int idPedimento)
        {
            FacturaCompra facturaPedimento = new FacturaCompra();
            Pedimento pedimento = new Pedimento();
            facturaPedimento.DetallesServicios = new List<FacturaDetalleServicio>();
            // The reads below run inside one transaction that is committed at the end.
            mapper.BeginTransaction();
            pedimento = SelectPedimento(idPedimento);

            CatalogFinder cFinder = new CatalogFinder();
            // The currency is looked up by the ISO code "MXN", while the exchange rate is taken
            // from the prepedimento.
            cFinder.CodigoISO3 = "MXN";
            CatCurrency currency = SelectCurrency(cFinder);
            facturaPedimento.IdMoneda = (int)currency.IdCatalog;
            facturaPedimento.TipoCambio = pedimento.TipoCambio;
            facturaPedimento.FactorMoneda = currency.Factor;
            facturaPedimento.Activo = true;
            // The dispatch entity becomes the supplier and the operation entity becomes the
            // client; both the client and invoice locations take the prepedimento's location.
            facturaPedimento.IdProveedor = pedimento.IdEntidadDespacho;
            facturaPedimento.IdCliente = pedimento.IdEntidadOperacion;
            facturaPedimento.IdUbicacionCliente = pedimento.IdUbicacionPedimento;
            facturaPedimento.IdUbicacion = pedimento.IdUbicacionPedimento;
            Entidad broker = SelectEntidad(pedimento.IdEntidadDespacho);
            // The supplier location is the broker entity's default location.
            facturaPedimento.IdUbicacionProveedor = broker.IdDefaultLocation;

            PedimentoContributionFinder contribFinder = new PedimentoContributionFinder();
            contribFinder.IdPedimento = idPedimento;
            contribFinder.Culture = this.culture;
            IList<PedimentoContribution> contribList = SelectPedimentoContribution(contribFinder);
            PedimentoContribution contrib = new PedimentoContribution();
            // Detail numbers start at 10 and step by 10, giving 10, 20, 30 for three
            // contributions; the same number is used as both IdDetalleFacturaServicio and Item.
            int serviceDetailNo = 10;

            CatalogFinder cfinder = new CatalogFinder();
            cfinder.Culture = this.culture;

            // Reassigning contribList inside the loop does not change what the foreach walks; it
            // keeps going through the list fetched before the loop.
            foreach (PedimentoContribution pedContrib in contribList)
            {
                // The same finder, now narrowed to one contribution and asking for service data,
                // is queried again for each contribution.
                contribFinder.IdPedimentoContribution = pedContrib.IdPedimentoContribution;
                contribFinder.WithService = true;
                FacturaDetalleServicio detalleFacturaServicio = new FacturaDetalleServicio();
                contribList = new List<PedimentoContribution>();
                contribList = SelectPedimentoContribution(contribFinder);
                // When the second query returns nothing, the empty detail is still added below and
                // the number still advances.
                if (contribList.Count > 0)
                {
                    contrib = contribList[0];
                    detalleFacturaServicio.IdServicio = contrib.IdService;
                    detalleFacturaServicio.IdAnexo = contrib.IdAnnex;
                    detalleFacturaServicio.Own = true;
                    detalleFacturaServicio.IdDetalleFacturaServicio = serviceDetailNo;
                    detalleFacturaServicio.Item = serviceDetailNo;
                    cfinder.IdCatalog = contrib.IdService;
                    CatService service = SelectServicio(cfinder)[0];
                    cfinder.IdCatalog = contrib.IdAnnex;
                    CatAnnexe anexo = SelectCatAnnexe(cfinder)[0];
                    detalleFacturaServicio.NumeroServicio = service.ServiceNumber;
                    detalleFacturaServicio.Descripcion = service.Name;
                    detalleFacturaServicio.Anexo = anexo.Description;
                    Entidad proveedor = SelectEntidad(facturaPedimento.IdProveedor);
                    Entidad company = SelectEntidad(idCompany);
                    // A detail is domestic when the supplier's country equals the company's
                    // country.
                    detalleFacturaServicio.Domestic = proveedor.IdPais == company.IdPais;
                    // Each contribution becomes one unit whose price and total are both the
                    // contribution amount; IdServiceInDocument stores the contribution id, which
                    // the prepedimento insert paths copy to IdPedimentoContribution.
                    detalleFacturaServicio.Cantidad = 1;
                    detalleFacturaServicio.PrecioUnitario = contrib.Amount;
                    detalleFacturaServicio.Total = contrib.Amount;
                    detalleFacturaServicio.IdServiceInDocument = contrib.IdPedimentoContribution;
                }
                facturaPedimento.DetallesServicios.Add(detalleFacturaServicio);
                serviceDetailNo += 10;
            }

            // Commits the read-only transaction opened above and returns the unsaved invoice.
            mapper.CommitTransaction();
            return facturaPedimento;
        }
        #endregion
    }
    #endregion
}
