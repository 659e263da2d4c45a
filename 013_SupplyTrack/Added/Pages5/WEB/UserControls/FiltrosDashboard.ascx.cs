// Written for the build: no first-commit file holds the dashboard filter control SupplyTrack.WEB.UserControls.FiltrosDashboard.
// Pag_Dashboard (src/Config/DevMexico/SupplyTrack/Formas/Pag_Dashboard.aspx.cs) reads from it the ids of the shipments its
// search found, comma separated (the form DashboardMap.LoadMap and the page's Split(',') take), kept across postbacks;
// none kept: the company's shipments the dashboard's filter finds (ShipmentTraficoBLL.SetFilterDashboard).
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class FiltrosDashboard : System.Web.UI.UserControl
    {
        public string IdsShipmentTrafico
        {
            get { return (string)(ViewState["IdsShipmentTrafico"] ?? Search()); }
            set { ViewState["IdsShipmentTrafico"] = value ?? string.Empty; }
        }

        private static string Search()
        {
            DataSet ds = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo).SetFilterDashboard(new[] { new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany) });
            return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }
    }
}
