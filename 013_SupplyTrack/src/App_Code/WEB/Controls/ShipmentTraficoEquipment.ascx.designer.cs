namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoEquipment
    {
        protected global::System.Web.UI.UpdatePanel updEquipment;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSTE;
        protected global::System.Web.UI.WebControls.HiddenField hdnAltura;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTransbordoEquipment;
        protected global::System.Web.UI.WebControls.Label lblTransbordo;
        protected global::System.Web.UI.WebControls.RadioButtonList rblTransbordoEquipment;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblEquipment;
        protected global::System.Web.UI.WebControls.Label lblCargoType;
        protected global::System.Web.UI.WebControls.DropDownList ddlCargoType;
        protected global::System.Web.UI.WebControls.Label lblEquipmentType;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtEquipmentType;
        protected global::System.Web.UI.WebControls.Label lblEquipmentNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEquipmentNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTxtEquipmentNumber;
        protected global::System.Web.UI.WebControls.Label lblBoxType;
        protected global::System.Web.UI.WebControls.DropDownList ddlBoxType;
        protected global::System.Web.UI.WebControls.Label lblErrorEquipment;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trImageViewerE;
        protected global::System.Web.UI.UpdatePanel updVisorEquipment;
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolderEquipment;
        protected global::SupplyTrack.WEB.UserControls.VisorImagenes ImageViewerEquipment;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnImage;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblApplyEquip;
        protected global::System.Web.UI.WebControls.Button btnApplyEquipment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl br1E;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.GridView grdEquipment;
        protected global::System.Web.UI.UpdatePanel UpdConfirmaEliminacion;
        protected global::DrameTec.Window.Dialog dlgConfirmarEliminar;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnContinue;
    }
}
