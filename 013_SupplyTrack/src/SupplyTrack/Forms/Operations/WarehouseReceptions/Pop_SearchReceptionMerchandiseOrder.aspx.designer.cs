namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchReceptionMerchandiseOrder
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.Label lbl_Number;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.WebControls.Label lbl_CompanyName;
        protected global::System.Web.UI.WebControls.Label lblLocation;
        protected global::System.Web.UI.WebControls.Label lbl_Location;
        protected global::System.Web.UI.WebControls.Label lblType;
        protected global::System.Web.UI.WebControls.Label lbl_Type;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.Label lbl_Address;
        protected global::System.Web.UI.WebControls.Label lblCityZipCode;
        protected global::System.Web.UI.WebControls.Label lbl_CityZipCode;
        protected global::System.Web.UI.WebControls.Label lblEstate;
        protected global::System.Web.UI.WebControls.Label lbl_Estate;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.Label lbl_Country;
        protected global::System.Web.UI.WebControls.Label lblReceiveBy;
        protected global::System.Web.UI.WebControls.Label lblBuyOrder;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd SupplyTrackAutocomplePurchaseOrder;
        protected global::System.Web.UI.WebControls.Label lblPart;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd SupplyTrackAutocomplePart;
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd SupplyTrackAutocompleteSupplier;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnStateReceived;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpFirst;
        protected global::System.Web.UI.WebControls.Label lblTransitTittle;
        protected global::System.Web.UI.HtmlControls.HtmlTable TransitTable;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl grid1_4;
        protected global::System.Web.UI.WebControls.GridView grdMerchandise;
        protected global::System.Web.UI.UpdatePanel UpdateControls;
        protected global::System.Web.UI.WebControls.Label lblTipoCargo;
        protected global::System.Web.UI.WebControls.DropDownList ddlTypeCharge;
        protected global::System.Web.UI.WebControls.CompareValidator cmvTypeCharge;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.UpdatePanel udpDialog;
        protected global::DrameTec.Window.Dialog dlgMaterialsNoCodded;
        protected global::System.Web.UI.WebControls.GridView grdNoCodded;
        protected global::System.Web.UI.WebControls.Button btnApplyMaterials;
        protected global::System.Web.UI.WebControls.Button btnCancelMaterials;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
