namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCarrier3
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.TextBox lblName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox lblShortName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox lblUrlPage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regPgWeb1;
        protected global::System.Web.UI.WebControls.Button Apply;
        protected global::Obout.Grid.Grid grdCarrier3;
    }
}
