// Written for the build: no first-commit file holds the dashboard filter control SupplyTrack.WEB.UserControls.FiltrosDashboard.
// Pag_Dashboard (src/Config/DevMexico/SupplyTrack/Formas/Pag_Dashboard.aspx.cs) reads from it the ids of the shipments its
// search found, comma separated (the form DashboardMap.LoadMap and the page's Split(',') take), kept across postbacks.
namespace SupplyTrack.WEB.UserControls
{
    public partial class FiltrosDashboard : System.Web.UI.UserControl
    {
        public string IdsShipmentTrafico
        {
            get { return (string)(ViewState["IdsShipmentTrafico"] ?? string.Empty); }
            set { ViewState["IdsShipmentTrafico"] = value ?? string.Empty; }
        }
    }
}
