// Written for the build: no first-commit file holds MenuItemDashboard, the entry of the dashboard menu
// (DashboardMenuEs.xml / DashboardMenuEn.xml) that Pag_UserSettings reads into its list of dashboards: a MenuPrincipal
// node (ID, AttachTo, InnerHTML) or one of its MenuItem nodes (ID, InnerHTML, Role, Url, and its parent's ID and text).
namespace SupplyTrack.WEB.Forms
{
    public class MenuItemDashboard
    {
        public string ID { get; set; }
        public string AttachTo { get; set; }
        public string InnerHTML { get; set; }
        public string PadreID { get; set; }
        public string PadreInner { get; set; }
        public string Role { get; set; }
        public string Url { get; set; }
    }
}
