namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackGeneratePickupRequest
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;

        protected global::System.Web.UI.WebControls.Label lblErrors;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGrid;

        protected global::System.Web.UI.WebControls.GridView grdPickRequest;

        protected global::System.Web.UI.WebControls.Button btnSend;

        protected global::System.Web.UI.WebControls.Label lblcaracteres;
    }
}
