/*
 * Business-layer access to result discharge records, each method building its own DAL. It lists
 * the records for one invoice detail or one whole invoice, checks whether any exist for an invoice
 * detail, and updates or deletes a given record. Results and exceptions from the DAL pass through
 * unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Unlike the other BLLs here, the fourth generic argument is a separate ResultDischargeFinder
    /// type, not the entity itself.
    /// </summary>
    public class ResultDischargeBLL : GenericBLL<ResultDischarge, ResultDischargeDAL, int,ResultDischargeFinder>
    {

        public ResultDischargeBLL(LoginInfo li)
            : base(li)
        { }

        public System.Collections.Generic.IList<ResultDischarge> SelectResultDischarge(int IdDetalleFactura)
        {
            // The empty list is replaced by the DAL result, so a null from the DAL reaches the
            // caller as null.
            System.Collections.Generic.IList<ResultDischarge> objResultDischarge = new System.Collections.Generic.List<ResultDischarge>();
            ResultDischargeDAL ResultDischarge = new ResultDischargeDAL();
            objResultDischarge = ResultDischarge.SelectResultDischarge(IdDetalleFactura);
            return objResultDischarge;

        }

        public System.Collections.Generic.IList<ResultDischarge> SelectResultsDischargesByInvoiceId(int IdFactura)
        {
            System.Collections.Generic.IList<ResultDischarge> objResultDischarges = new System.Collections.Generic.List<ResultDischarge>();
            ResultDischargeDAL resultDischarge = new ResultDischargeDAL();
            objResultDischarges = resultDischarge.SelectResultsDischargesByInvoiceId(IdFactura);
            return objResultDischarges;
        }

        /// <summary>
        /// Asks the DAL by invoice detail id and returns its answer as a bool.
        /// </summary>
        public bool ResultDischargeExists(int IdDetalleFactura)
        {
            ResultDischargeDAL objResultDischargeDAL = new ResultDischargeDAL();
            return objResultDischargeDAL.ResultDischargeExists(IdDetalleFactura);
        }

        /// <summary>
        /// The object is forwarded as is; the DAL decides which fields identify the row.
        /// </summary>
        public void UpdateResultDischarge(ResultDischarge ResultDischarge)
        {

            ResultDischargeDAL objResultDischargeDAL = new ResultDischargeDAL();
            objResultDischargeDAL.UpdateResultDischarge(ResultDischarge);
        }

        /// <summary>
        /// Deletes the row that the DAL identifies from the given object.
        /// </summary>
        public void DeleteResultDischarge(ResultDischarge ResultDischarge)
        {
            ResultDischargeDAL objResultDischargeDAL = new ResultDischargeDAL();
            objResultDischargeDAL.DeleteResultDischarge(ResultDischarge);
        }
    }
}
