/*
 * Data access for InvoiceSubdivisionTrafico records over IBatisNet. The constructor names the
 * statements for insert, update and physical delete. The other methods run named queries for a
 * single subdivision, lists by id, an existence value, assigned and unassigned quantities, and a
 * bulk delete by invoice merchandise id. Each method takes the mapper from Mapper.Instance() the
 * first time it is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    public class InvoiceSubdivisionTraficoDAL : GenericDAL<InvoiceSubdivisionTrafico, Int32, InvoiceSubdivisionTrafico>
    {
        /// <summary>
        /// Sets the inherited statement names for insert, update and physical delete; this
        /// constructor sets no select name.
        /// </summary>
        public InvoiceSubdivisionTraficoDAL()
        {
            this.insertString = "InsertInvoiceSubdivisionTrafico";
            this.updateString = "UpdateInvoiceSubdivisionTrafico";
            this.physicalDeleteString = "DeleteInvoiceSubdivisionTrafico";
        }

        public InvoiceSubdivisionTrafico SelectInvoiceSubdivisionTraficoById(Int32 idIST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<InvoiceSubdivisionTrafico>("SelectInvoiceSubdivisionTraficoById", idIST);
        }

        public Int32 SelectCantidadAsignadaByIdInvoiceDetail(Int32 idInvoiceDetail)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The assigned quantity comes back as an Int32 while the unassigned quantities below
            // are Decimal, so this mapped query must yield a value that maps to int.
            return mapper.QueryForObject<Int32>("SelectCantidadAsignadaByIdInvoiceDetail", idInvoiceDetail);
        }

        public Int32 ExistsInvoiceSubdivision(InvoiceSubdivisionTrafico obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns a number rather than a bool; the mapped statement gives the value its
            // meaning, and callers compare it themselves.
            return mapper.QueryForObject<Int32>("ExistsInvoiceSubdivision", obj);
        }

        public IList<InvoiceSubdivisionTrafico> SelectInvoiceSubdivisionTrafico(Int32 idIST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<InvoiceSubdivisionTrafico>("SelectInvoiceSubdivisionTrafico", idIST);
        }
        /// <summary>
        /// Se borrar todas las subdivisiones de la mercancia respecto a un invoice dado
        /// </summary>
        /// <param name="obj"></param>
        public void DeleteSubdivisionByIdInvoiceMerchandiseT(Int32 obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteSubdivisionByIdInvoiceMerchandiseT", obj);
        }

        

        public Decimal SelectCantidadSinAsignar(InvoiceSubdivisionTrafico IST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Decimal>("SelectCantidadSinAsignar",IST);
        }

        /// <summary>
        /// Same kind of query as SelectCantidadSinAsignar under its own statement name; both use
        /// the subdivision object as the filter.
        /// </summary>
        public Decimal SelectCantidadSinAsignarConDetalle(InvoiceSubdivisionTrafico objIST)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<decimal>("SelectCantidadSinAsignarConDetalle", objIST);
        }

        public IList<InvoiceSubdivisionTrafico> SelectISTByIdPED(Int32 idPED)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Runs the same mapped statement as SelectInvoiceSubdivisionTrafico, so both methods
            // return the same rows for the same number.
            return mapper.QueryForList<InvoiceSubdivisionTrafico>("SelectInvoiceSubdivisionTrafico", idPED);
		}
    }
}
