namespace SupplyTrack.WEB.Reports
{
    public partial class PartsModelsReport
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMaterial;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblOtrosFiltros;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtShowOtrosFiltros;
        protected global::System.Web.UI.WebControls.Label lblMaterialNumber;
        protected global::System.Web.UI.WebControls.TextBox txtMaterialNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected global::System.Web.UI.WebControls.Label lblDescriptionSpanish;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionSpanish;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;
        protected global::System.Web.UI.WebControls.Label lblDescriptionEnglish;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionEnglish;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr4;
        protected global::System.Web.UI.WebControls.Label lblAmericanHTS;
        protected global::System.Web.UI.WebControls.TextBox txtAmericanHTS;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr5;
        protected global::System.Web.UI.WebControls.Label lblMexicanHTS;
        protected global::System.Web.UI.WebControls.TextBox txtMexicanHTS;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr6;
        protected global::System.Web.UI.WebControls.Label lblTypeMaterial;
        protected global::System.Web.UI.WebControls.DropDownList ddlMaterialType;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr7;
        protected global::System.Web.UI.WebControls.Label lblDescriptionMaterial;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionMaterial;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr8;
        protected global::System.Web.UI.WebControls.RadioButtonList rblActive;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.WebControls.Label lblPUM;
        protected global::System.Web.UI.WebControls.DropDownList ddlPUM;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr9;
        protected global::System.Web.UI.WebControls.Label lblDescriptionPUM;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionPUM;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr10;
        protected global::System.Web.UI.WebControls.Label lblTUM;
        protected global::System.Web.UI.WebControls.DropDownList ddlTUM;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr11;
        protected global::System.Web.UI.WebControls.Label lblDescriptionTUM;
        protected global::System.Web.UI.WebControls.TextBox txtDescriptionTUM;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr12;
        protected global::System.Web.UI.WebControls.Label lblCUM;
        protected global::System.Web.UI.WebControls.DropDownList ddlUMC;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr13;
        protected global::System.Web.UI.WebControls.Label lblCUMDescription;
        protected global::System.Web.UI.WebControls.TextBox txtCUMDescription;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr14;
        protected global::System.Web.UI.WebControls.Label lblNetWeight;
        protected global::System.Web.UI.WebControls.TextBox txtNetWeight;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regNetWeight;
        protected global::System.Web.UI.WebControls.Label lblToNetweight;
        protected global::System.Web.UI.WebControls.TextBox txtToNetweight;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regToNetWeight;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr15;
        protected global::System.Web.UI.WebControls.Label lblGrossWeight;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr16;
        protected global::System.Web.UI.WebControls.TextBox txtGrossWeight;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regGrossWeight;
        protected global::System.Web.UI.WebControls.Label lblToGrossWeight;
        protected global::System.Web.UI.WebControls.TextBox txtToGrossWeight;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegToGrossWeight;
    }
}
