/*
 * Reads and maintains discharge results for invoices. It lists results by invoice detail or by
 * invoice, tests whether results exist for a detail, and updates or deletes a result object.
 * Method names and statement ids differ; for example, SelectResultDischarge runs
 * SelectResultsDischarges, so search the statement map by the string rather than the method name.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class ResultDischargeDAL: GenericDAL<ResultDischarge, int, ResultDischargeFinder>
    {
        public IList<ResultDischarge> SelectResultDischarge(int IdDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ResultDischarge>("SelectResultsDischarges", IdDetalleFactura);
        }

        public IList<ResultDischarge> SelectResultsDischargesByInvoiceId(int IdFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ResultDischarge>("SelectResultsDischargesbyInvoiceId", IdFactura);
        }

        /// <summary>
        /// Returns the statement's single boolean result for the detail id without loading the
        /// rows.
        /// </summary>
        public bool ResultDischargeExists(int IdDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("ResultDischargeExists", IdDetalleFactura);
        }

        public void UpdateResultDischarge(ResultDischarge ResultDischarge)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateResultsDischarges", ResultDischarge);
        }

        /// <summary>
        /// Passes the whole result object, and the mapped statement sets which of its fields bound
        /// the delete.
        /// </summary>
        public void DeleteResultDischarge(ResultDischarge ResultDischarge)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteResultDischarges", ResultDischarge);
        }
    }
}
