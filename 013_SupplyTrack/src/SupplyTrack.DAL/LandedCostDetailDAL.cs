/*
 * Data access for landed cost details, whose Select chooses one of four statements from the finder
 * before handing off to the generic base select.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class LandedCostDetailDAL : GenericDAL<LandedCostDetail, int, LandedCostDetailFinder>
    {
        public LandedCostDetailDAL()
            : base()
        {
            selectString = "SelectLandedCostDetail";
        }



        public override IList<LandedCostDetail> Select(LandedCostDetailFinder param)
        {

            // A positive IdInvoiceDetail selects the invoice-detail variant, and ByConcept then
            // picks the service variant. For example, IdInvoiceDetail 5 with ByConcept true gives
            // SelectLandedCostServiceDetailInvoiceDetail, and 0 with false gives
            // SelectLandedCostDetail.
            selectString = param.IdInvoiceDetail > 0 ? "SelectLandedCostDetailInvoiceDetail" : "SelectLandedCostDetail";
            if (param.ByConcept)
                selectString = param.IdInvoiceDetail > 0 ? "SelectLandedCostServiceDetailInvoiceDetail" : "SelectLandedCostServiceDetail";
            
            // The chosen name is left in the shared selectString field when base.Select is called.
            return base.Select(param);

        }

    }
}
