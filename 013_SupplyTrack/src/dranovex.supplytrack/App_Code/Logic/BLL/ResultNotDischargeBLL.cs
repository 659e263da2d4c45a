/*
 * Business-layer pass-through for not-discharged results tied to invoices and invoice lines. Each
 * method creates its own ResultNotDischargeDAL, so no state carries between calls, and returns the
 * data layer's list, flag or void outcome as it is. Lookups are keyed either by an invoice detail
 * id or by a whole invoice id, while update and delete take the full object.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ResultNotDischargeBLL : GenericBLL<ResultNotDischarge, ResultNotDischargeDAL, int, ResultNotDischargeFinder>
    {
        /// <summary>
        /// The login info goes only to the base class; none of the methods below reads it.
        /// </summary>
        public ResultNotDischargeBLL(LoginInfo li)
            : base(li)
        {
        }
        /// <summary>
        /// Queries by invoice detail id, whereas the next two methods key on the whole invoice id.
        /// </summary>
        public IList<ResultNotDischarge> SelectResultNotDischarge(int IdDetalleFactura)
        {
            IList<ResultNotDischarge> lstResultNotDischarge = new List<ResultNotDischarge>();
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            lstResultNotDischarge = objResultNotDischargeDAL.SelectResultNotDischarge(IdDetalleFactura);

            return lstResultNotDischarge;
        }
        public IList<ResultNotDischarge> SelectResultsNoDischargesByInvoiceId(int IdFactura)
        {
            IList<ResultNotDischarge> lstResultNotDischarge = new List<ResultNotDischarge>();
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            lstResultNotDischarge = objResultNotDischargeDAL.SelectResultsNoDischargesByInvoiceId(IdFactura);

            return lstResultNotDischarge;
        }

        /// <summary>
        /// Takes the same invoice id as SelectResultsNoDischargesByInvoiceId but calls the DAL's
        /// Show query instead of its Select query.
        /// </summary>
        public IList<ResultNotDischarge> ShowResultsNoDischargesByInvoiceId(int IdFactura)
        {
            IList<ResultNotDischarge> lstResultNotDischarge = new List<ResultNotDischarge>();
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            lstResultNotDischarge = objResultNotDischargeDAL.ShowResultsNoDischargesByInvoiceId(IdFactura);

            return lstResultNotDischarge;
        }

        /// <summary>
        /// The bool comes straight from the data layer's check on this invoice detail id.
        /// </summary>
        public bool ResultNotDischargeExists(int IdDetalleFactura)
        {
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            return objResultNotDischargeDAL.ResultNotDischargeExists(IdDetalleFactura);
        }
        /// <summary>
        /// The whole object is passed on, so which of its fields pick out the row is left to the
        /// data layer, as in the delete below.
        /// </summary>
        public void UpdateResultNotDischarge(ResultNotDischarge ResultNotDischarge)
        {
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            objResultNotDischargeDAL.UpdateResultNotDischarge(ResultNotDischarge);
        }
        public void DeleteResultNotDischarge(ResultNotDischarge ResultNotDischarge)
        {
            ResultNotDischargeDAL objResultNotDischargeDAL = new ResultNotDischargeDAL();
            objResultNotDischargeDAL.DeleteResultNotDischarge(ResultNotDischarge);
        }
    }
}
