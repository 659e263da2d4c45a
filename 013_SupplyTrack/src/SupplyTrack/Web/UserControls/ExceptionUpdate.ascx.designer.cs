namespace SupplyTrack.WEB.UserControls
{
    public partial class ExceptionUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divExceptionUpdate;

        protected global::System.Web.UI.UpdatePanel udpException;

        protected global::System.Web.UI.WebControls.DropDownList ddlCause;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator;

        protected global::System.Web.UI.WebControls.DropDownList ddlFactor;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected SupplyTrackAutocompleteAdd txtUserFactor;

        protected global::System.Web.UI.WebControls.Label lblMsgUser;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblEntity;

        protected global::System.Web.UI.WebControls.DropDownList ddlEntity;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.CheckBox chkCritical;

        protected global::System.Web.UI.WebControls.TextBox txtObs;

        protected global::System.Web.UI.WebControls.Button btnApplyException;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
