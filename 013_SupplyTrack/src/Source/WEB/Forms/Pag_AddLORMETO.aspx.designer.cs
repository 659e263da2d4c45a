namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddLORMETO
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel udpAddLORMETO;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.HiddenField idReceptionDetail;

        protected global::System.Web.UI.WebControls.Button btnClose;

        protected global::System.Web.UI.WebControls.Label lblPartModel;

        protected global::System.Web.UI.WebControls.Label lblPartModelData;

        protected global::System.Web.UI.WebControls.Label lblType;

        protected global::System.Web.UI.WebControls.RadioButton rdbLORMETO;

        protected global::System.Web.UI.WebControls.RadioButton rdbPPM;

        protected global::System.Web.UI.WebControls.Label lblDescription;

        protected global::System.Web.UI.WebControls.Label lblDescriptionData;

        protected global::System.Web.UI.WebControls.Label lblReason;

        protected global::WebControlsEx.DropDownListEx cmbReason;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvReason;

        protected global::System.Web.UI.WebControls.Label lblAmountShipped;

        protected global::System.Web.UI.WebControls.Label lblAmountShippedData;

        protected global::System.Web.UI.WebControls.Label lblComments;

        protected global::System.Web.UI.WebControls.TextBox txtComments;

        protected global::System.Web.UI.WebControls.Label lblDifference;

        protected global::System.Web.UI.WebControls.Label lblDifferenceData;

        protected global::System.Web.UI.WebControls.Label lblAmountJustify;

        protected global::System.Web.UI.WebControls.Label lblAmountJustifyData;

        protected global::System.Web.UI.WebControls.Label lblEquipmentReceived;

        protected global::System.Web.UI.WebControls.GridView grdMerchandise;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Label lblEquipmentInTransit;

        protected global::System.Web.UI.WebControls.GridView grdLORMETO;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.Label lblExceptions;
    }
}
