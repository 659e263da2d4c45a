/*
 * Reads and changes ResultNotDischarge rows through named IBatisNet statements. Each method lazily
 * fills the inherited mapper from Mapper.Instance() and then runs one statement. Reads are keyed
 * either by an invoice detail id or by an invoice id. Updates and deletes pass the whole object so
 * that the statement picks its own key fields.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace SupplyTrack.DAL
{
   public class ResultNotDischargeDAL : GenericDAL<SupplyTrack.Objects.ResultNotDischarge, int, Objects.ResultNotDischargeFinder>
    {

        /// <summary>
        /// Selects the result not discharge.
        /// </summary>
        /// <param name="IdDetalleFactura">The id detalle factura.</param>
        public IList<Objects.ResultNotDischarge> SelectResultNotDischarge(int IdDetalleFactura)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement id is the plural SelectResultNotDischarges, so a rename in the map
            // must be copied here exactly.
            return mapper.QueryForList<Objects.ResultNotDischarge>("SelectResultNotDischarges", IdDetalleFactura);
        }

        public IList<Objects.ResultNotDischarge> SelectResultsNoDischargesByInvoiceId(int IdFactura)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // This method and ShowResultsNoDischargesByInvoiceId take the same invoice id. They
            // differ only in the mapped statement they run, and so in the columns or filters that
            // statement applies.
            return mapper.QueryForList<Objects.ResultNotDischarge>("SelectResultsNoDischargesbyInvoiceId", IdFactura);
        }

        public IList<Objects.ResultNotDischarge> ShowResultsNoDischargesByInvoiceId(int IdFactura)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.ResultNotDischarge>("ShowResultsNoDischargesbyInvoiceId", IdFactura);
        }


        /// <summary>
        /// Results the not discharge exists.
        /// </summary>
        /// <param name="IdDetalleFactura">The id detalle factura.</param>
        public Boolean ResultNotDischargeExists(int IdDetalleFactura)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement's single value is mapped straight to Boolean, so it must return one
            // column that converts to a bool.
            return mapper.QueryForObject<Boolean>("ResultNotDischargeExists", IdDetalleFactura);
        }




        /// <summary>
        /// Updates the result not discharge.
        /// </summary>
        /// <param name="ResultNotDischarge">The result not discharge.</param>
        public void UpdateResultNotDischarge(Objects.ResultNotDischarge ResultNotDischarge)
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement id starts with a lowercase u. IBatisNet ids are matched exactly, so
            // the map must use the same spelling.
            mapper.Update("updateResultNotDischarge", ResultNotDischarge);
        }

        /// <summary>
        /// Deletes the result not discharge.
        /// </summary>
        /// <param name="ResultNotDischarge">The result not discharge.</param>
        public void DeleteResultNotDischarge(Objects.ResultNotDischarge ResultNotDischarge) 
        {
            if (mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Passes the whole object to DeleteResultNotDischarges. The statement decides which of
            // its properties select the rows to remove.
            mapper.Delete("DeleteResultNotDischarges", ResultNotDischarge);
        }

    }
}
