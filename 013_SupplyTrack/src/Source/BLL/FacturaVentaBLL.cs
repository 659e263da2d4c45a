/*
 * Holds the business rules for sale invoices: header validation, saving a header together with its
 * retention rows, and recomputing stored totals. Insert first runs InsertInvoice, which validates,
 * inserts the header and its retentions in one mapper transaction and commits. It then runs
 * CalculateInvoice, which pulls charge values from FacturaBLL, recomputes material, service, tax,
 * total and dollar amounts, and writes them back. Update reloads the stored invoice and recomputes
 * the shipment status from invoiced versus shipped quantities. It then validates, keeps protected
 * fields from the stored copy and syncs retentions by type in one transaction. All DAL objects are
 * bound to the shared mapper, so helpers either open their own short transaction or join one that
 * is already open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using SupplyTrack.DAL;
using SupplyTrack.DAL.DaoBase;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Resources;
using System.Xml.XPath;
using SupplyTrack.Support;
//using SupplyTrack.Xml; (declared by no file)
using BrimelorD.Logic;
using SupplyTrack.Mailing;
using System.Web;
using Microsoft.ApplicationBlocks.Data;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using Brimelor;
using InventoryEngine;
using System.Web.Configuration;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SqlMap;
using IBatisNet.DataMapper.TypeHandlers;



namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic for sale invoices.
    /// </summary>
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, System.Int32, FacturaFinder>
    {

        #region Attributes

        protected ResourceManager LocRM;

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the mapper that every DAL object in this class is bound to, so callers can see
        /// or share the same session.
        /// </summary>
        public ISqlMapper Mapper
        {
            get { return mapper; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Assigns the inherited permission codes: add and apply share one code, and access, search
        /// and approve each get their own.
        /// </summary>
        public FacturaVentaBLL(LoginInfo info)
            : base(info)
        {
            add = apply = "746";
            access = "742";
            search = "747";
            approve = "1144";
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Search the header of invoice from the table of database .
        /// </summary>
        /// <param name="idInvoice">The identifier of invoice.</param>
        /// <returns>
        /// Returns the invoice.
        /// </returns>
        private FacturaVenta SelectInvoiceHeader(int idInvoice)
        {
            // Variable definitions
            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            // The DAL is bound to the shared mapper, so the read below runs in the session this
            // method opens.
            invoiceDAL.Map = mapper;
            FacturaVenta invoice = new FacturaVenta();


            // Instructions to search invoice from the table.
            try
            {
                // The read is wrapped in its own transaction. A null result is turned into
                // validation error 1BLL108 only after the commit, so no rollback is needed for
                // that case.
                mapper.BeginTransaction();
                invoice = invoiceDAL.Select(idInvoice);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Unexpected errors are wrapped together with the connection, the user login and
                // the current request URL, so this path relies on HttpContext.Current being
                // available.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            if (invoice == null)
            {
                throw new SupplyTrackValidationException("1BLL108");
            }

            return invoice;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Creates a Sale Invoice Records
        /// </summary>
        /// <remarks>
        /// It inserts the invoice with its retentions, then calculates the amounts of the invoice and stores them in the database.
        /// </remarks>
        /// <param name="invoice">Sale Invoice that is to be created.</param>
        /// <returns>ID of created invoice.</returns>
        public new int Insert(FacturaVenta invoice, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            // InsertInvoice commits the header and retentions before CalculateInvoice runs. A
            // failure during calculation therefore leaves the inserted rows in place with their
            // uncalculated amounts.
            int invoiceID = 0;

            invoiceID = InsertInvoice(invoice);
            // CalculateInvoice relies on InsertInvoice having written the new IdFactura back onto
            // the same invoice object.
            CalculateInvoice(invoice);

            return invoiceID;

        }

        public new void Update(FacturaVenta invoice, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            // SelectInvoice throws 1BLL0004 for ids below 1 before this check is reached. A null
            // or non-positive stored id then gives 1BLL0003.
            FacturaVenta pInvoice = SelectInvoice(invoice.IdFactura);

            if (pInvoice == null || pInvoice.IdFactura < 1) throw new SupplyTrackValidationException("1BLL0003");

            // The shipment status is recomputed from the database before validation, because
            // ValidateActiv decides on EstatusEmbarque and would otherwise trust the caller's
            // value.
            invoice.EstatusEmbarque = CalculateEstatusEmbarque(invoice.IdFactura);

            ValidateInvoiceHeader(invoice);

            // Authorization data, status, estimated payment date and creation mode are taken from
            // the stored row, so this update path cannot change them.
            invoice.FechaAutorizacion = pInvoice.FechaAutorizacion;
            invoice.AutorizadoPor = pInvoice.AutorizadoPor;
            invoice.Motivo = pInvoice.Motivo;
            invoice.Status = pInvoice.Status;
            invoice.FechaEstimadaPago = pInvoice.FechaEstimadaPago;
            invoice.ModoCreacion = pInvoice.ModoCreacion;

            // Material, service and tax amounts are also kept from the stored row. Total is not
            // copied, so the caller's Total is what ValorDolar is computed from below.
            invoice.ValorMateriales = pInvoice.ValorMateriales;
            invoice.ValorServicios = pInvoice.ValorServicios;
            invoice.Impuestos = pInvoice.Impuestos;


            // When the customer is the company itself, the company location is forced to the
            // customer location. InsertInvoice applies the same rule.
            if (invoice.IdCliente == idCompany)
                invoice.IdUbicacionCompania = invoice.IdUbicacionCliente;

            var invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;
            try
            {
                // One transaction covers the retention sync and the header update, so they commit
                // or roll back together.
                mapper.BeginTransaction();
                decimal totalRetention = 0.0m;

                // Loads the stored retention rows for this invoice, matched through SecondaryId.
                // The result is cast to List so Find and FindAll can be used, and a null result
                // counts as no stored rows.
                List<RelRetentionInvoice> lstRelRetentionInvoice = (List<RelRetentionInvoice>)SelectRelRetentionInvoiceDAL(new RelFinder { SecondaryId = invoice.IdFactura });

                if (lstRelRetentionInvoice == null)
                    lstRelRetentionInvoice = new List<RelRetentionInvoice>();

                // Each incoming retention is matched to a stored row by IdRetentionType. A match
                // has its amount overwritten, and a non-match is inserted with this invoice id and
                // receives its new row id. Example: stored types {1,2} and incoming {2,3} update
                // type 2 and insert type 3.
                foreach (RelRetentionInvoice retention in invoice.LstRetentions)
                {
                    RelRetentionInvoice rel_invoice;

                    rel_invoice = lstRelRetentionInvoice.Find(delegate(RelRetentionInvoice rrelGuardado)
                    {
                        return rrelGuardado.IdRetentionType == retention.IdRetentionType;
                    });

                    if (rel_invoice != null)
                    {
                        rel_invoice.Amount = retention.Amount;
                        UpdateRelRetentionInvoiceDAL(rel_invoice);
                    }
                    else
                    {
                        retention.IdInvoice = invoice.IdFactura;
                        retention.IdRelRetentionInvoice = InsertRelRetentionInvoiceDAL(retention);
                    }

                    // The running total sums incoming amounts only. For example, amounts 10 and 5
                    // give Retenciones = 15, whatever was stored before.
                    totalRetention = totalRetention + retention.Amount;
                }

                // Deletes stored rows whose type no longer appears among the incoming retentions.
                // In the example above, type 1 is removed here.
                foreach (RelRetentionInvoice item in lstRelRetentionInvoice.FindAll(delegate(RelRetentionInvoice rrelGuardado)
                    {
                        return invoice.LstRetentions.Find(delegate(RelRetentionInvoice rrelActual)
                        {
                            return rrelActual.IdRetentionType == rrelGuardado.IdRetentionType;
                        }) == null;
                    }))
                {
                    RelRetentionInvoice rel_invoice = item;

                    DeleteRelRetentionInvoiceDAL(rel_invoice.IdRelRetentionInvoice);
                }

                invoice.Retenciones = totalRetention;
                // Dollar value is Total times FactorMoneda. For example, 1000 × 0.05 = 50.
                invoice.ValorDolar = invoice.Total * invoice.FactorMoneda;
                UpdateExchangeRateforDatefactura(invoice);
                invoiceDAL.Update(invoice);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // A SqlException whose message contains BLL335 becomes the validation exception
                // BLL335. Any other error is rethrown as a plain Exception that carries only the
                // original message text.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                if (ex is System.Data.SqlClient.SqlException &&
                    ex.Message.Contains("BLL335"))
                    throw new SupplyTrackValidationException("BLL335");

                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + ex.Message);
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// Check if exist and return sale invoices with all its details..
        /// </summary>
        /// <param name="id">Representing the identifier of the invoice .</param>
        /// <returns>Returns the invoice of Sale.</returns>
        private FacturaVenta SelectInvoice(int id)
        {
            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;
            FacturaVenta invoice = null;

            // Ids below 1 are rejected with 1BLL0004 before any database call. The DAL result is
            // returned as is, so the caller must handle a null.
            if (id < 1) throw new SupplyTrackValidationException("1BLL0004");

            try
            {
                invoice = invoiceDAL.Select(id);
            }
            catch (Exception ex)
            {
                // No transaction is opened here. The rollback only touches a session a caller
                // already started.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }

            return invoice;
        }

        /// <summary>
        /// Calculates the shipment status of the invoice.
        /// </summary>
        /// <param name="idInvoice">The identifier of the invoice.</param>
        /// <returns>The shipment status.</returns>
        private int CalculateEstatusEmbarque(int idInvoice)
        {
            int status = 0;

            // The shipment status comes entirely from CalculateOrders: 4 means no details, and
            // otherwise the result of ComparaValores.
            status = CalculateOrders(idInvoice);

            return status;
        }

        /// <summary>
        /// Compares the invoiced quantities against the quantities shipped on the related orders.
        /// </summary>
        /// <param name="idInvoice">The identifier of the invoice.</param>
        /// <returns>The shipment status.</returns>
        private int CalculateOrders(int idInvoice)
        {
            // Loads the invoice details for the given id. For each detail it sums the shipped UMP
            // quantity of every linked order detail and the invoiced UMP quantity. The two totals
            // are then compared.
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            FacturaDetalleCompraDAL invoiceDetailDAL = new FacturaDetalleCompraDAL();
            invoiceDetailDAL.Map = mapper;
            FacturaDetalleOrdenDetalleDAL relOrderDAL = new FacturaDetalleOrdenDetalleDAL();
            relOrderDAL.Map = mapper;
            FacturaDetalleOrdenDetalleFinder relOrderFinder = new FacturaDetalleOrdenDetalleFinder();
            IList<FacturaDetalleOrdenDetalle> lstRelOrders = null;
            IList<FacturaDetalleCompra> lstInvoiceDetails = null;
            // Default status returned when the invoice has no details.
            int status = 4;
            decimal totalInvoice = 0m;
            decimal totalOrders = 0m;

            finder.IdFactura = idInvoice;
            finder.Culture = this.Culture;

            try
            {
                lstInvoiceDetails = invoiceDetailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message);
            }

            foreach (FacturaDetalleCompra invoiceDetail in lstInvoiceDetails)
            {
                // The same finder and list variable are reused for every detail. Only the detail
                // id changes between iterations.
                relOrderFinder.IdDetalleFactura = invoiceDetail.IdDetalleFactura;

                try
                {
                    lstRelOrders = relOrderDAL.Select(relOrderFinder);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
                }

                // Example: a detail of 10 UMP linked to shipments of 4 and 3 adds 10 to
                // totalInvoice and 7 to totalOrders.
                foreach (FacturaDetalleOrdenDetalle relOrder in lstRelOrders)
                    totalOrders += relOrder.CantidadEmbarcadaUMP;

                totalInvoice += invoiceDetail.CantidadUMP;
            }

            // The comparison runs only when at least one detail was found. Otherwise status stays
            // 4.
            if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
                status = ComparaValores(totalInvoice, totalOrders);

            return status;
        }

        /// <summary>
        /// Compares the invoice total against the orders total.
        /// </summary>
        /// <param name="TotalFactura">The invoiced quantity.</param>
        /// <param name="TotalOrdenes">The shipped quantity.</param>
        /// <returns>The shipment status.</returns>
        private int ComparaValores(decimal TotalFactura, decimal TotalOrdenes)
        {
            int status = 0;

            // The checks run in order and later ones override earlier ones. (10,10) gives 3,
            // (10,4) gives 2 and (10,0) gives 1. (0,0) gives 1 because the zero check overrides
            // the equality. Shipped above invoiced, such as (5,8), keeps 0.
            if (TotalOrdenes == TotalFactura) status = 3;
            if (TotalFactura > TotalOrdenes) status = 2;
            if (TotalOrdenes == 0m) status = 1;

            return status;
        }

        /// <summary>
        /// This function deletes a relation Document.
        /// </summary>
        /// <param name="idInvoice">Represents the identifier of the invoice whose document relations are deleted.</param>
        private void deleteRelationInvoiceDetailsDocument(int idInvoice)
        {
            try
            {
                // Builds a finder for the service details of the invoice. Each of them then has
                // its document relation logically deleted, one at a time.
                FacturaDetalleFinder finder = new FacturaDetalleFinder();


                finder.Culture = this.Culture;
                finder.IdFactura = idInvoice;

                IList<FacturaDetalleServicio> lstinvoice = SelectServiceInvoiceDetailsDAL(finder);

                // Each deletion runs through the shared mapper, so it belongs to whatever session
                // the caller has open.
                foreach (FacturaDetalleServicio invoice in lstinvoice)
                    LogicalDeleteRelFacturaDetalleServicioDocumentoDAL(invoice.IdDetalleFacturaServicio);

            }
            catch (SupplyTrackException ex)
            {
                // On failure, any open session is rolled back before rethrowing. Work done earlier
                // in the caller's transaction is discarded as well.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select of database Invoice Detail by Invoice.
        /// </summary>
        /// <remarks>
        /// Tier:DAL; Location:FacturaVentaBLL;
        /// Class:FacturaDetalleServicioDAL;
        /// Method:Select;
        /// </remarks>
        /// <returns>List of Invoice Detail.</returns>
        private IList<FacturaDetalleServicio> SelectServiceInvoiceDetailsDAL(FacturaDetalleFinder finder)
        {
            try
            {
                // Binding to the shared mapper lets the select run inside the caller's open
                // session, if there is one.
                FacturaDetalleServicioDAL facDetServDAL = new FacturaDetalleServicioDAL();

                facDetServDAL.Map = mapper;

                return facDetServDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL; Class:FacturaDetalleServicioDAL; Method:Select; " + ex.Message);
            }
        }

        /// <summary>
        /// This function deletes a document related with a specific Factura detail 
        /// </summary>
        /// <param name="idFacturaDetalleServicio">Represents the identifier of the service detail of the Factura.</param>
        private void LogicalDeleteRelFacturaDetalleServicioDocumentoDAL(int idFacturaDetalleServicio)
        {
            try
            {
                // The relation is identified only by the service detail id, so the logical delete
                // targets every document link of that detail in the DAL's sense.
                RelFacturaDetalleServicioDocumentoDAL relDocDAL = new RelFacturaDetalleServicioDocumentoDAL();
                RelFacturaDetalleServicioDocumento rel = new RelFacturaDetalleServicioDocumento();
                rel.IdDetalleServicio = idFacturaDetalleServicio;
                relDocDAL.Map = mapper;
                relDocDAL.LogicalDelete(rel);

            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL; Class:FacturaDetalleServicioDAL; Method:LogicalDelete; " + e.Message);
            }
        }

        /// <summary>
        /// Update an invoice.
        /// <remarks>
        /// Tier         : BLL
        /// Class        : FacturaVentaBLL
        /// Method       : UpdateInvoiceDAL
        /// </remarks>
        /// </summary>      
        /// <param name="invoice">The invoice that will be updated</param>
        private void UpdateInvoiceDAL(FacturaVenta invoice)
        {
            try
            {
                // Writes the header without starting a transaction. Atomicity depends on the
                // caller's session.
                var invoiceDAL = new FacturaVentaDAL();
                invoiceDAL.Map = mapper;
                invoiceDAL.Update(invoice);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL; Class:FacturaVentaDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// This function deletes a relation sale order.
        /// </summary>
        /// <param name="idInvoice">Represents the identifier of the invoice whose order relations are deleted.</param>
        private void deleteRelationSaleInvoiceDetailsOrderDetails(int idInvoice)
        {
            try
            {
                // Looks up the sale details of the invoice. For each one it physically removes the
                // link rows to sale order details.
                FacturaDetalleFinder finder = new FacturaDetalleFinder();

                finder.Culture = this.Culture;
                finder.IdFactura = idInvoice;

                IList<FacturaDetalleVenta> lstInvoiceDetails = SelectSaleInvoiceDetailsDAL(finder);

                foreach (FacturaDetalleVenta invoiceDetails in lstInvoiceDetails)
                    PhysicalDeleteRelationSaleOrdersDetail(invoiceDetails.IdDetalleFactura);



            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select of database Invoice Detail by Invoice.
        /// <remarks>
        /// Tier:DAL; Location: FacturaVentaBLL.cs;
        /// Class: FacturaDetalleCompraDAL;
        /// Method: Select;
        /// </remarks>
        /// <returns>List of Invoice Detail.</returns>
        /// </summary>
        private IList<FacturaDetalleVenta> SelectSaleInvoiceDetailsDAL(FacturaDetalleFinder finder)
        {
            try
            {
                // Binding to the shared mapper lets the select run inside the caller's open
                // session, if there is one.
                FacturaDetalleVentaDAL invdetventDAL = new FacturaDetalleVentaDAL();

                invdetventDAL.Map = mapper;

                return invdetventDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL.cs; Class: FacturaDetalleCompraDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Insert New Invoice.
        /// </summary>
        /// <returns>ID of the invoice.</returns>
        private int InsertInvoice(FacturaVenta invoice)
        {
            var invDAL = new FacturaVentaDAL();
            var invoiceFinder = new FacturaFinder();
            invDAL.Map = mapper;
            // Validation runs before the insert transaction opens. Its location check opens and
            // commits a transaction of its own, and header validation may assign the invoice
            // number.
            ValidateInvoiceHeader(invoice);


            if (invoice.IdCliente == idCompany)
                invoice.IdUbicacionCompania = invoice.IdUbicacionCliente;

            try
            {
                mapper.BeginTransaction();
                // The DAL returns the new id, which is stored on the invoice so that the retention
                // rows and the later calculation can refer to it.
                invoice.IdFactura = invDAL.Insert(invoice);

                foreach (RelRetentionInvoice retention in invoice.LstRetentions)
                {
                    // Every retention row is tied to the new invoice and keeps its own new row id.
                    // Duplicate types were already rejected by ValidateRetentions.
                    retention.IdInvoice = invoice.IdFactura;
                    retention.IdRelRetentionInvoice = InsertRelRetentionInvoiceDAL(retention);
                }

                mapper.CommitTransaction();

                // The SalesInvoiceCreated object is built only after the commit and given the new
                // id. It is disposed when the block ends.
                using (SupplyTrack.Events.SalesInvoiceCreated invoiceCreatedEvent = new SupplyTrack.Events.SalesInvoiceCreated())
                {
                    invoiceCreatedEvent.IdSalesInvoice = invoice.IdFactura;
                }
            }
            catch (Exception ex)
            {
                // The same BLL335 mapping as in Update applies. Other errors are rethrown with the
                // message text only.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                if (ex is System.Data.SqlClient.SqlException &&
                    ex.Message.Contains("BLL335"))
                    throw new SupplyTrackValidationException("BLL335");

                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaVentaDAL; Method:Insert;\n" + ex.Message);
            }

            return invoice.IdFactura;
        }

        /// <summary>
        /// Validates the invoice header.
        /// </summary>
        /// <param name="currentInvoice">The Invoice to be validated.</param>
        private void ValidateInvoiceHeader(FacturaVenta currentInvoice)
        {
            // The order matters. Field checks come first and may assign the invoice number,
            // followed by the active check, the customer location check and the duplicate
            // retention check. The first failure stops the rest.
            ValidateInvoiceHeaderFields(currentInvoice);
            ValidateActiv(currentInvoice);
            ValidateLocationsCustomerCurrent(currentInvoice);
            ValidateRetentions(currentInvoice);
        }

        /// <summary>
        /// Validates the retentions of invoice.
        /// </summary>
        /// <param name="invoiceCurrent">The invoice.</param>
        private void ValidateRetentions(FacturaVenta invoiceCurrent)
        {
            // An empty or null retention list passes. The cast through object requires the runtime
            // list to be a List of RelRetentionInvoice.
            if (invoiceCurrent.LstRetentions != null &&
                    invoiceCurrent.LstRetentions.Count > 0)
            {
                List<RelRetentionInvoice> rels = (List<RelRetentionInvoice>)(object)invoiceCurrent.LstRetentions;

                foreach (RelRetentionInvoice retention in rels)
                {
                    // Each entry counts the entries that share its type. For types [1,2,1], the
                    // first entry finds two and BLL333 is thrown.
                    if (rels.FindAll(
                        delegate(RelRetentionInvoice rrel)
                        {
                            return rrel.IdRetentionType == retention.IdRetentionType;
                        }).Count > 1)
                    {
                        throw new SupplyTrackValidationException("BLL333");
                    }
                }
            }
        }

        /// <summary>
        /// Validates the invoice header fields.
        /// </summary>
        /// <param name="currentInvoice">The invoice.</param>
        /// 
        private void ValidateInvoiceHeaderFields(FacturaVenta currentInvoice)
        {
            // An empty number is filled only when the sales numbering pattern exists and is
            // automatic. The next number is drawn during validation, before anything is saved, and
            // this also happens on the Update path.
            if (string.IsNullOrEmpty(currentInvoice.NumeroFactura))
            {
                var bllNumber = new NumberPatternBLL(li);

                NumberPattern pattern = bllNumber.SearchPatternFor(InvoiceObjectType.Sales);

                if (pattern != null && pattern.Automatic)
                {
                    currentInvoice.NumeroFactura = bllNumber.NextInvoiceNumber(pattern);
                }
            }

            // Still empty means a manual pattern or no pattern, which is reported as 1BLL0011.
            if (string.IsNullOrEmpty(currentInvoice.NumeroFactura)) 
            {
                throw new SupplyTrackValidationException("1BLL0011");
            }
            // Each required id must be at least 1 and has its own code. The first failing check
            // decides which code the caller sees.
            if (currentInvoice.IdProveedor < 1) throw new SupplyTrackValidationException("1BLL0012");
            if (currentInvoice.IdCliente < 1) throw new SupplyTrackValidationException("1BLL0013");
            if (currentInvoice.IdUbicacionCliente < 1) throw new SupplyTrackValidationException("1BLL0014");
            if (currentInvoice.IdUbicacionProveedor < 1) throw new SupplyTrackValidationException("1BLL0015");
            if (currentInvoice.Login.Equals(string.Empty)) throw new SupplyTrackValidationException("1BLL0016");
            if (currentInvoice.IdMoneda < 1) throw new SupplyTrackValidationException("1BLL0017");
            if (currentInvoice.IdIncoterm < 1) throw new SupplyTrackValidationException("1BLL0018");
            if (currentInvoice.IdEntidadDestino < 1) throw new SupplyTrackValidationException("1BLL0019");
            if (currentInvoice.IdUbicacion < 1) throw new SupplyTrackValidationException("1BLL0020");
            if (currentInvoice.FechaFactura.Equals(null)) throw new SupplyTrackValidationException("1BLL0021");
            // The currency factor must be strictly positive because it multiplies Total to give
            // ValorDolar.
            if (currentInvoice.FactorMoneda <= 0.0m) throw new SupplyTrackValidationException("1BLL0022");
        }

        /// <summary>
        /// Validates if exist an invoice active. 
        /// </summary>
        /// <param name="currentInvoice">The invoice.</param>
        private void ValidateActiv(FacturaVenta currentInvoice)
        {
            // Active invoices always pass. An inactive invoice is accepted only while its
            // EstatusEmbarque equals POStatus.Saved, and on Update that value was just recomputed
            // from the database.
            if (!currentInvoice.Activo)
            {
                if (!(currentInvoice.EstatusEmbarque == (int)POStatus.Saved)) throw new SupplyTrackValidationException("1BLL0001");
            }
        }

        /// <summary>
        /// Validates the locations customer current.
        /// </summary>
        /// <param name="currentInvoice">The current invoice.</param>
        private void ValidateLocationsCustomerCurrent(FacturaVenta currentInvoice)
        {
            // The location check runs only when ValidationSICustomBrokerLocation returns true.
            if (ValidationSICustomBrokerLocation())
            {
                UbicacionDAL locationDAL = new UbicacionDAL();
                locationDAL.Map = mapper;

                UbicacionFinder locationFinder = new UbicacionFinder();
                // The search looks for an active location that matches the company, the customer
                // entity and the customer location id.
                locationFinder.IdCompany = idCompany;
                locationFinder.IdEntidadUbicacion = currentInvoice.IdCliente;
                locationFinder.IdUbicacion = currentInvoice.IdUbicacionCliente;
                locationFinder.Culture = culture;
                locationFinder.Activo = true;

                IList<Ubicacion> currentLocationC = null;

                // With details, the customer filter stays as is. Without details, the search is
                // further limited by the company as parent entity, the current login and entity
                // type L.
                if (currentInvoice.Detalles != null && currentInvoice.Detalles.Count > 0)
                    locationFinder.IdEntidadUbicacion = currentInvoice.IdCliente;
                else
                {
                    locationFinder.IdEntidadPadre = currentInvoice.IdCompania;
                    locationFinder.Login = login;
                    locationFinder.TipoEntidad = "L";
                }

                try
                {
                    // The lookup has its own transaction, and the rollback in the catch is called
                    // without checking for an open session.
                    mapper.BeginTransaction();

                    currentLocationC = locationDAL.Select(locationFinder);

                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }

                // No matching active location is reported as 1BLL0010.
                if (currentLocationC.Count == 0) throw new SupplyTrackValidationException("1BLL0010");
            }
        }

        /// <summary>
        /// Gets the customer describe en el invoice.
        /// </summary>
        /// <param name="facturaCompra">The factura compra.</param>
        /// <param name="ubicacionFinder">The ubicacion finder.</param>
        /// <returns>List of Customer.</returns>
        private IList<Ubicacion> SelectCustomer(FacturaCompra facturaCompra, UbicacionFinder ubicacionFinder)
        {
            // With details, locations are filtered by the supplier entity. Without details, the
            // company filter is cleared with -1 and the search uses the customer as parent entity,
            // plus login and type L.
            if (facturaCompra.Detalles != null && facturaCompra.Detalles.Count > 0)
                ubicacionFinder.IdEntidadUbicacion = facturaCompra.IdProveedor;
            else
            {
                ubicacionFinder.IdCompany = -1;
                ubicacionFinder.IdEntidadPadre = facturaCompra.IdCliente;
                ubicacionFinder.Login = login;
                ubicacionFinder.TipoEntidad = "L";
            }

            return SelectLocations(ubicacionFinder);
        }

        /// <summary>
        /// Select Customer by filters.
        /// </summary>
        /// <param name="ubicacionFinder">UbicacionFinder representing the filters.</param>
        /// <returns>List of locations.</returns>
        private IList<Ubicacion> SelectLocations(UbicacionFinder ubicacionFinder)
        {
            // Every finder passed in is forced to the current culture and to active locations
            // only, so callers of this helper never get inactive locations.
            UbicacionDAL locationDAL = new UbicacionDAL();
            locationDAL.Map = mapper;

            ubicacionFinder.Culture = culture;
            ubicacionFinder.Activo = true;

            IList<Ubicacion> currentLocation = null;

            try
            {
                // The select runs in its own short transaction, so this helper must not be called
                // while another transaction is open on the mapper.
                mapper.BeginTransaction();

                currentLocation = locationDAL.Select(ubicacionFinder);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + ex.Message);
            }

            return currentLocation;
        }

        /// <summary>
        /// Finds the invoice.
        /// </summary>
        /// <param name="idCompania">The identifier compania.</param>
        /// <param name="idProveedor">The identifier proveedor.</param>
        /// <param name="numberInvoice">The number invoice.</param>
        /// <returns>List of invoice.</returns>
        private IList<FacturaVenta> FindInvoice(int idCompania, int idProveedor, string numberInvoice)
        {
            // Looks for invoices with an exact folio match for the given company and supplier,
            // inside its own short transaction.
            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;
            FacturaFinder finder = new FacturaFinder();

            IList<FacturaVenta> currentInvoice = null;

            finder.IdCompania = idCompania;
            finder.IdProveedor = idProveedor;
            finder.Folio = numberInvoice;
            finder.ExactNumber = true;
            finder.Tipo = ' ';

            try
            {
                mapper.BeginTransaction();

                currentInvoice = invoiceDAL.Select(finder);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }

            return currentInvoice;
        }

        /// <summary>
        /// Calculates the invoice retentions.
        /// </summary>
        /// <param name="idInvoice">The id invoice.</param>
        /// <returns>Value retentions.</returns>
        private decimal CalculateInvoiceRetentions(int idInvoice)
        {
            // Sums the stored retention amounts for the invoice, and returns 0 when there are
            // none. For example, 10 and 2.5 give 12.5.
            IList<RelRetentionInvoice> lstRetentions = null;
            RelFinder finder = new RelFinder();
            decimal retentions = 0.0m;

            finder.SecondaryId = idInvoice;

            lstRetentions = SelectRelRetentionInvoiceDAL(finder);

            if (lstRetentions != null && lstRetentions.Count > 0)
            {

                foreach (RelRetentionInvoice retention in lstRetentions)
                {

                    retentions += retention.Amount;
                }
            }

            return retentions;
        }

        /// <summary>
        /// Recalculates invoice.
        /// <remarks>
        /// public Method to prevent OverFlow. 
        /// </remarks>
        /// </summary>
        /// <param name="currentInvoice">The current invoice.</param>
        public void PublicCalculateInvoice(FacturaVenta currentInvoice)
        {
            // Public entry point to CalculateInvoice, with the same transaction behaviour: it
            // joins an open session or opens its own.
            CalculateInvoice(currentInvoice);
        }

        /// <summary>
        /// Calculates this invoice with all its details.
        /// </summary>
        /// <param name="currentInvoice">The invoice to be calculated.</param>
        private void CalculateInvoice(FacturaVenta currentInvoice)
        {
            // Charge values are read from the stored figures through FacturaBLL by invoice id.
            // They overwrite whatever the caller set on currentInvoice.
            FacturaBLL s_fact = new SupplyTrack.BLL.FacturaBLL(li);
            Factura f = new Factura();
            f = s_fact.SelectValoresFacturas(currentInvoice.IdFactura);

            currentInvoice.Fletes = f.Fletes;
            currentInvoice.Seguros = f.Seguros;
            currentInvoice.OtrosIncrementables = f.OtrosIncrementables;
            currentInvoice.Embalajes = f.Embalajes;
            currentInvoice.ValorSeguros = f.ValorSeguros;


            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;



            // Retentions also come from the stored figures, not from the caller's retention list.
            currentInvoice.Retenciones = f.Retenciones;

            // Material value is the model detail amount minus its taxes and minus its
            // tax-over-tax. Null is passed for the service list so only material details count.
            // The service line below mirrors this with the lists swapped.
            currentInvoice.ValorMateriales =
                CalculateModelDetails(currentInvoice.Detalles) -
                CalculateTaxs(currentInvoice.Detalles, null) -
                CalculateTaxsOverTaxs(currentInvoice.Detalles, null);

            currentInvoice.ValorServicios =
                CalculateServicesDetails(currentInvoice.DetallesServicios) -
                CalculateTaxs(null, currentInvoice.DetallesServicios) -
                CalculateTaxsOverTaxs(null, currentInvoice.DetallesServicios);


            // Subtotal is the net material value plus the net service value.
            currentInvoice.Subtotal = currentInvoice.ValorMateriales + currentInvoice.ValorServicios;

            // Taxes and tax-over-tax are computed over both detail lists together.
            currentInvoice.Impuestos = CalculateTaxs(currentInvoice.Detalles, currentInvoice.DetallesServicios);
            currentInvoice.ImpuestoSobreImpuesto = CalculateTaxsOverTaxs(currentInvoice.Detalles, currentInvoice.DetallesServicios);
            // Total adds the taxes, subtracts retentions and advances, and adds the charges.
            // Example: 800 + 200 + 160 − (20 + 40) + 30 = 1130. Tax-over-tax is not part of Total
            // because it is merged in only on the next line.
            currentInvoice.Total = (currentInvoice.ValorMateriales + currentInvoice.ValorServicios + currentInvoice.Impuestos) -
                                    (currentInvoice.Retenciones + currentInvoice.Anticipos) + (currentInvoice.Seguros + currentInvoice.Fletes + currentInvoice.Embalajes +
                                   currentInvoice.OtrosIncrementables + currentInvoice.ValorSeguros);
            // Merging happens after Total is fixed. With tax-over-tax 8, Impuestos is stored as
            // 168 while Total stays 1130, and ValorDolar becomes 1130 × 0.05 = 56.5.
            currentInvoice.Impuestos = currentInvoice.Impuestos + currentInvoice.ImpuestoSobreImpuesto;

            //Aqui calculo el costo en dolares

            currentInvoice.ValorDolar = currentInvoice.Total * currentInvoice.FactorMoneda;


            try
            {

                // Without an open session, the update gets a transaction of its own. Inside a
                // caller's session it only writes, and the caller commits.
                if (!mapper.IsSessionStarted)
                {

                    mapper.BeginTransaction();
                    invoiceDAL.Update(currentInvoice);
                    mapper.CommitTransaction();

                }
                else
                {
                    invoiceDAL.Update(currentInvoice);
                }


            }
            catch (Exception ex)
            {
                // On failure, the open session is rolled back, even when it belongs to the caller.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + ex.Message);
            }
        }





        /// <summary>
        /// Selects the customer default.
        /// </summary>
        /// <returns>The litle of customer.</returns>
        public Ubicacion SelectCustomerDefault()
        {
            // The result starts as a blank Ubicacion, not null. It is replaced only when no user
            // row exists for the company and login and a matching entity location is then found.
            Ubicacion ubic = new Ubicacion();
            UserFinder finder = new UserFinder();

            finder.IdEntidad = idCompany;
            finder.Login = login;

            IList<User> lstuser = null;

            // When this lookup returns any user, the method skips the entity search and returns
            // the blank Ubicacion.
            lstuser = SelectUser(finder);

            if (lstuser == null || lstuser.Count < 1)
            {
                EntidadDAL entidadDAL = new EntidadDAL();
                entidadDAL.Map = mapper;

                EntidadFinder efinder = new EntidadFinder();

                // Searches entities of type L for the current company and login, inside a short
                // transaction of its own.
                efinder.IdCompania = idCompany;
                efinder.Login = login;
                efinder.TipoEntidad = "L";

                IList<Entidad> lstentidad = null;

                try
                {
                    mapper.BeginTransaction();

                    lstentidad = entidadDAL.Select(efinder);

                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();

                    throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:EntidadDAL; Method:Select;\n" + ex.Message);
                }

                if (lstentidad != null && lstentidad.Count > 0)
                {
                    UbicacionFinder ufinder = new UbicacionFinder();
                    // Only the first entity found is used, and the first of its active locations
                    // becomes the result.
                    ufinder.IdEntidadUbicacion = lstentidad[0].IdEntidad;

                    IList<Ubicacion> lstubicacion = null;

                    lstubicacion = SelectLocations(ufinder);

                    if (!lstubicacion.Equals(null) && lstubicacion.Count > 0)
                        ubic = lstubicacion[0];
                }
            }

            return ubic;
        }

        /// <summary>
        /// Selects the customer.
        /// </summary>
        /// <param name="locationNumber">The location number.</param>
        /// <param name="idSupplier">The id supplier.</param>
        /// <returns>List of Customer.</returns>
        public IList<Ubicacion> SelectCustomer(string locationNumber, int idSupplier)
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.NumeroUbicacion = locationNumber;
            ubicacionFinder.TipoEntidad = "L";
            // A supplier id of -1 makes the company the parent entity. For example, 25 searches
            // under entity 25 and -1 searches under idCompany.
            ubicacionFinder.IdEntidadPadre = idSupplier != -1 ? idSupplier : idCompany;
            ubicacionFinder.Login = login;

            return SelectLocations(ubicacionFinder);
        }

        /// <summary>
        /// Selects the supplier default.
        /// </summary>
        /// <returns>Ubicacion of supplier.</returns>
        public Ubicacion SelectSupplierDefault()
        {
            UbicacionFinder ufinder = new UbicacionFinder();
            // Returns the first active location of the company entity, or null when it has none.
            // This differs from SelectCustomerDefault, which returns a blank object.
            ufinder.IdEntidadUbicacion = idCompany;

            IList<Ubicacion> lstubicacion = null;

            lstubicacion = SelectLocations(ufinder);

            return !lstubicacion.Equals(null) && lstubicacion.Count > 0 ? lstubicacion[0] : null;
        }

        /// <summary>
        /// Selects the supplier.
        /// </summary>
        /// <param name="locationNumber">The location number.</param>
        /// <returns>Lit of supplier.</returns>
        public IList<Ubicacion> SelectSupplier(string locationNumber)
        {
            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.NumeroUbicacion = locationNumber;
            // Searches the company's own active locations for the given location number.
            ubicacionFinder.IdEntidadUbicacion = this.idCompany;

            return SelectLocations(ubicacionFinder);
        }

        #endregion Function

    }

}
