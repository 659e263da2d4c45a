// Written for the build: members of FacturaCompraBLL that its fragments and pages call but no fragment defines
// (part details of an invoice, line numbering, header insert, and the invoice amounts worked out from its detail lines,
// in the way of the sibling CalculateInvoiceDelivery).
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        /// <summary>Part details of a purchase invoice, with their taxes and the order lines they bill (DetallesOrdenes, which the page's rows read).</summary>
        public IList<FacturaDetalleCompra> SelectPartsDetails(int idInvoice)
        {
            // Reads the part lines of the invoice through the shared mapper, so the read runs
            // inside whatever session the mapper has open; the finder also carries this object's
            // culture.
            FacturaDetalleCompraDAL detailDAL = new FacturaDetalleCompraDAL();
            detailDAL.Map = this.mapper;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            finder.IdFactura = idInvoice;
            finder.Culture = this.culture;
            IList<FacturaDetalleCompra> details;
            try
            {
                details = detailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps the DAL exception as its inner exception as well as
                // putting its message in the text.
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Select;\n" + ex.Message, ex);
            }
            // Each part line then gets its billed order lines with one more read per line, so an
            // invoice with n part lines costs n + 1 reads; the -1 and false are passed through to
            // SelectRelationsPurchaseOrdersDetails as they are.
            foreach (FacturaDetalleCompra detail in details) detail.DetallesOrdenes = SelectRelationsPurchaseOrdersDetails(detail.IdDetalleFactura, -1, false);
            return details;
        }

        /// <summary>Reads the invoice and its details and recalculates its amounts.</summary>
        public void CalculateInvoice(int idInvoice)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            FacturaCompra invoiceCurrent;
            try
            {
                // The header is read first; this error text keeps only the message of the DAL
                // exception, not the exception itself as inner exception.
                invoiceCurrent = facturaCompraDAL.Select(idInvoice);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + e.Message);
            }
            // Both detail lists are filled before the other overload is called, so its null check
            // on Detalles finds them set and does not read them a second time.
            invoiceCurrent.Detalles = SelectPartsDetails(idInvoice);
            invoiceCurrent.DetallesServicios = SelectServiceDetails(idInvoice);
            CalculateInvoice(invoiceCurrent);
        }

        /// <summary>Subtotal, taxes, taxes over taxes and total of the invoice from its detail lines (read when it comes without them, as the header Pag_AddPurchaseInvoice saves); saves the header.</summary>
        public void CalculateInvoice(FacturaCompra invoiceCurrent)
        {
            // Only Detalles is tested: when it is null both lists are read again, but when
            // Detalles is set and DetallesServicios is null the services stay null, which
            // CalculateTaxs and CalculateTaxsOverTaxs treat as no service lines.
            if (invoiceCurrent.Detalles == null)
            {
                invoiceCurrent.Detalles = SelectPartsDetails(invoiceCurrent.IdFactura);
                invoiceCurrent.DetallesServicios = SelectServiceDetails(invoiceCurrent.IdFactura);
            }
            // The amounts are worked out in memory first, from the parts and services totals that
            // CalculatePartsDetails and CalculateServicesDetails return, and only then is the
            // header written.
            SetInvoiceAmounts(invoiceCurrent, CalculatePartsDetails(invoiceCurrent.Detalles), CalculateServicesDetails(invoiceCurrent.DetallesServicios));
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            try
            {
                // With no open session this method opens, updates and commits its own transaction;
                // inside a caller's session the update joins it and the commit is left to the
                // caller.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    facturaCompraDAL.Update(invoiceCurrent);
                    mapper.CommitTransaction();
                }
                else
                    facturaCompraDAL.Update(invoiceCurrent);
            }
            catch (Exception e)
            {
                // Any open session is rolled back here, whether it was opened above or by the
                // caller, so a failed update also undoes the caller's earlier work in that
                // transaction.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>As CalculateInvoice, inside the caller's transaction (part lines recalculated from price and quantity).</summary>
        public void CalculateInvoiceWithoutTransactions(FacturaCompra invoiceCurrent)
        {
            // Detalles and DetallesServicios are used as given, with no read when they are null,
            // and the part lines go through CalculatePartsDetailsWithoutTransactions instead of
            // CalculatePartsDetails.
            SetInvoiceAmounts(invoiceCurrent, CalculatePartsDetailsWithoutTransactions(invoiceCurrent.Detalles), CalculateServicesDetails(invoiceCurrent.DetallesServicios));
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            try
            {
                // No transaction is opened or rolled back here; the update runs in whatever
                // session the mapper has, and a failure is only wrapped and rethrown.
                facturaCompraDAL.Update(invoiceCurrent);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + e.Message);
            }
        }

        private void SetInvoiceAmounts(FacturaCompra invoiceCurrent, decimal partsTotal, decimal servicesTotal)
        {
            // Freight, insurance, packing, other incrementables, insured value and retentions are
            // read back from storage by IdFactura and overwrite the values on the object, so the
            // invoice must already be saved; Anticipos is not read and is taken from the object as
            // it stands.
            Factura values = new FacturaBLL(li).SelectValoresFacturas(invoiceCurrent.IdFactura);
            invoiceCurrent.Fletes = values.Fletes;
            invoiceCurrent.Seguros = values.Seguros;
            invoiceCurrent.OtrosIncrementables = values.OtrosIncrementables;
            invoiceCurrent.Embalajes = values.Embalajes;
            invoiceCurrent.ValorSeguros = values.ValorSeguros;
            invoiceCurrent.Retenciones = values.Retenciones;

            // The net values take the line taxes back out of the totals passed in: a parts total
            // of 1160 with taxes of 160 and taxes over taxes of 0 gives ValorMateriales 1000;
            // passing null for one list limits each sum to the other kind of line.
            invoiceCurrent.ValorMateriales = partsTotal - CalculateTaxs(invoiceCurrent.Detalles, null) - CalculateTaxsOverTaxs(invoiceCurrent.Detalles, null);
            invoiceCurrent.ValorServicios = servicesTotal - CalculateTaxs(null, invoiceCurrent.DetallesServicios) - CalculateTaxsOverTaxs(null, invoiceCurrent.DetallesServicios);
            invoiceCurrent.Subtotal = invoiceCurrent.ValorMateriales + invoiceCurrent.ValorServicios;
            invoiceCurrent.Impuestos = CalculateTaxs(invoiceCurrent.Detalles, invoiceCurrent.DetallesServicios);
            invoiceCurrent.ImpuestoSobreImpuesto = CalculateTaxsOverTaxs(invoiceCurrent.Detalles, invoiceCurrent.DetallesServicios);
            // Worked: materials 1000, services 200, taxes 192, retentions 20, advances 0 and
            // freight 50 with no other charges give 1000 + 200 + 192 - 20 + 50 = 1422; ValorDolar
            // is that total times FactorMoneda.
            invoiceCurrent.Total = (invoiceCurrent.ValorMateriales + invoiceCurrent.ValorServicios + invoiceCurrent.Impuestos - (invoiceCurrent.Retenciones + invoiceCurrent.Anticipos)) + (invoiceCurrent.Seguros + invoiceCurrent.Fletes + invoiceCurrent.Embalajes + invoiceCurrent.OtrosIncrementables + invoiceCurrent.ValorSeguros);
            invoiceCurrent.ValorDolar = invoiceCurrent.Total * invoiceCurrent.FactorMoneda;
            // Taxes over taxes are added into Impuestos only after Total and ValorDolar are
            // computed, so Impuestos is saved as both sums while Total used the taxes alone.
            invoiceCurrent.Impuestos = invoiceCurrent.Impuestos + invoiceCurrent.ImpuestoSobreImpuesto;
        }

        /// <summary>Sum of the taxes of the given part and service lines.</summary>
        private decimal CalculateTaxs(IList<FacturaDetalleCompra> parts, IList<FacturaDetalleServicio> services)
        {
            decimal total = 0;
            if (parts != null) foreach (FacturaDetalleCompra detail in parts) total += detail.Impuesto;
            if (services != null) foreach (FacturaDetalleServicio detail in services) total += detail.Impuesto;
            return total;
        }

        /// <summary>Sum of the taxes over taxes of the given part and service lines.</summary>
        private decimal CalculateTaxsOverTaxs(IList<FacturaDetalleCompra> parts, IList<FacturaDetalleServicio> services)
        {
            decimal total = 0;
            if (parts != null) foreach (FacturaDetalleCompra detail in parts) total += detail.ImpuestoSobreImpuesto;
            if (services != null) foreach (FacturaDetalleServicio detail in services) total += detail.ImpuestoSobreImpuesto;
            return total;
        }

        /// <summary>
        /// Line number of an invoice detail: the given one if free (or the detail's own), 0 if another line has it,
        /// else the next ten after the highest.
        /// </summary>
        private int CalculateItem(int idInvoice, bool service, int item, int idDetail)
        {
            int maxItem = 0;
            int findItem = 0;
            if (service)
            {
                // The lines are read from storage for the invoice, so a detail not yet saved takes
                // no part; a null list counts as no lines and leaves maxItem at 0.
                foreach (FacturaDetalleServicio detail in SelectServiceDetails(idInvoice) ?? new List<FacturaDetalleServicio>())
                {
                    if (maxItem < detail.Item) maxItem = detail.Item;
                    // findItem ends as the value set by the last line that matches: 1 when another
                    // line already uses the number, 2 when the line is the detail being edited, so
                    // the loop order decides when both occur.
                    if (item == detail.Item && idDetail != detail.IdDetalleFacturaServicio) findItem = 1;
                    if (idDetail == detail.IdDetalleFacturaServicio) findItem = 2;
                }
            }
            else
            {
                foreach (FacturaDetalleCompra detail in SelectPartsDetails(idInvoice) ?? new List<FacturaDetalleCompra>())
                {
                    if (maxItem < detail.Item) maxItem = detail.Item;
                    if (item == detail.Item && idDetail != detail.IdDetalleFactura) findItem = 1;
                    if (idDetail == detail.IdDetalleFactura) findItem = 2;
                }
            }
            // Worked with items 10, 20 and 25: item 0 gives findItem 0 and (25 / 10) * 10 + 10 =
            // 30; item 20 asked for by a different detail gives 0; a free item 15 is returned as
            // 15; the detail's own line returns item as passed.
            switch (findItem)
            {
                case 0:
                    maxItem = item <= 0 ? ((maxItem / 10) * 10) + 10 : item;
                    break;
                case 1:
                    maxItem = 0;
                    break;
                case 2:
                    maxItem = item;
                    break;
            }
            return maxItem;
        }

        /// <summary>Inserts a new invoice header with its retentions; returns its id.</summary>
        private int InsertInvoice(FacturaCompra invoice)
        {
            FacturaCompraDAL invDAL = new FacturaCompraDAL();
            invDAL.Map = mapper;
            // The header is validated before the transaction opens, so a validation error is
            // thrown as it is and nothing is written.
            ValidateInvoiceHeader(invoice);
            try
            {
                // The header and its retentions are written in one transaction; each retention
                // gets the new invoice id before its insert, and its own new id is stored back on
                // it.
                mapper.BeginTransaction();
                invoice.IdFactura = invDAL.Insert(invoice);
                if (invoice.LstRetentions != null)
                    foreach (RelRetentionInvoice retention in invoice.LstRetentions)
                    {
                        retention.IdInvoice = invoice.IdFactura;
                        retention.IdRelRetentionInvoice = InsertRelRetentionInvoiceDAL(retention);
                    }
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // A failed insert of the header or of any retention rolls back the whole
                // transaction, so no header is left without its retentions.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; Method:Insert;\n" + ex.Message);
            }
            return invoice.IdFactura;
        }

        /// <summary>Estimated pay date: the invoice date plus the days of the payment condition's period.</summary>
        private DateTime CalculatePayDate(DateTime dateInvoice, int idCatalog)
        {
            CatPaymentConditionDAL cpcDAL = new CatPaymentConditionDAL();
            cpcDAL.Map = this.mapper;
            CatPaymentPeriodDAL cppDAL = new CatPaymentPeriodDAL();
            cppDAL.Map = this.mapper;
            CatPaymentCondition cpc;
            try
            {
                // The condition is read by idCatalog in the current culture; its IdPeriod then
                // names the period whose DaysQuantity is added.
                cpc = cpcDAL.Select(idCatalog, Culture);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:CatPaymentConditionDAL; Method:Select;\n" + e.Message);
            }
            // When the condition or its period is not found the invoice date is returned
            // unchanged; with a 30-day period an invoice dated the 1st gets a pay date 30 days
            // later.
            if (cpc != null)
            {
                CatPaymentPeriod cpp;
                try
                {
                    cpp = cppDAL.Select(cpc.IdPeriod, Culture);
                }
                catch (Exception e)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:CatPaymentPeriodDAL; Method:Select;\n" + e.Message);
                }
                if (cpp != null)
                    dateInvoice = dateInvoice.AddDays(cpp.DaysQuantity);
            }
            return dateInvoice;
        }
    }
}
