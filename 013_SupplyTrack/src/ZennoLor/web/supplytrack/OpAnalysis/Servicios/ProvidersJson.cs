/*
 * A Proveedor with two more public fields: a display name and a count of pending milestones.
 */
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Web.UI;
using System.Web.SessionState;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios.OpAnalysis
{
    public class AnalyticsSupplier:Proveedor
    {
        public string DisplayName;
        public int PendingMilestones;
    }
}
