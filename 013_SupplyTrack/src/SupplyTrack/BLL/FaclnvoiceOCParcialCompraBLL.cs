/*
 * Holds business-layer helpers of the purchase invoice class: lookups of catalogs, surcharges,
 * transport documents, entities and invoices; creation and refresh of purchase orders built from
 * an invoice; validation and saving of invoice headers; authorization or rejection of invoices;
 * and a search by invoice number. Each data access object is created on demand and given the
 * class's shared mapper through its Map property, so the calls here run on that mapper's session
 * and transactions. Write methods open, commit and roll back their own transactions around single
 * DAL calls. Lookup failures are rethrown as plain exceptions whose text names the tier, location
 * and method, followed by the inner message. Validation methods signal a broken rule by throwing
 * SupplyTrackValidationException with a message code, and the first failing check wins.
 */
#region [USING .NET FRAMEWORK]
using System;
using System.Collections.Generic;
#endregion

#region [USING NAMESPACES]
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Helpers;
using IBatisNet.DataMapper;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;
using System.Web;
#endregion //USING NAMESPACES]

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        #region [METHODS]

        /// <summary>
        /// Permite seleccionar los anexos por filtros definidos
        /// </summary>
        /// <param name="catologFinder"></param>
        /// <returns></returns>

        private IList<CatAnnexe> SelectCatAnnexe(CatalogFinder catologFinder)
        {
            IList<CatAnnexe> lstCatAnnexe = new List<CatAnnexe>();
            CatAnnexeDAL CatAnnexeDAL = new CatAnnexeDAL();
            // Binding the DAL to the class's mapper makes the select run in that mapper's current
            // session, including any transaction a caller has already opened.
            CatAnnexeDAL.Map = mapper;
            try
            {
                lstCatAnnexe = CatAnnexeDAL.Select(catologFinder);
            }
            catch (Exception ex)
            {
                // Only the inner exception's message is carried into the new text, after the tier
                // and location labels; no rollback is attempted here, unlike several lookups
                // further down.
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatServiceDAL; Method:SelectServicio;\n" + ex.Message);
            }
            return lstCatAnnexe;
        }

        /// <summary>
        /// Permite seleccionar el tipo de servicio por filtros definidos
        /// </summary>
        /// <param name="catalogFinder"></param>
        /// <returns></returns>
        private IList<CatService> SelectServicio(CatalogFinder catalogFinder)
        {
            CatServiceDAL CatServiceDAL = new CatServiceDAL();
            // Same pattern as the annex lookup: a new DAL bound to the shared mapper, and one
            // Select with the caller's finder.
            CatServiceDAL.Map = mapper;
            IList<CatService> lstCatServices = new List<CatService>();

            try
            {
                lstCatServices = CatServiceDAL.Select(catalogFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatServiceDAL; Method:SelectServicio;\n" + ex.Message);
            }
            return lstCatServices;
        }

        /// <summary>
        /// Permite seleccionar the surcharges por filtros definidos
        /// </summary>
        /// <param name="blSurchargesFinder"></param>
        /// <returns></returns>
        private IList<BLSurcharges> SelectBLSurcharges(BLSurchargesFinder blSurchargesFinder)
        {
            IList<BLSurcharges> lstBLSurcharges = new List<BLSurcharges>();
            BLSurchargesDAL BLSurchargesDAL = new BLSurchargesDAL();
            BLSurchargesDAL.Map = mapper;
            try
            {
                // The caller's finder is passed through unchanged, so all filtering of surcharges
                // happens in the DAL query.
                lstBLSurcharges = BLSurchargesDAL.Select(blSurchargesFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:BLSurchargesDAL; Method:SelectBLSurcharges;\n" + ex.Message);
            }
            return lstBLSurcharges;
        }

        /// <summary>
        /// Loads one transport document by its id through the shared mapper; failures are rewrapped
        /// with this method's name and no rollback.
        /// </summary>
        private DocumentoTransporte SelectDocumentoTransporte(int idDocumentoTransporte)
        {
            DocumentoTransporte docTransporte = new DocumentoTransporte();
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();

            documentoTransporteDAL.Map = mapper;
            try
            {

                docTransporte = documentoTransporteDAL.Select(idDocumentoTransporte);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + ex.Message);
            }
            return docTransporte;
        }

        /// <summary>
        /// Seleccionar la ultima factura ingresada por usuario con finder
        /// </summary>
        public FacturaCompra SelectLastInvoice(string login, char type)
        {
            // When the finder matches nothing, this new empty instance is what the caller gets, so
            // a null check cannot tell a caller that no invoice was found.
            FacturaCompra facturaCompra = new FacturaCompra();
            IList<FacturaCompra> lstFacturaCompra = new List<FacturaCompra>();
            FacturaFinder facturaCompraFinder = new FacturaFinder();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

            // LastInvoice, Login and Tipo together set the filter for the last invoice of this
            // user and type; only the first row of the result is used.
            facturaCompraFinder.LastInvoice = true;
            facturaCompraFinder.Login = login;
            facturaCompraFinder.Tipo = type;
            facturaCompraDAL.Map = mapper;

            try
            {
                lstFacturaCompra = facturaCompraDAL.Select(facturaCompraFinder);
            }
            catch (Exception ex)
            {
                // Rolls back the shared mapper's transaction before rethrowing, so a failed lookup
                // also ends any transaction a caller opened on the same mapper.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            // Example: if the DAL returns three invoices, element 0 is returned; if it returns
            // none, the empty instance created above is returned.
            return (lstFacturaCompra.Count > 0) ? lstFacturaCompra[0] : facturaCompra;
        }

        /// <summary>
        /// Método que valida si existe una transacción internacional.
        /// </summary>
        /// <param name="idFactura"></param>
        /// <returns></returns>
        private Boolean InternationalTransaction(int idFactura)
        {
            // Reads the header through SelectInvoiceHeader and compares issuer and receiver
            // country ids; for example, issuer 1 and receiver 1 give false, and issuer 1 and
            // receiver 2 give true.
            FacturaCompra factura = SelectInvoiceHeader(idFactura);
            Boolean result = false;
            if (((factura.EmisorIdPais) == (factura.ReceptorIdPais)))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// MÉTODO QUE SELECCIONA LA ENTIDAD POR FILTRO
        /// </summary>
        /// <param name="idEntity"></param>
        /// <returns></returns>
        private Entidad SelectEntity(int idEntity)
        {
            EntidadDAL entityDAL = new EntidadDAL();
            entityDAL.Map = mapper;
            Entidad entity = new Entidad();

            try
            {
                entity = entityDAL.Select(idEntity);
            }
            catch (Exception ex)
            {
                // Rolls back the shared mapper's transaction before rethrowing the wrapped error.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:TipoCambioBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
            }
            return entity;
        }
        #endregion //[METHODS]

        #region [PURCHASE ORDER FROM INVOICE]

        /// <summary>
        /// Método para copiar el contenido de una factura al encabezado de una orden de compra
        /// </summary>
        /// <param name="orderPurchase"></param>
        /// <param name="invoiceSource"></param>
        /// <param name="orderNumber"></param>
        private void CopyHeaderToPurchaseOrderFromInvoice(OrdenCompra orderPurchase, FacturaCompra invoiceSource
            , String orderNumber)
        {
            // Copies invoice header fields one to one; the order's creation date and its delivery
            // date both take the invoice date.
            orderPurchase.Activo = invoiceSource.Activo;
            orderPurchase.FechaCreacion = invoiceSource.FechaFactura;
            orderPurchase.FechaEntrega = invoiceSource.FechaFactura;
            orderPurchase.IdCompania = invoiceSource.IdCompania;
            orderPurchase.IdFormaPago = invoiceSource.IdFormaPago;
            orderPurchase.IdIncoterm = invoiceSource.IdIncoterm;
            orderPurchase.IdMoneda = invoiceSource.IdMoneda;
            // IdOrden gets Int32.MinValue instead of a value from the invoice; the id of the
            // stored order comes back from InsertPurchaseOrderHeader.
            orderPurchase.IdOrden = Int32.MinValue;
            orderPurchase.IdProveedor = invoiceSource.IdProveedor;
            orderPurchase.IdUbicacionProveedor = invoiceSource.IdUbicacionProveedor;
            orderPurchase.IdUbicacion = invoiceSource.IdUbicacion;
            orderPurchase.IdUbicacionCompania = invoiceSource.IdUbicacionCompania;
            orderPurchase.Login = invoiceSource.Login;
            // The invoice keeps ModoCreacion and Tipo as chars while the order keeps them as
            // strings, so they are converted here; CopyHeaderToInvoiceFromPurchaseOrder converts
            // back by taking the first character.
            orderPurchase.ModoCreacion = invoiceSource.ModoCreacion.ToString();
            // The same number fills both the definitive and the provisional order number.
            orderPurchase.NumeroOrden = orderNumber;
            orderPurchase.NumeroOrdenProvisional = orderNumber;
            orderPurchase.Observaciones = invoiceSource.Observaciones;
            orderPurchase.Tipo = invoiceSource.Tipo.ToString();
            // Orders built here always get order type 'C', whatever the invoice type.
            orderPurchase.TipoOrden = 'C';
        }

        /// <summary>
        /// Validación para comprobar que existe una orden de compra duplicada
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <param name="idEntidad"></param>
        private void PurchaseOrderExist(String orderNumber, Int32 idEntidad)
        {
            IList<OrdenCompra> lstOrdenCompras = null;
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            ordenCompraDAL.Map = mapper;
            // Searches orders of the current company (base.idCompany) by order number.
            OrdenFinder finder = new OrdenFinder();
            finder.IdCompania = base.idCompany;
            finder.NumeroOrden = orderNumber;
            try
            {
                lstOrdenCompras = ordenCompraDAL.Select(finder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ordenCompraDAL; Method:Select;\n" + ex.Message);
            }

            // Any match blocks creation: more than one existing order raises 1BLL0005, and exactly
            // one raises 1BLL0006; the method returns normally only when the search finds no
            // order.
            if (lstOrdenCompras.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL0005");
            }
            else if (lstOrdenCompras.Count == 1)
            {
                throw new SupplyTrackValidationException("1BLL0006");
            }
        }

        /// <summary>
        /// Método para insertar la cabecera de una orden de compra
        /// </summary>
        /// <param name="purchaseOrder"></param>
        /// <returns></returns>
        private Int32 InsertPurchaseOrderHeader(OrdenCompra purchaseOrder)
        {
            Int32 idPurchaseOrder = 0;
            OrdenCompraDAL orderPurchaseDAL = new OrdenCompraDAL();
            orderPurchaseDAL.Map = mapper;
            try
            {
                // The header insert runs in its own transaction and is committed before the
                // details are inserted, so a later failure in InsertPurchaseOrdersDetails does not
                // undo this header.
                mapper.BeginTransaction();
                idPurchaseOrder = orderPurchaseDAL.Insert(purchaseOrder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ordenCompraDAL; Method:Insert;\n" + ex.Message);
            }
            return idPurchaseOrder;
        }

        /// <summary>
        /// Método para eliminar relacion factura detalle servicio con documento
        /// </summary>
        /// <param name="idInvoice"></param>
        private void deleteRelationInvoiceDetailsDocument(Int32 idInvoice)
        {
            try
            {
                // Loads every service detail of the invoice in the current culture, then logically
                // deletes the document relation of each one in turn; no transaction is opened
                // here, so each delete runs in the caller's session.
                FacturaDetalleFinder finder = new FacturaDetalleFinder();
                finder.Culture = base.Culture;
                finder.IdFactura = idInvoice;

                IList<FacturaDetalleServicio> lstFacturaDetServ = SelectServiceInvoiceDetailsDAL(finder);

                foreach (FacturaDetalleServicio detalleFFacturaServicio in lstFacturaDetServ)
                {
                    LogicalDeleteRelFacturaDetalleServicioDocumentoDAL(detalleFFacturaServicio.IdDetalleFacturaServicio);
                }
            }
            catch (SupplyTrackException sTException)
            {
                // SupplyTrack exceptions pass through unchanged after a rollback, and the rollback
                // is attempted only if the mapper has a session started.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw sTException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the user login and the
                // request URL, so this path needs HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Método para eliminar lógicamente la relacion de la factura detalle servicio con documento.
        /// </summary>
        /// <param name="idFacturaDetalleServicio"></param>
        private void LogicalDeleteRelFacturaDetalleServicioDocumentoDAL(Int32 idFacturaDetalleServicio)
        {
            try
            {
                RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();

                // The relation object carries only the service detail id when it is passed to
                // LogicalDelete.
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                relFacturaDetalleServicioDocumento.IdDetalleServicio = idFacturaDetalleServicio;

                relFacturaDetalleServicioDocumentoDAL.Map = mapper;
                relFacturaDetalleServicioDocumentoDAL.LogicalDelete(relFacturaDetalleServicioDocumento);
            }
            catch (Exception ex)
            {
                // Errors leave as a plain Exception, which deleteRelationInvoiceDetailsDocument
                // then turns into SupplyTrackUnhandledException.
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaDetalleServicioDAL; Method:LogicalDelete; " + ex.Message);
            }
        }

        /// <summary>
        /// Método para seleccionar los detalles de servicio de la factura
        /// </summary>
        /// <returns></returns>
        private IList<FacturaDetalleServicio> SelectServiceInvoiceDetailsDAL(FacturaDetalleFinder finder)
        {
            try
            {
                FacturaDetalleServicioDAL facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
                facturaDetalleServicioDAL.Map = mapper;
                // The DAL's list is returned as is, and the callers above iterate it directly.
                return facturaDetalleServicioDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaDetalleServicioDAL; Method:Select; " + ex.Message);
            }

        }

        /// <summary>
        /// Método para seleccionar la factura
        /// </summary>
        /// <returns></returns>
        private FacturaCompra SelectInvoiceDAL(Int32 idInvoice)
        {
            try
            {
                FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
                invoiceDAL.Map = mapper;
                // Loads one invoice by id through the shared mapper; no transaction is opened, so
                // the read happens in the caller's session.
                return invoiceDAL.Select(idInvoice);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:Select; " + ex.Message);
            }

        }

        /// <summary>
        /// Método para actualizar los datos de la factura
        /// </summary>
        /// <returns></returns>
        private void UpdateInvoiceDAL(FacturaCompra invoice)
        {
            try
            {
                FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
                invoiceDAL.Map = mapper;
                // Updates without opening a transaction, unlike UpdateInvoiceHeader, so the caller
                // decides when the change is committed.
                invoiceDAL.Update(invoice);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:Update; " + ex.Message);
            }

        }

        /// <summary>
        /// Método para eliminar información de la tabla relFacturaDetalleOrdenDetalle
        /// </summary>
        /// <param name="idInvoice"></param>
        private void deleteRelationPurchaseInvoiceDetailsOrderDetails(Int32 idInvoice)
        {
            try
            {
                // Same pattern as the service-detail cleanup: loads the purchase details of the
                // invoice and calls PhysicalDeleteRelationPurchaseOrdersDetail with each
                // IdDetalleFactura.
                FacturaDetalleFinder finder = new FacturaDetalleFinder();
                finder.Culture = base.Culture;
                finder.IdFactura = idInvoice;

                IList<FacturaDetalleCompra> lstFacturaDetCom = SelectPurchaseInvoiceDetailsDAL(finder);

                foreach (FacturaDetalleCompra detalleFacturaCompra in lstFacturaDetCom)
                {
                    PhysicalDeleteRelationPurchaseOrdersDetail(detalleFacturaCompra.IdDetalleFactura);
                }
            }
            catch (SupplyTrackException sTException)
            {
                // Rollback only when a session exists, then the SupplyTrack exception is rethrown
                // as it came.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw sTException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Other errors are wrapped with connection, login and request URL, which again
                // needs a current HTTP context.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Método para seleccionar los detalles de las facturas de compra
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private IList<FacturaDetalleCompra> SelectPurchaseInvoiceDetailsDAL(FacturaDetalleFinder finder)
        {
            try
            {
                FacturaDetalleCompraDAL invoicePurchaseDAL = new FacturaDetalleCompraDAL();
                invoicePurchaseDAL.Map = mapper;
                // Returns the purchase detail list for the finder unchanged; failures carry only
                // the inner message.
                return invoicePurchaseDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaCompraBLL.cs; Class: FacturaDetalleCompraDAL; Method: Select; " + ex.Message);
            }

        }

        /// <summary>
        /// Método para copiar el contenido de una orden de compra al encabezado de una factura
        /// </summary>
        /// <param name="orderPurchase"></param>
        /// <param name="invoiceSource"></param>
        /// <param name="orderNumber"></param>
        private void CopyHeaderToInvoiceFromPurchaseOrder(OrdenCompra orderPurchase, FacturaCompra invoiceSource
         , String orderNumber)
        {
            // Reverse of CopyHeaderToPurchaseOrderFromInvoice for the fields listed only: the
            // order's creation date becomes the invoice date, while the supplier location,
            // delivery date and order number are not copied back.
            invoiceSource.Activo = orderPurchase.Activo;
            invoiceSource.FechaFactura = orderPurchase.FechaCreacion;
            invoiceSource.IdCompania = orderPurchase.IdCompania;
            invoiceSource.IdFormaPago = orderPurchase.IdFormaPago;
            invoiceSource.IdIncoterm = orderPurchase.IdIncoterm;
            invoiceSource.IdMoneda = orderPurchase.IdMoneda;
            invoiceSource.IdProveedor = orderPurchase.IdProveedor;
            invoiceSource.IdUbicacion = orderPurchase.IdUbicacion;
            invoiceSource.IdUbicacionCompania = orderPurchase.IdUbicacionCompania;
            invoiceSource.Login = orderPurchase.Login;
            // Taking character 0 requires ModoCreacion and Tipo on the order to be non-empty
            // strings; an empty string raises IndexOutOfRangeException.
            invoiceSource.ModoCreacion = orderPurchase.ModoCreacion[0];
            invoiceSource.Observaciones = orderPurchase.Observaciones;
            invoiceSource.Tipo = orderPurchase.Tipo[0];
        }

        /// <summary>
        /// Inserta los datos de la orden de compra a partir de una factura.
        /// </summary>
        /// <returns></returns>
        public Int32 InsertPurchaseOrderFromInvoice(Int32 idInvoice, String orderNumber,
            String strPlantilla, String[] arrArchivos, String[] strReporte)
        {
            // Flow: load the invoice, reject a duplicate order number, load the part details,
            // filter them, insert the order header, insert the details, then raise the creation
            // event.
            FacturaCompraDAL invoicePurchaseDAL = new FacturaCompraDAL();
            invoicePurchaseDAL.Map = mapper;
            FacturaCompra invoice = new FacturaCompra();
            OrdenCompra purchaseOrder = new OrdenCompra();
            IList<FacturaDetalleCompra> lstPartsDetails = null;
            Int32 idPurchaseOrder = 0;

            try
            {
                invoice = invoicePurchaseDAL.Select(idInvoice);
            }
            catch (Exception ex)
            {
                // A failed invoice load rolls back the shared mapper's transaction before the
                // wrapped error leaves.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }

            // Runs before any write, so a duplicate order number raises 1BLL0005 or 1BLL0006 and
            // nothing is inserted.
            PurchaseOrderExist(orderNumber, invoice.IdCliente);
            // The loaded part details replace whatever Detalles the selected invoice carried.
            invoice.Detalles = SelectPartsDetails(idInvoice);

            if (invoice.Detalles != null && invoice.Detalles.Count > 0)
            {
                // Filters the details through SelectInvoiceDetailWithoutOrderDetails; for example,
                // four lines in and none out raises 1BLL0009 before any order is written, while
                // four in and one out gives an order with one detail line.
                lstPartsDetails = SelectInvoiceDetailWithoutOrderDetails(invoice.Detalles);

                if (lstPartsDetails.Count == 0)
                {
                    throw new SupplyTrackValidationException("1BLL0009");
                }

                CopyHeaderToPurchaseOrderFromInvoice(purchaseOrder, invoice, orderNumber);
                // The header commits in its own transaction before the details are added, so the
                // order id already exists if detail insertion fails afterwards.
                idPurchaseOrder = InsertPurchaseOrderHeader(purchaseOrder);
                InsertPurchaseOrdersDetails(idPurchaseOrder, lstPartsDetails);

                // The event object receives the new order id inside a using block and is disposed
                // when the block ends.
                using (PurchaseOrderCreatedFromInvoice purchaseOrderCreatedFromInvoice =
                    new PurchaseOrderCreatedFromInvoice())
                {
                    purchaseOrderCreatedFromInvoice.IdPurchaseOrder = idPurchaseOrder;
                }
            }
            else
            {
                // An invoice with no part details at all raises 1BLL0008, and no order header is
                // written.
                throw new SupplyTrackValidationException("1BLL0008");
            }

            return idPurchaseOrder;
        }

        /// <summary>
        /// Actualiza las ordenes de compra a partir de una factura de compra
        /// </summary>
        /// <param name="idFactura"></param>
        public void UpdatePurchaseOrderFromInvoice(Int32 idFactura)
        {
            IList<OrdenCompra> lstOrdenesCompra = null;
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            // Finds the orders linked to the invoice; each one whose creation mode is "F" gets its
            // header rewritten from the invoice, and orders with another mode are left untouched.
            lstOrdenesCompra = ordenCompraDAL.SelectPurchaseOrderByInvoice(idFactura);
            if (lstOrdenesCompra.Count > 0)
            {
                foreach (OrdenCompra elementItem in lstOrdenesCompra)
                {
                    // The invoice and the full order are reloaded on every iteration, so each
                    // order is updated from the invoice as stored at that moment.
                    FacturaCompraDAL invoicePurchaseDAL = new FacturaCompraDAL();
                    FacturaCompra invoice = new FacturaCompra();
                    OrdenCompra purchaseOrder = new OrdenCompra();
                    invoice = invoicePurchaseDAL.Select(idFactura);
                    purchaseOrder = ordenCompraDAL.Select(elementItem.IdOrdenCompra);
                    if (elementItem.ModoCreacion.Equals("F"))
                    {
                        // Copies the same header fields as CopyHeaderToPurchaseOrderFromInvoice
                        // except the dates, the creation mode and the order numbers, which keep
                        // their stored values.
                        purchaseOrder.Activo = invoice.Activo;
                        purchaseOrder.IdCompania = invoice.IdCompania;
                        purchaseOrder.IdFormaPago = invoice.IdFormaPago;
                        purchaseOrder.IdIncoterm = invoice.IdIncoterm;
                        purchaseOrder.IdMoneda = invoice.IdMoneda;
                        purchaseOrder.IdProveedor = invoice.IdProveedor;
                        purchaseOrder.IdUbicacionProveedor = invoice.IdUbicacionProveedor;
                        purchaseOrder.IdUbicacion = invoice.IdUbicacion;
                        purchaseOrder.IdUbicacionCompania = invoice.IdUbicacionCompania;
                        purchaseOrder.Login = invoice.Login;
                        purchaseOrder.Observaciones = invoice.Observaciones;
                        purchaseOrder.Tipo = invoice.Tipo.ToString();
                        purchaseOrder.TipoOrden = 'C';
                        // IdOrden is set from the listed order's id, so UpdatePurchaseOrder writes
                        // back to that same order.
                        purchaseOrder.IdOrden = elementItem.IdOrdenCompra;
                        ordenCompraDAL.UpdatePurchaseOrder(purchaseOrder);
                    }
                }
            }
        }
        #endregion

        #region [INSERT & UPDATE]

        /// <summary>
        /// Checks supplier location only when ValidationPICustomBrokerLocation returns true; the
        /// supplier and its location must then be found for the current company, otherwise 1BLL0010
        /// is raised.
        /// </summary>
        private void ValidateLocationsSupplierCurrent(FacturaCompra invoiceCurrent)
        {      
                if (ValidationPICustomBrokerLocation())
                {
                    UbicacionFinder ubicacionFinder = new UbicacionFinder();

                    IList<Ubicacion> lstUbicacion = null;
                    Boolean InvoiceType = false;

                    ubicacionFinder.IdCompany = idCompany;
                    ubicacionFinder.IdEntidadUbicacion = invoiceCurrent.IdProveedor;
                    ubicacionFinder.IdUbicacion = invoiceCurrent.IdUbicacionProveedor;
                    // A Tipo of 'S' passes true to SelectSupplier, and any other type passes
                    // false.
                    if (invoiceCurrent.Tipo == 'S') InvoiceType = true;

                    lstUbicacion = SelectSupplier(invoiceCurrent, ubicacionFinder, InvoiceType);

                    if (lstUbicacion.Count == 0)
                        throw new SupplyTrackValidationException("1BLL0010");
                }
        }

        /// <summary>
        /// Método para preparar a insertar una factura de compra.
        /// </summary>
        /// <returns></returns>
        private Int32 InsertInvoiceHeader(FacturaCompra invoiceCurrent)
        {
            FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
            invoiceDAL.Map = mapper;
            Int32 invoiceCurrentId = Int32.MinValue;
            // Validation runs before the transaction opens, so a broken rule leaves with
            // SupplyTrackValidationException and nothing is written.
            ValidateInvoiceHeader(invoiceCurrent);
            try
            {
                // Insert and commit form one transaction, and the id returned by Insert is the
                // method's result.
                mapper.BeginTransaction();
                invoiceCurrentId = invoiceDAL.Insert(invoiceCurrent);
                mapper.CommitTransaction();

            }
            catch (SupplyTrackException sTException)
            {
                // A SupplyTrackException is rethrown after rollback, and the rollback is attempted
                // only when a session exists.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw sTException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Other errors are wrapped with the connection, the login and the request URL.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return invoiceCurrentId;
        }

        /// <summary>
        /// Public entry point for manual authorization or rejection; it always passes automatic =
        /// false, so the serial number check and the header validation are never skipped on this
        /// path.
        /// </summary>
        public void Authorize(Int32 idInvoice, String razon, Boolean authorize,
            String strPlantilla, String[] arrArchivos, String[] strReporte)
        {
            Authorize(idInvoice, razon, authorize, strPlantilla, arrArchivos, strReporte, false);
        }
        /// <summary>
        /// Método para autorizar o rechazar una factura de compra.
        /// </summary>
        private void Authorize(Int32 idInvoice, String razon, Boolean authorize,
            String strPlantilla, String[] arrArchivos, String[] strReporte, Boolean automatic)
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            
            // The invoice is reloaded by id, so changes the caller holds in memory are not used;
            // the authorization date, the authorizer and the reason are set on every call, for
            // rejection too.
            FacturaCompra invoiceAuthorize = SelectInvoice(idInvoice);
            invoiceAuthorize.FechaAutorizacion = DateTime.Now;

            invoiceAuthorize.AutorizadoPor = this.login;
            invoiceAuthorize.Motivo = razon;
            String actionNotitication = String.Empty;

            if (authorize)
            {
                Settings setting = new Settings();
                // Company settings are read only on the authorize branch; the serial check is
                // skipped only when automatic is true and
                // AuthorizeAutomaticallyPurchasesInvoicesIgnoreException is set, so automatic
                // false always checks, and automatic true with the setting off also checks.
                setting = settingsBLL.SelectCompany(li.IdCompany);
                //IL-223, Authorization via integration should not verify if all imported part has a serial number registered
                if (!automatic || !setting.AuthorizeAutomaticallyPurchasesInvoicesIgnoreException)
                {
                    ValidateRequiredSerialNumber(idInvoice);
                }
                // Status '1' marks authorization and '2' marks rejection; both are saved by
                // UpdateInvoiceHeader below.
                invoiceAuthorize.Status = '1';
                // The estimated pay date comes from the authorization date and the payment form,
                // and only when a payment form id above zero is set; otherwise the stored value
                // stays.
                if (invoiceAuthorize.IdFormaPago > 0) invoiceAuthorize.FechaEstimadaPago = this.CalculatePayDate(invoiceAuthorize.FechaAutorizacion.Value, invoiceAuthorize.IdFormaPago);
                actionNotitication = "Autorizar";
            }
            else
            {
                invoiceAuthorize.Status = '2';
                // Rejection also sets IndicadorEstado to "O"; authorization leaves it as loaded.
                invoiceAuthorize.IndicadorEstado = "O";
                actionNotitication = "Rechazar";
            }

            // Saving goes through UpdateInvoiceHeader, which revalidates the header unless the
            // same automatic-with-setting case applies and, if the invoice is not active, also
            // deletes it logically.
            UpdateInvoiceHeader(invoiceAuthorize, automatic);

            // Exactly one event is raised per call: transit invoices first, then miscellaneous
            // ones, and any other invoice gets the fiscal event; the same events fire for
            // authorization and for rejection.
            if (invoiceAuthorize.TransitType.HasValue && invoiceAuthorize.TransitType.Value)
            {
                using (PurchasetransitInvoiceAuthorized inivoiceAuthorized = new PurchasetransitInvoiceAuthorized())
                {
                    inivoiceAuthorized.IdPurchaseInvoice = invoiceAuthorize.IdFactura;
                }
            }
            else if (invoiceAuthorize.TypeMiscelaneous.HasValue && invoiceAuthorize.TypeMiscelaneous.Value)
            {
                using (PurchaseInvoiceAuthorized inivoiceAuthorized = new PurchaseInvoiceAuthorized())
                {
                    inivoiceAuthorized.IdPurchaseInvoice = invoiceAuthorize.IdFactura;
                }
            }
            else
            {
                using (PurchaseFiscalInvoiceAuthorized inivoiceAuthorized = new PurchaseFiscalInvoiceAuthorized())
                {
                    inivoiceAuthorized.IdPurchaseInvoice = invoiceAuthorize.IdFactura;
                }
            }

            // Notifications go out only on rejection: type 'S' uses the "FS" key, and any other
            // type uses "FC".
            if (!authorize)
            {
                if (invoiceAuthorize.Tipo == 'S')
                    SendNotificaction("FS", actionNotitication,
                        idInvoice, strPlantilla, arrArchivos, strReporte);
                else
                    SendNotificaction("FC", actionNotitication,
                     idInvoice, strPlantilla, arrArchivos, strReporte);
            }
            //IL-223, Update auto attibutes only when autorizing
            if (authorize && automatic)
            {
                // After an automatic authorization, a second update sends a new object carrying
                // only the id, a fresh timestamp, the authorizer and AuthorizedAuto = true through
                // UpdateAutorizacion; this timestamp can differ slightly from the one saved above.
                FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
                invoiceAuthorize = new FacturaCompra();
                invoiceAuthorize.IdFactura = idInvoice;
                invoiceAuthorize.FechaAutorizacion = DateTime.Now;
                invoiceAuthorize.AutorizadoPor = this.login;
                invoiceAuthorize.AuthorizedAuto = true;
                invoiceDAL.UpdateAutorizacion(invoiceAuthorize);
            }
        }



        /// <summary>
        /// Verifies that the serial numbers required in the invoice are filled in
        /// </summary>
        private void ValidateRequiredSerialNumber(Int32 idInvoice)
        {
            IList<FacturaDetalleCompra> lstDetalleFacturaCompras = null;
            // For each part line, checks whether the part requires serial numbers and, if so,
            // loads its registered serial rows; any row whose number is blank after trimming
            // raises 1BLL132.
            lstDetalleFacturaCompras = SelectPartsDetails(idInvoice);
            PartModelSerialNumberFinder serialNumberFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberDAL partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            bool partRequiresNumberSeries = false;
            foreach (FacturaDetalleCompra element in lstDetalleFacturaCompras)
            {
                // One finder is reused and its detail id overwritten on each pass, so each query
                // sees only the current line.
                serialNumberFinder.IdInvoiceDetail = element.IdDetalleFactura;
                partRequiresNumberSeries = ValidatePartSerialNumbers(element.IdParte);

                if (partRequiresNumberSeries)
                {
                    // Only existing serial rows are inspected; a line with no serial rows raises
                    // nothing here.
                    foreach (PartModelSerialNumber partModelSerialNumbers in partModelSerialNumberDAL.Select(serialNumberFinder))
                    {
                        if (partModelSerialNumbers.SerialNumber.Trim() == string.Empty)
                        {
                            throw new SupplyTrackValidationException("1BLL132");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Valida que la factura esté actica
        /// </summary>
        /// <param name="invoiceCurrent"></param>
        private void ValidateActiv(FacturaCompra invoiceCurrent)
        {
            // An inactive invoice passes only when EstatusEmbarque is 1, and any other status
            // raises 1BLL0001; active invoices are not checked further.
            if (invoiceCurrent.Activo == false)
            {
                if (invoiceCurrent.EstatusEmbarque != 1)
                    throw new SupplyTrackValidationException("1BLL0001");
            }
        }

        /// <summary>
        /// Valida que la información obligatoria en el encabezado no venga vacía.
        /// </summary>
        /// <param name="invoiceCurrent"></param>
        private void ValidateInvoiceHeaderFields(FacturaCompra invoiceCurrent)
        {
            // Checks run in a fixed order and stop at the first failure, so an invoice missing
            // both supplier and currency reports only 1BLL0012; NumeroFactura and Login must be
            // non-null for Equals to be called.
            if (invoiceCurrent.NumeroFactura.Equals(String.Empty))
            {
                throw new SupplyTrackValidationException("1BLL0011");
            }
            // Ids below 1 count as missing, so 0 and negative values such as Int32.MinValue are
            // rejected.
            if (invoiceCurrent.IdProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL0012");
            }
            if (invoiceCurrent.IdCliente < 1)
            {
                throw new SupplyTrackValidationException("1BLL0013");
            }
            if (invoiceCurrent.IdUbicacionCliente < 1)
            {
                throw new SupplyTrackValidationException("1BLL0014");
            }
            if (invoiceCurrent.IdUbicacionProveedor < 1)
            {
                throw new SupplyTrackValidationException("1BLL0015");
            }
            if (invoiceCurrent.Login.Equals(String.Empty))
            {
                throw new SupplyTrackValidationException("1BLL0016");
            }
            if (invoiceCurrent.IdMoneda < 1)
            {
                throw new SupplyTrackValidationException("1BLL0017");
            }
            if (invoiceCurrent.IdIncoterm < 1)
            {
                throw new SupplyTrackValidationException("1BLL0018");
            }
            if (invoiceCurrent.IdEntidadDestino < 1)
            {
                throw new SupplyTrackValidationException("1BLL0019");
            }
            if (invoiceCurrent.IdUbicacion < 1)
            {
                throw new SupplyTrackValidationException("1BLL0020");
            }
            if (invoiceCurrent.FechaFactura.Equals(null))
            {
                throw new SupplyTrackValidationException("1BLL0021");
            }
            // The currency factor must be strictly positive; 0 raises 1BLL0022.
            if (invoiceCurrent.FactorMoneda <= 0)
            {
                throw new SupplyTrackValidationException("1BLL0022");
            }
        }

        /// <summary>
        /// Se agrupan métodos de validación en uno solo
        /// </summary>
        /// <param name="invoiceCurrent"></param>
        private void ValidateInvoiceHeader(FacturaCompra invoiceCurrent)
        {
            // Field checks run first, so the later supplier location check always sees supplier
            // and location ids of at least 1.
            ValidateInvoiceHeaderFields(invoiceCurrent);
            ValidateActiv(invoiceCurrent);
            ValidateLocationsSupplierCurrent(invoiceCurrent);
            ValidateRetentions(invoiceCurrent);
        }

        /// <summary>
        /// Validates that there are no repeated retentions.
        /// </summary>
        /// <param name="invoiceCurrent"></param>
        private void ValidateRetentions(FacturaCompra invoiceCurrent)
        {
            // Null or empty retention lists pass without checks.
            if (invoiceCurrent.LstRetentions != null && invoiceCurrent.LstRetentions.Count>0)
            {
               // The cast requires LstRetentions to hold a List<RelRetentionInvoice> instance;
               // another IList implementation would raise InvalidCastException.
               List<RelRetentionInvoice> retentions = (List<RelRetentionInvoice>)invoiceCurrent.LstRetentions;
               foreach (RelRetentionInvoice retention in retentions)
               {
                   // Counts the lines sharing the current retention id; for example, ids 3, 5, 3
                   // give a count of 2 for the first 3 and raise BLL333, while 3, 5, 7 pass.
                   if (retentions.FindAll(delegate(RelRetentionInvoice tx)
                   {
                       return tx.IdRetention == retention.IdRetention;
                   }).Count > 1)
                   {
                       throw new SupplyTrackValidationException("BLL333");
                   }
               }
           }
        }

        /// <summary>
        /// Método para actualizar la cabecera de la factura.
        /// </summary>
        /// <param name="invoiceCurrent"></param>
        /// <returns></returns>
        private Int32 UpdateInvoiceHeader(FacturaCompra invoiceCurrent, Boolean automatic)
        {
            FacturaCompraDAL invoiceDAL = new FacturaCompraDAL();
            invoiceDAL.Map = mapper;
            Int32 idInvoice = Int32.MinValue;
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings setting = new Settings();
            // Company settings are read on every call, and header validation is skipped only when
            // automatic is true and the ignore-exceptions setting is on.
            setting = settingsBLL.SelectCompany(li.IdCompany);
            //IL-223, Authorization via integration should not verify conditions
            if (!automatic || !setting.AuthorizeAutomaticallyPurchasesInvoicesIgnoreException)
                ValidateInvoiceHeader(invoiceCurrent);
            try
            {
                // The update commits in its own transaction and the logical delete below uses a
                // second one, so a failing delete leaves the update saved.
                mapper.BeginTransaction();
                invoiceDAL.Update(invoiceCurrent);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + ex.Message);
            }

            // Any invoice whose Activo is not true is logically deleted right after being saved.
            if (invoiceCurrent.Activo != true)
            {
                try
                {
                    mapper.BeginTransaction();
                    invoiceDAL.LogicalDelete(invoiceCurrent.IdFactura);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:LogicalDelete;\n" + ex.Message);
                }
            }
            // The returned id is the one already on the passed object, not a value from the DAL.
            idInvoice = invoiceCurrent.IdFactura;
            return idInvoice;
        }


        /// <summary>
        /// Método para actualizar las relaciones de la factura de compra.
        /// </summary>
        /// <param name="invoice"></param>
        public void UpdatePurchaseInvoiceRelations(FacturaCompra invoice)
        {
            FacturaCompraDAL facturaDAL = new FacturaCompraDAL();
            facturaDAL.Map = mapper;
            try
            {
                // Single DAL call in its own transaction; on failure it is rolled back and
                // rethrown with the inner message.
                mapper.BeginTransaction();
                facturaDAL.UpdatePurchaseInvoiceRelations(invoice);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:UpdatePurchaseInvoiceRelations;\n" + ex.Message);
            }
        }


        #endregion //[INSERT & UPDATE]

        #region [SEARCH]

        /// <summary>
        /// Realiza una búsqueda de facturas de compra utilizado principalmente para verificar duplicados
        /// </summary>
        /// <param name="idCompania"></param>
        /// <param name="idProveedor"></param>
        /// <param name="numberInvoice"></param>
        /// <returns></returns>
        public IList<FacturaCompra> FindInvoice(int idCompania, int idProveedor, string numberInvoice)
        {
            FacturaCompraDAL FacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompraDAL.Map = mapper;

            FacturaFinder finder = new FacturaFinder();
            IList<FacturaCompra> lstFacturaCompras = null;

            // Filters by company, supplier and invoice folio with ExactNumber set, so a caller can
            // find an existing invoice with the same number for the same supplier.
            finder.IdCompania = idCompania;
            finder.IdProveedor = idProveedor;
            finder.Folio = numberInvoice;
            finder.ExactNumber = true;
            // Tipo is set to a space character rather than to a specific invoice type.
            finder.Tipo = ' ';

            try
            {
                lstFacturaCompras = FacturaCompraDAL.Select(finder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            // The DAL's list is returned as is; this method leaves the duplicate decision to its
            // caller.
            return lstFacturaCompras;
        }
        #endregion //[SEARCH]

    }
}
