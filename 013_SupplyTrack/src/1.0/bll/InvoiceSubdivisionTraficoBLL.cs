/*
 * Business-layer pass-through for invoice subdivision records in traffic. Every method forwards to
 * one DAL instance held by this object, covering lookups by id, by invoice detail and by PED id,
 * quantity queries, an existence check and a delete. No extra logic is added.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InvoiceSubdivisionTraficoBLL : GenericBLL<InvoiceSubdivisionTrafico, InvoiceSubdivisionTraficoDAL, int, InvoiceSubdivisionTrafico>
    {
        private InvoiceSubdivisionTraficoDAL objDAL = new InvoiceSubdivisionTraficoDAL();
        public InvoiceSubdivisionTraficoBLL(LoginInfo loginInfo) : base(loginInfo) { }


        public InvoiceSubdivisionTrafico SelectInvoiceSubdivisionTraficoById(int idIST)
        {

            return objDAL.SelectInvoiceSubdivisionTraficoById(idIST);

        }

        public decimal SelectCantidadAsignadaByIdInvoiceDetail(int idInvoiceDetail)
        {
            // The DAL result is cast to decimal. If the DAL returns a nullable or object value
            // with no amount, the cast throws instead of giving zero.
            return (decimal)objDAL.SelectCantidadAsignadaByIdInvoiceDetail(idInvoiceDetail);
        }

        public IList<InvoiceSubdivisionTrafico> SelectInvoiceSubdivisionTrafico(int idIST)
        {

            return objDAL.SelectInvoiceSubdivisionTrafico(idIST);

        }

        /// <summary>
        /// Returns the DAL's integer answer unchanged; its meaning is defined by the DAL.
        /// </summary>
        public int ExistsInvoiceSubdivision(InvoiceSubdivisionTrafico obj)
        {
            return objDAL.ExistsInvoiceSubdivision(obj);

        }

        public void DeleteSubdivisionByIdInvoiceMerchandiseT(int obj)
        {
            objDAL.DeleteSubdivisionByIdInvoiceMerchandiseT(obj);

        }

        /// <summary>
        /// The next two methods ask the DAL for the unassigned quantity. The second calls a
        /// separate DAL query that takes detail into account.
        /// </summary>
        public decimal SelectCantidadSinAsignar(InvoiceSubdivisionTrafico IST)
        {
            return objDAL.SelectCantidadSinAsignar(IST);

        }

        public decimal SelectCantidadSinAsignarConDetalle(InvoiceSubdivisionTrafico objIST)
        {
            return objDAL.SelectCantidadSinAsignarConDetalle(objIST);

        }

        public IList<InvoiceSubdivisionTrafico> SelectISTByIdPED(int idPED)
        {
            return objDAL.SelectISTByIdPED(idPED);
        }



    }
}
