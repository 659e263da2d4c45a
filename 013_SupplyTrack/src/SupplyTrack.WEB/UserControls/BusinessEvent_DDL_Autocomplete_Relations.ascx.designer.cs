namespace SupplyTrack.WEB.UserControls
{
    public partial class BusinessEvent_DDL_Autocomplete_Relations
    {
        protected global::System.Web.UI.WebControls.HiddenField hfSelectedValue;

        protected global::SupplyTrack.Controls.DropDownListGroup ddlEventosGroup;
    }
}
