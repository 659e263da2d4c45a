namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewValidatorResponses
    {
        protected global::System.Web.UI.WebControls.Label lblTitleViewResponseValidator;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.WebControls.Label lblViewResponseValidatorFileName;
        protected global::System.Web.UI.WebControls.Label lblViewResponseValidatorSendDate;
        protected global::System.Web.UI.WebControls.GridView grdValidatorResponses;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    }
}
