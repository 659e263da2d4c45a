/*
 * Adds to the inherited filter fields a list of suppliers, created empty so callers can add
 * entries without a null check.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios.OpAnalysis
{
    public class AnalyticsResult : AnalyticsFilters
    {
        public List<AnalyticsSupplier> Suppliers = new List<AnalyticsSupplier>();
    }
}
