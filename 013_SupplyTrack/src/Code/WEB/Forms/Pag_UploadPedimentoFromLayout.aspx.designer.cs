namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UploadPedimentoFromLayout
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.FileUpload uplFile;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvuplFile;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Button btnUpload;
        protected global::System.Web.UI.WebControls.Label lblCount;
        protected global::System.Web.UI.WebControls.Label lblUpdated;
        protected global::System.Web.UI.WebControls.Label lblViewUpdated;
        protected global::System.Web.UI.WebControls.HyperLink hlViewUpdated;
    }
}
