namespace SupplyTrack.WEB.Forms
{
	public partial class Pop_SearchPickupRequest
	{
		protected global::System.Web.UI.WebControls.Label lblMessages;

		protected global::Obout.Grid.Grid grdPickupRequest;
	}
}
