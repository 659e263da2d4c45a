/*
 * Thin pass-through from callers to IssiuesInvoiceDAL for invoice queries. It does not derive from
 * GenericBLL, takes no login, sets no mapper and adds no transaction or error handling. Each
 * method builds a new DAL instance, hands it the filter object and returns its list unchanged, so
 * exceptions reach the caller as thrown.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InvoiceIssiuesBLL
    {
        public IList<Factura> InvoiceIssiuesSelectBLL(Factura Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceIssiuesSelectDAL(Invoice);
        }

        public IList<IssuesInvoiceOBJ> InvoiceheaderBLL(IssuesInvoiceOBJ Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceHeaderDAL(Invoice);
        }

        /// <summary>
        /// The customer and supplier lookups both take and return Entidad and differ only in the
        /// DAL method they call.
        /// </summary>
        public IList<Entidad> InvoiceCostumerBLL(Entidad Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceCostumerDAL(Invoice);
        }

        public IList<Entidad> InvoiceSupplierBLL(Entidad Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceSupplierDAL(Invoice);
        }

        public IList<FacturaDetalle> InvoiceDetailBLL(FacturaDetalle Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceDetailDAL(Invoice);
        }

        public IList<Factura> InvoiceIdBLL(Factura Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.InvoiceIdDAL(Invoice);
        }

        public IList<Factura> InvoiceIdFacBLL(Factura Invoice)
        {
            IssiuesInvoiceDAL issues = new IssiuesInvoiceDAL();
            return issues.InvoiceIdFacDAL(Invoice);
        }
        /// <summary>
        /// Takes an IssuesInvoiceOBJ filter but returns Factura rows.
        /// </summary>
        public IList<Factura> SelectInvoiceByTransportista(IssuesInvoiceOBJ Invoice)
        {
            IssiuesInvoiceDAL Issiue = new IssiuesInvoiceDAL();
            return Issiue.SelectInvoiceByTransportista(Invoice);
        }

    }
}
