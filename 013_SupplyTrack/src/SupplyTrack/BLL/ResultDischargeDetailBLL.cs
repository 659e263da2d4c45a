/*
 * Business-layer wrapper for result discharge details and the regularization searches built on
 * them. Unlike the GenericBLL classes, it takes no login info. The constructor creates one DAL
 * that every method uses, and filters, ids and quantities are forwarded unchanged.
 */
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class ResultDischargeDetailBLL
    {
        private DAL.ResultDischargeDetailDAL _Dal = null;
        public ResultDischargeDetailBLL()
        {
            _Dal = new DAL.ResultDischargeDetailDAL();
        }
        public IList<SupplyTrack.ObjectViews.RegularizationForm> SearchRegularizationForm(ObjectViews.RegularizationFormFilter _Filter)
        {
            return _Dal.SearchRegularizationForm(_Filter);
        }
        public void DeleteResultDischargeDetail(int idResultDischargeDetail)
        {
            _Dal.DeleteResultDischargeDetail(idResultDischargeDetail);
        }
        public IList<ObjectViews.ReconciliationResult> SearchRegularizationResult(ObjectViews.ReconciliationResultFilter _Filter)
        {
            return _Dal.SearchRegularizationResult(_Filter);
        }
        /// <summary>
        /// The required, scrap and waste quantities are passed on as doubles without any range or
        /// sign checks here.
        /// </summary>
        public void InsertResultDischargeDetail(int IdResultDischarge, int IdDetallePrepedimento, double RequiredQty, double ScrapQty, double WasteQty)
        {
            _Dal.InsertResultDischargeDetail(IdResultDischarge, IdDetallePrepedimento, RequiredQty, ScrapQty, WasteQty);
        }
    }
}
