namespace SupplyTrack.WEB.Forms
{
    public partial class WebServiceExternalTest
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload7;
        protected global::System.Web.UI.WebControls.Button Button8;
        protected global::System.Web.UI.WebControls.Literal Literal8;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Button btnSO;
        protected global::System.Web.UI.WebControls.Literal Literal1;
    }
}
