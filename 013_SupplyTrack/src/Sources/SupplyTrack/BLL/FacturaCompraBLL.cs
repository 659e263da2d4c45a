using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using BrimelorD.Logic;
using SupplyTrack.Exceptions;
using System.Transactions;
using Brimelor.Shared;
//using WidgetToControl.Web.ToolKit; (declared by no file or reference)
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic class for the table that relates the Invoice Header with Purchase Orders.
    /// The BLL for the invoice header is on FacturaBLL.
    /// </summary>
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {
        /// <summary>
        /// Retrieves a list of Order Details based upon the criteria indicated in the parameters (..).
        /// </summary>
        /// <param name="IdProveedor">Supplier identificator (for validation purposes).</param>
        /// <param name="partNumberPlant">Part number on plant to filter on.</param>
        /// <param name="partNumberSupplier">Part number on supplier to filter on.</param>
        /// <returns>IList of OrdenDetalle (Order Detail) containing the order details that contains the supplier and part number specified earlier,.
        /// but if there are no results, then it will test if it is because there are no purchase orders as such for the part number and supplier.
        /// If is because that, an SupplyTrackValidationException shall raise, otherwise, just returns an empty list as results.</returns>
        public IList<OrdenDetalle> SelectOrderDetails(int IdProveedor, string partNumberPlant, string partNumberSupplier)
        {
            if (IdProveedor < 1)
                throw new SupplyTrackValidationException("1BLL104");

            /**************************************
                * Search each Order Detail included
                * within some Purchase Order where
                * the part number and supplier matches the selected.
                * ************************************/

            OrdenDetalleDAL ordenDetalleDAL = new OrdenDetalleDAL();
            ordenDetalleDAL.Map = this.mapper;
            OrdenDetalleFinder ordenDetalleFinder = new OrdenDetalleFinder();
			bool porFacturarMigo = System.Configuration.ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1");
            ordenDetalleFinder.NumeroPartePlanta = partNumberPlant;
            ordenDetalleFinder.NumeroParteProveedor = partNumberSupplier;
            ordenDetalleFinder.IdCompania = this.idCompany;
            ordenDetalleFinder.IdProveedor = IdProveedor;
            ordenDetalleFinder.SoloDetalles = true;
            ordenDetalleFinder.SinFacturar = porFacturarMigo;
            ordenDetalleFinder.Compra = true;
            IList<OrdenDetalle> lstOrderDetails = null;
			ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(new LoginInfo());
			ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            try
            {
                /**************************************
                 * Search each order detail included
                 * within some purchase order where
                 * the part number and supplier matches the selected.
                 * ************************************/
                lstOrderDetails = ordenDetalleDAL.Select(ordenDetalleFinder);
				foreach (OrdenDetalle od in lstOrderDetails) {
                    releaseDetailFinder.IdOrderDetail = od.IdPartesXOrdenCompra;
					od.LstReleaseDetail = releaseDetailBLL.SelectAvailableReleaseEvents(releaseDetailFinder);
				}

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            /***************************************
             * validate if it is because there are no part numbers and suppliers association.
             * *************************************/
            if (lstOrderDetails == null || lstOrderDetails.Count < 1)
            {
                Parte parte = new Parte();
                ParteModeloFinder parteFinder = new ParteModeloFinder();
                IList<Parte> lstParts = null;
                parteFinder.NumeroParteProveedor = partNumberSupplier;
                parteFinder.NumeroCompania = partNumberPlant;
                lstParts = SelectParts(IdProveedor, parteFinder);
                if (lstParts == null || lstParts.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL0043");
                }
                else if (lstParts.Count > 1)
                {
                    throw new SupplyTrackValidationException("1BLL0044");
                }
            }
            return lstOrderDetails;
        } // End Method SelectOrderDetails.

        /// <summary>
        /// Retrieves a List of Purchase Orders based upon the criteria indicated in the parameters (..).
        /// </summary>
        /// <param name="ordenFinder">OrdenFinder (ObjectFinder), it is used to indicate wich Purchase Orders will be included in the results.
        /// Usually used to filter out the results.</param>
        /// <returns>IList of OrdenCompra (Purchase Order).</returns>
        private IList<OrdenCompra> SelectOrders(OrdenFinder ordenFinder)
        {
            OrdenCompraDAL ordenCompraDAL = new OrdenCompraDAL();
            ordenCompraDAL.Map = this.mapper;
            IList<OrdenCompra> lstPurchaseOrders = null;

            try
            {
                lstPurchaseOrders = ordenCompraDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + ex.Message);
            }
            return lstPurchaseOrders;
        } // End Method SelectOrders.

        /// <summary>
        /// Retrieves a list of parts available to the supplier indicated in the idProveedor parameter. (..)
        /// </summary>
        /// <param name="idProveedor">Supplier identificator (for validation purposes)</param>
        /// <param name="parteFinder">ParteFinder, used to find specific parts through it´s properties.</param>
        /// <returns>IList of Parte (Part).</returns>
        public IList<Parte> SelectParts(int idProveedor, ParteModeloFinder parteFinder)
        {
            if (idProveedor < 1)
                throw new SupplyTrackValidationException("1BLL112");
            ParteDAL parteDAL = new ParteDAL();
            parteDAL.Map = this.mapper;
            parteFinder.IdCompania = this.idCompany;
            parteFinder.Activo = true;
            parteFinder.Culture = this.culture;
            IList<Parte> lstParts = null;
            parteFinder.IdProveedor = idProveedor;
            try
            {
                lstParts = parteDAL.Select(parteFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:ParteDAL; Method:Select;\n" + ex.Message);
            }
            return lstParts;
        } // end Method SelectParts.

        /// <summary>
        /// Retrieves a list of Contracts for the supplier indicated within the property IdProveedor of the parameter
        /// facturaCompra (InvoicePurchase not to be confused with purchaseOrder) which validity period is within the
        /// specified date for the purchase order date parameter (POFechaOrden). (..)
        /// </summary>
        /// <param name="facturaCompra">Contains the supplier that are going to receive the payment on the invoice and
        /// the purchase order date to use to filter the contract list.</param>
        /// <param name="contratoFinder">Object finder for additional filtering on the Contract List</param>
        /// <returns></returns>
        public IList<Contrato> SelectContracts(FacturaCompra facturaCompra, ContratoFinder contratoFinder)
        {
            if (facturaCompra.IdProveedor < 1 || !facturaCompra.FechaFactura.HasValue)
                throw new SupplyTrackValidationException("1BLL106");

            ContratoDAL contratoDAL = new ContratoDAL();
            contratoDAL.Map = this.mapper;
            contratoFinder.IdEntidad = facturaCompra.IdProveedor;
            contratoFinder.Culture = this.culture;
            contratoFinder.FechaInicial = facturaCompra.FechaFactura;
            contratoFinder.FechaFinal = facturaCompra.FechaFactura;
            contratoFinder.Activo = true;
            IList<Contrato> lstContracts = null;

            try
            {
                lstContracts = contratoDAL.Select(contratoFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:contratoDAL; Method:Select;\n" + ex.Message);
            }
            return lstContracts;
        } // End Method SelectContracts.

        /// <summary>
        /// Retrieves the header of an Invoice according to the IdFactura. (..)
        /// </summary>
        /// <param name="idInvoice">Id of the Invoice to retrieve</param>
        /// <returns>FacturaCompra (InvoicePurchase).</returns>
        private FacturaCompra SelectInvoiceHeader(int idInvoice)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            FacturaCompra invoice = new FacturaCompra();
            try
            {
                invoice = facturaCompraDAL.Select(idInvoice);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            if (invoice == null)
            {
                throw new SupplyTrackValidationException("1BLL108");
            }
            return invoice;
        } // End Method SelectInvoiceHeader.

        /// <summary>
        /// Retrieves the information about an Account movement. (..)
        /// </summary>
        /// <param name="idMovimiento">Identifier of the account movement.</param>
        /// <returns>Movimiento (Account movement).</returns>
        private Movimiento SelectRecordBankAccount(int idMovimiento)
        {
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            Movimiento movimiento = new Movimiento();
            try
            {
                movimiento = movimientoDAL.Select(idMovimiento);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:MovimientoDAL; Method:Select;\n" + ex.Message);
            }

            if (movimiento.IdMovimiento == -1)
            {
                throw new SupplyTrackValidationException("1BLL109");
            }
            return movimiento;
        } // End Method SelectRecordBankAccount.

        /// <summary>
        /// Makes an insertion of a Movement record into the Database. (..)
        /// </summary>
        /// <param name="movimiento">movimiento, Movement record (Movimiento object).</param>
        /// <returns>integer containing the identifier de Movement related to the inserted data.</returns>
        private int InsertRecordBankAccount(Movimiento movimiento)
        {
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                movimiento.IdMovimiento = movimientoDAL.Insert(movimiento);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:MovimientoDAL; Method:Insert;\n" + ex.Message);
            }
            //Update the balance from the account
            UpdateBalanceBankAccount(movimiento);
            return movimiento.IdMovimiento;
        } // End Method InsertRecordBankAccount.

        /// <summary>
        /// Makes an updating to a field of the Movement table. (..)
        /// </summary>
        /// <param name="movimiento">Movimiento (Object Movement), contains the data to update on the Table.</param>
        private void UpdateRecordBankAccount(Movimiento movimiento)
        {
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                movimientoDAL.Update(movimiento);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:MovimientoDAL; Method:Update;\n" + ex.Message);
            }
        } // End Method UpdateRecordBankAccount.

        /// <summary>
        /// Deletes a Movement item from the Movement table. (..)
        /// </summary>
        /// <param name="movimiento">Movimiento (Movimiento Object), contains the item to delete on the Table.</param>
        private void DeleteRecordBankAccount(Movimiento movimiento)
        {

            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                movimientoDAL.PhysicalDelete(movimiento.IdMovimiento);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:MovimientoDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
            movimiento.Importe = movimiento.Importe * -1;
            UpdateBalanceBankAccount(movimiento);
        } // End Method DeleteRecordBankAccount.

        /// <summary>
        /// Makes an update to the Saldo table, inserting for that first if any record does not exists. (..)
        /// </summary>
        /// <param name="movimiento">Movimiento (Object Movement), object containing the data to update the object.</param>
        private void UpdateBalanceBankAccount(Movimiento movimiento)
        {
            SaldoDAL saldoDAL = new SaldoDAL();
            saldoDAL.Map = this.mapper;
            SaldoFinder saldoFinder = new SaldoFinder();
            saldoFinder.IdCuenta = movimiento.IdCuenta;
            saldoFinder.Mes = movimiento.Fecha.Value.ToString("yyyyMM");
            IList<Saldo> lstBalances = null;

            try
            {
                lstBalances = saldoDAL.Select(saldoFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:saldoDAL; Method:Select;\n" + ex.Message);
            }
            //if any balance record is found, the Balance takes a new one and insert it.
            Saldo saldo = new Saldo();
            saldo.Saldos = 0;
            if (lstBalances.Count > 0)
            {
                saldo = lstBalances[0];
            }
            if (saldo.Mes != movimiento.Fecha.Value.ToString("yyyyMM"))
            {
                saldo.IdCuenta = movimiento.IdCuenta;
                saldo.Mes = movimiento.Fecha.Value.ToString("yyyyMM");
                try
                {
                    this.mapper.BeginTransaction();
                    saldoDAL.Insert(saldo);
                    this.mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:saldoDAL; Method:Insert;\n" + ex.Message);
                }
            }

            saldo.Saldos = movimiento.Importe;
            try
            {
                this.mapper.BeginTransaction();
                saldoDAL.Update(saldo);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:saldoDAL; Method:Update;\n" + ex.Message);
            }
        } // End Metod UpdateBalanceBankAccount.

        /// <summary>
        /// Retrieves an object containing an identificator of an invoice and an identificator of a movement,
        /// this is the table that relates the Invoice and the movements.  (..)
        /// </summary>
        /// <param name="relFinder">RelFinder, Object Finder containing the identificators of an Invoice and a Movement</param>
        /// <returns>RelFacturaMovimiento, object that represents the table relating Invoices and Movements.</returns>
        private RelFacturaMovimiento SelectRelFacturaMovimiento(RelFinder relFinder)
        {
            RelFacturaMovimientoDAL relFacturaMovimientoDAL = new RelFacturaMovimientoDAL();
            relFacturaMovimientoDAL.Map = this.mapper;
            IList<RelFacturaMovimiento> lstRelFinvoiceMove = null;

            try
            {
                lstRelFinvoiceMove = relFacturaMovimientoDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaMovimientoDAL; Method:Insert;\n" + ex.Message);
            }

            RelFacturaMovimiento relFM = new RelFacturaMovimiento();
            if (lstRelFinvoiceMove.Count > 0)
            {
                relFM = lstRelFinvoiceMove[0];
            }
            return relFM;
        } // End Method SelectRelFacturaMovimiento.

        /// <summary>
        /// Makes an insertion into the table that relates the Invoices and the Movements. (..)
        /// </summary>
        /// <param name="relFacturaMovimiento">RelFacturaMovimiento, Object containing the identificators of an Invoice and 
        /// the identificator of the movement</param>
        private void InsertRelFacturaMovimiento(RelFacturaMovimiento relFacturaMovimiento)
        {
            RelFacturaMovimientoDAL relFacturaMovimientoDAL = new RelFacturaMovimientoDAL();
            relFacturaMovimientoDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                relFacturaMovimientoDAL.Insert(relFacturaMovimiento);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaMovimientoDAL; Method:Insert;\n" + ex.Message);
            }
        }  // End Method InsertRelFacturaMovimiento.

        /// <summary>
        /// Deletes an item from the table that relates the Invoices and the Movements (..)
        /// </summary>
        /// <param name="relFacturaMovimiento">RelFacturaMovimiento, Object containing the identificator of an Invoice and 
        /// the identificator of the Movement</param>
        private void DeleteRelFacturaMovimiento(RelFacturaMovimiento relFacturaMovimiento)
        {
            RelFacturaMovimientoDAL relFacturaMovimientoDAL = new RelFacturaMovimientoDAL();
            relFacturaMovimientoDAL.Map = this.mapper;
            try
            {
                this.mapper.BeginTransaction();
                relFacturaMovimientoDAL.PhysicalDelete(relFacturaMovimiento);
                this.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaMovimientoDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        } // End Method DeleteRelFacturaMovimiento.

        /// <summary>
        /// Retrieves a list of Movements (Movement, object) that are related to an Invoice, so
        /// the Movements contains all other values to paid that invoice. (..)
        /// </summary>
        /// <param name="idFactura">IdFactura, Invoice identificator (used to retrieve the related records of the movements)</param>
        /// <returns></returns>
        public IList<Movimiento> SelectAdvancePayments(int idFactura)
        {

            if (idFactura < 1)
                throw new SupplyTrackValidationException("1BLL121");
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            MovimientoFinder movimientoFinder = new MovimientoFinder();
            movimientoFinder.IdFactura = idFactura;
            movimientoFinder.Culture = this.culture;
            IList<Movimiento> lstAdvancePayments = null;

            try
            {
                lstAdvancePayments = movimientoDAL.Select(movimientoFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:movimientoDAL; Method:Select;\n" + ex.Message);
            }
            return lstAdvancePayments;
        } // End Method SelectAdvancePayments.

        /// <summary>
        /// Retrieves a list of Advance payments (they are Movements) that are available (Unpaid, Active and Deposits) (..)
        /// for the Supplier that´s identificator belongs to the value on the parameter idProveedor
        /// </summary>
        /// <param name="idProveedor">IdProveedor, Supplier identificator used to find the all advanced payments
        /// availables for the specified Supplier</param>
        /// <returns>IList of Movements (Movimiento object), with the results.</returns>
        public IList<Movimiento> SelectAvailableAdvancePayments(int idProveedor)
        {
            if (idProveedor < 1)
                throw new SupplyTrackValidationException("1BLL107");
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = this.mapper;
            MovimientoFinder movimientoFinder = new MovimientoFinder();
            movimientoFinder.IdEntidadCuenta = idProveedor;
            movimientoFinder.Tipo = "D";
            movimientoFinder.Activo = true;
            movimientoFinder.Culture = this.culture;
            movimientoFinder.SaldoDisponible = true;
            IList<Movimiento> lstAdvancePayments = null;

            try
            {
                lstAdvancePayments = movimientoDAL.Select(movimientoFinder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:movimientoDAL; Method:Select;\n" + ex.Message);
            }
            return lstAdvancePayments;
        } // End Method SelectAvailableAdvancePayments.

        /// <summary>
        /// Inserts the data on it´s respective tables for processing an advance payment that's been paid
        /// to the bills of the Purchase Orders and Services purchased (..)
        /// </summary>
        /// <param name="relFacturaMovimiento">RelFacturaMovimiento (Advance payment data, object), it is used to retrieve
        /// the information needed to process the advance payment.</param>
        public void InsertAdvancePayment(RelFacturaMovimiento relFacturaMovimiento)
        {
            if (relFacturaMovimiento.IdFactura < 1 || relFacturaMovimiento.IdMovimiento < 1 || relFacturaMovimiento.Cantidad <= 0)
                throw new SupplyTrackValidationException("1BLL117");
            /////Retrieve information of the Invoice
            FacturaCompra invoice = new FacturaCompra();
            invoice = SelectInvoiceHeader(relFacturaMovimiento.IdFactura);

            /////Retrieve information about the Movement record
            Movimiento record = new Movimiento();
            record = SelectRecordBankAccount(relFacturaMovimiento.IdMovimiento);
            if (relFacturaMovimiento.Cantidad > record.Saldo)
            {
                throw new SupplyTrackValidationException("1BLL119");
            }

            //**********Validate that the relation Invoice - Movement don´t exists.

            RelFinder relFinder = new RelFinder();
            relFinder.MainId = invoice.IdFactura;
            relFinder.SecondaryId = record.IdMovimiento;
            RelFacturaMovimiento relInvoiceMove = new RelFacturaMovimiento();
            relInvoiceMove = SelectRelFacturaMovimiento(relFinder);
            if (relInvoiceMove.IdFactura > 0)
            {
                throw new SupplyTrackValidationException("1BLL120");
            }

            //////First Insert the differente record.
            Movimiento elRegistro = new Movimiento();
            elRegistro.IdMovimiento = 0;
            elRegistro.IdCuenta = record.IdCuenta;
            elRegistro.Referencia = invoice.NumeroFactura;
            elRegistro.Fecha = record.Fecha;
            elRegistro.Importe = relFacturaMovimiento.Cantidad * -1;
            elRegistro.Login = this.login;
            elRegistro.Tipo = "P";
            elRegistro.Concepto = invoice.NumeroFactura;
            elRegistro.Saldo = 0;
            elRegistro.IdMovimiento = InsertRecordBankAccount(elRegistro);
            relFacturaMovimiento.IdMovimientoPago = elRegistro.IdMovimiento;

            ////Insert the relation between the Invoice and the differente record
            InsertRelFacturaMovimiento(relFacturaMovimiento);

            record.Saldo += elRegistro.Importe;
            UpdateRecordBankAccount(record);
        } // End Method InsertAdvancePayment.

        /// <summary>
        /// Deletes the data related to an Advance Payment currently applied to an invoice, affecting: Movement
        /// tables, and the Invoice « Movement table. (..)
        /// </summary>
        /// <param name="relFacturaMovimiento">Object RelFacturaMovimiento, contains the identificators of an Invoice and a Movement ''
        /// to relate.</param>
        public void DeleteAdvancePayment(RelFacturaMovimiento relFacturaMovimiento)
        {
            if (relFacturaMovimiento.IdFactura < 1 || relFacturaMovimiento.IdMovimiento < 1)
                throw new SupplyTrackValidationException("1BLL117");

            RelFinder relFinder = new RelFinder();
            relFinder.MainId = relFacturaMovimiento.IdFactura;
            relFinder.SecondaryId = relFacturaMovimiento.IdMovimiento;
            relFacturaMovimiento = SelectRelFacturaMovimiento(relFinder);

            //Retrieve information about the record
            Movimiento registro = new Movimiento();
            registro = SelectRecordBankAccount(relFacturaMovimiento.IdMovimientoPago);
            DeleteRecordBankAccount(registro);

            Movimiento elRegistro = new Movimiento();
            elRegistro = SelectRecordBankAccount(relFacturaMovimiento.IdMovimiento);
            elRegistro.Saldo += relFacturaMovimiento.Cantidad;
            UpdateRecordBankAccount(elRegistro);

            DeleteRelFacturaMovimiento(relFacturaMovimiento);
        } // End Method DeleteAdvancePayment.

        /// <summary>
        /// Updates the selected Advance payment for the Invoice, adjusting the balance between the Invoice
        /// and the Record of the Movement, and the balance between Invoice and relation. (..)
        /// </summary>
        /// <param name="relFacturaMovimiento">RelFacturaMovimiento, Object that contains the advance payment
        /// to be updated for the Invoice</param>
        public void UpdateAdvancePayment(RelFacturaMovimiento relFacturaMovimiento)
        {
            if (relFacturaMovimiento.IdFactura < 1 || relFacturaMovimiento.IdMovimiento < 1 || relFacturaMovimiento.Cantidad <= 0)
                throw new SupplyTrackValidationException("1BLL117");
            // obtaining register from the relation
            RelFinder relFinder = new RelFinder();
            relFinder.MainId = relFacturaMovimiento.IdFactura;
            relFinder.SecondaryId = relFacturaMovimiento.IdMovimiento;
            RelFacturaMovimiento relInvoiceMove = new RelFacturaMovimiento();
            relInvoiceMove = SelectRelFacturaMovimiento(relFinder);
            //obtaining information about the record
            Movimiento record = new Movimiento();
            record = SelectRecordBankAccount(relFacturaMovimiento.IdMovimiento);

            if (relFacturaMovimiento.Cantidad > record.Saldo + relInvoiceMove.Cantidad)
            {
                throw new SupplyTrackValidationException("1BLL119");
            }

            DeleteAdvancePayment(relFacturaMovimiento);
            InsertAdvancePayment(relFacturaMovimiento);
        } // End Method UpdateAdvancePayment.

        /// <summary>
        /// Validates if the Service obtains IVA or not, through their IdServicio (..)
        /// </summary>
        /// <param name="IdServicio">IdServicio, Service identificator to retrieve.</param>
        /// <returns>True if the IVA is allowed to be sent to the Service; false if the it is not allowed</returns>
        public bool ValidateTaxs(int IdServicio)
        {
            CatServiceDAL catServiceDAL = new CatServiceDAL();
            catServiceDAL.Map = this.mapper;
            CatService catService = new CatService();

            try
            {
                catService = catServiceDAL.Select(IdServicio, this.culture);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatServiceDAL; Method:Select;\n" + ex.Message);
            }

            if (catService == null)
            {
                throw new SupplyTrackValidationException("1BLL133");
            }

            if (this.InternationalAnnex(catService.IdAnnex))
            {
                return false;
            }

            return true;
        } // end Method ValidateTaxs.

        /// <summary>
        /// validates if the service detail is deployable for add the Taxes (IVA) to it. (..)
        /// </summary>
        /// <param name="IdDetalleServicio">IdDetalleServicio, Service detail identificator.</param>
        /// <returns>True if it is preferable for the Service Detail to receive IVA; false if not.</returns>
        private bool ValidateServiceDetailTaxs(int IdDetalleServicio)
        {
            FacturaDetalleServicioDAL invoiceServiceDetailDAL = new FacturaDetalleServicioDAL();
            invoiceServiceDetailDAL.Map = this.mapper;
            FacturaDetalleServicio invoiceServiceDetail = new FacturaDetalleServicio();

            try
            {
                invoiceServiceDetail = invoiceServiceDetailDAL.Select(IdDetalleServicio);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
            }
            if (InternationalAnnex(invoiceServiceDetail.IdAnexo))
            {
                return false; ;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// validates if the service detail is deployable for add the Taxes (IVA) to it. (..)
        /// </summary>
        /// <param name="IdDetalleServicio">IdDetalleServicio, Service detail identificator.</param>
        /// <returns>True if it is preferable for the Service Detail to receive IVA; false if not.</returns>
        private bool ValidateServiceDetailTaxsWithoutTransactions(int IdDetalleServicio)
        {
            FacturaDetalleServicioDAL invoiceServiceDetailDAL = new FacturaDetalleServicioDAL();
            invoiceServiceDetailDAL.Map = this.mapper;
            FacturaDetalleServicio facturaDetalleServicio = new FacturaDetalleServicio();

            try
            {
                facturaDetalleServicio = invoiceServiceDetailDAL.Select(IdDetalleServicio);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
            }

            CatAnnexe catAnnexe = new CatAnnexe();
            catAnnexe = SelectCatAnnexeDAL(facturaDetalleServicio.IdAnexo);

            if (catAnnexe.Clasificacion == "PI" ||
                catAnnexe.Clasificacion == "TI")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Retrieve object with Catalogue Annexe information
        /// </summary>
        /// <param name="idAnnexe">Identifier of the Catalogue annexe</param>
        /// <returns>CatAnnexe (Catalogue Annexe object)</returns>
        private CatAnnexe SelectCatAnnexeDAL(int idAnnexe)
        {
            CatAnnexeDAL catAnnexeDAL = new CatAnnexeDAL();
            catAnnexeDAL.Map = this.mapper;

            try
            {
                return catAnnexeDAL.Select(idAnnexe);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatAnnexeDAL; Method:SelectCatAnnexeDAL;\n" + ex.Message);

            }

        }
        /// <summary>
        /// validates the fields of a service detail (FacturaDetalleServicio, InvoiceDetailService)
        /// the fields are: (IdFactura.InvoiceId,IdAnexo.AnnnexId, IdServicio.ServiceId,quantity,unitPrice and
        /// the Item correlative within an InvoiceId).
        /// </summary>
        /// <param name="invoiceServiceDetail">FacturaDetalleSevicio, Data of the service detail to validate.</param>
        private void ValidateServiceDetailFields(FacturaDetalleServicio invoiceServiceDetail)
        {
            int Item = 0;
            if (invoiceServiceDetail.IdFactura < 1)
            {
                throw new SupplyTrackValidationException("1BLL121");
            }
            if (invoiceServiceDetail.IdAnexo < 1)
            {
                throw new SupplyTrackValidationException("1BLL122");
            }
            if (invoiceServiceDetail.IdServicio < 1)
            {
                throw new SupplyTrackValidationException("1BLL123");
            }
            if (invoiceServiceDetail.Cantidad < 1)
            {
                throw new SupplyTrackValidationException("1BLL124");
            }
            if (invoiceServiceDetail.PrecioUnitario <= 0)
            {
                throw new SupplyTrackValidationException("1BLL125");
            }
            Item = CalculateItem(invoiceServiceDetail.IdFactura, true, invoiceServiceDetail.Item, invoiceServiceDetail.IdDetalleFacturaServicio);
            if (Item == 0)
            {
                throw new SupplyTrackValidationException("1BLL126");
            }
            invoiceServiceDetail.Item = Item;

            if (InternationalAnnex(invoiceServiceDetail.IdAnexo))
            {
                if (invoiceServiceDetail.Impuestos != null && invoiceServiceDetail.Impuestos.Count > 0)
                {
                    throw new SupplyTrackValidationException("1BLL127");
                }
            }
        } // End Method ValidateServiceDetailFields.

        /// <summary>
        /// Indicates if an Annex is an Internationaltransaction, by the Annexe´s Classification. (..)
        /// </summary>
        /// <param name="idAnexo">IdAnexo, Annex Identificator (AnexoId)</param>
        /// <returns>True if the annex is an International Transaction; false if it is an local Transaction.</returns>
        private bool InternationalAnnex(int idAnexo)
        {
            CatAnnexe catAnnexe = new CatAnnexe();
            catAnnexe = SelectAnnexe(idAnexo);

            if (catAnnexe.Clasificacion == "PI" ||
                    catAnnexe.Clasificacion == "TI")
            {
                return true;
            }
            else
            {
                return false;
            }
        } // End Method InternationalAnnex.

        /// <summary>
        /// Retrieves a list of service details that conforms an invoice (FacturaCompra, Purchase Invoice).,
        /// completes the information by retrieving the Taxes of the service detail 
        ///  </summary>
        /// <param name="idFactura">Invoice identificator, used to retrieve the complete info from it.</param>
        /// <returns>IList of FacturaDetalleServicio, Invoice detail service.</returns>
        public IList<FacturaDetalleServicio> SelectServiceDetails(int idFactura)
        {


            FacturaDetalleServicioDAL detailServiceDAL = new FacturaDetalleServicioDAL();
            detailServiceDAL.Map = this.mapper;

            FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder();
            invoiceDetailFinder.IdFactura = idFactura;
            invoiceDetailFinder.Culture = this.culture;

            IList<FacturaDetalleServicio> lstServices = null;

            try
            {
                lstServices = detailServiceDAL.Select(invoiceDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message, ex);
            }
            RelFacturaDetalleServicioDocumentoFinder finder = new RelFacturaDetalleServicioDocumentoFinder();
            foreach (FacturaDetalleServicio item in lstServices)
            {
                item.Impuestos = SelectTaxServiceDetail(item.IdDetalleFacturaServicio);
                finder.IdDetalleServicio = item.IdDetalleFacturaServicio;
                item.Conciliado = SelectDocuments(finder).Count > 0;
                item.Pedimentos = SelectRelationsPediments(item.IdDetalleFacturaServicio);
                item.PedimentosImpo = SelectRelationsImpoPediments(item.IdDetalleFacturaServicio);
                item.PedimentosExpo = SelectRelationsExpoPediments(item.IdDetalleFacturaServicio);
                item.DocumentosTransporte = SelectRelationsTransportDocuments(item.IdDetalleFacturaServicio);
                item.FacturasCompra = SelectRelationsInvoices(item.IdDetalleFacturaServicio);
                item.Receptions = SelectReceptions(item.IdDetalleFacturaServicio);
                item.CargoReleases = SelectCargoReleases(item.IdDetalleFacturaServicio);
                item.LstTPSInvoice = SelectRelationsTPSInvoices(item.IdDetalleFacturaServicio, item.DocumentosTransporte.Count + item.PedimentosImpo.Count + item.PedimentosExpo.Count + item.Receptions.Count + item.CargoReleases.Count + item.FacturasCompra.Count == 0 ? 7 : 0);
                item.LstInsurace = SelectRelationsInsurance(item.IdDetalleFacturaServicio);
                if (item.FacturasCompra.Count > 0)
                {
                    if (item.FacturasCompra[0].IdFactura == idFactura)
                        item.FacturasCompra.Clear();
                }
                item.lstRelatedOrderDetails = this.SelectRelationsPurchaseOrdersDetails(item.IdDetalleFacturaServicio, -1, true);
            }
            return lstServices;
        } // End Meethod SelectServicesDetails


        /// <summary>
        /// Retrieves a list of service details that conforms an invoice (FacturaCompra, Purchase Invoice)
        ///  </summary>
        /// <param name="idFactura">Invoice identificator, used to retrieve the complete info from it.</param>
        /// <returns>IList of FacturaDetalleServicio, Invoice detail service.</returns>
        public IList<FacturaDetalleServicio> SelectServiceDetailsForMaintenance(int idFactura)
        {

            IList<FacturaDetalleServicio> lstServices = SelectServiceDetails(idFactura);

            bool internationalInvoice = InternationalTransaction(idFactura);

            foreach (FacturaDetalleServicio service in lstServices)
            {
                RelFinder finder = new RelFinder();

                finder.MainId = service.IdServicio;
                finder.SecondaryId = 1; //Import document type Id

                IList<RelCatServiceCatDocument> listOfDocuments = SelectDocumentTypeByService(finder);

                service.PedimentosImpo = SelectRelationsImpoPediments(service.IdDetalleFacturaServicio);
                service.ImportDocumentsEnabled = listOfDocuments.Count > 0 || service.PedimentosImpo.Count > 0;

                finder.SecondaryId = 2; //Export document type Id

                listOfDocuments = SelectDocumentTypeByService(finder);

                service.PedimentosExpo = SelectRelationsExpoPediments(service.IdDetalleFacturaServicio);
                service.ExportDocumentsEnabled = listOfDocuments.Count > 0 || service.PedimentosExpo.Count > 0;

                finder.SecondaryId = 3; //transport document type Id

                listOfDocuments = SelectDocumentTypeByService(finder);

                service.DocumentosTransporte = SelectRelationsTransportDocuments(service.IdDetalleFacturaServicio);
                service.TransportDocumentsEnabled = listOfDocuments.Count > 0 || service.DocumentosTransporte.Count > 0;

                finder.SecondaryId = 4; //invoice document type Id

                listOfDocuments = SelectDocumentTypeByService(finder);

                service.FacturasCompra = SelectRelationsInvoices(service.IdDetalleFacturaServicio);
                service.PurchaseInvoiceEnabled = listOfDocuments.Count > 0 || service.FacturasCompra.Count > 0;

                bool internationalServiceDetail = InternationalAnnex(service.IdAnexo);

                if (service.Impuestos.Count > 0)
                {
                    service.TaxesEnabled = true;
                }
                else
                {
                    if (internationalInvoice || internationalServiceDetail)
                    {
                        service.TaxesEnabled = false;
                    }
                    else
                    {
                        service.TaxesEnabled = true;
                    }
                }
            }

            return lstServices;
        }
    } // End Class FacturaCompraBLL.
} // End NameSpace SupplyTrack.BLL.
