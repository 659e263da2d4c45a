using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPackageTypeTemplate
    {
        protected ScriptManager scriptManager;
        protected HtmlInputButton btnNew;
        protected Button btnClearFields;
        protected UpdatePanel udpData;
        protected Label lblPackageType;
        protected RadioButtonList rblPartModel;
        protected SupplyTrackSearchPartModel sePartModel;
        protected TextBox txtName;
        protected RequiredFieldValidator rfvName;
        protected RadioButton rdbKilograms;
        protected RadioButton rdbPounds;
        protected DropDownList ddlLanguage;
        protected TextBox txtWeightKg;
        protected Label lblWeightKg;
        protected TextBox txtWeightLb;
        protected Label lblWeightLb;
        protected RequiredFieldValidator rfvWeightKg;
        protected RequiredFieldValidator rfvWeightLb;
        protected RegularExpressionValidator revWeightKg;
        protected RegularExpressionValidator revWeightLb;
        protected DropDownList ddlUseType;
        protected CompareValidator cmvUseType;
        protected RadioButton rdbCm;
        protected RadioButton rdbIn;
        protected CheckBox chkActive;
        protected TextBox txtLenghtCm;
        protected Label lblLenghtCm;
        protected TextBox txtLenghtIn;
        protected Label lblLenghtIn;
        protected RequiredFieldValidator rfvLenghtCm;
        protected RequiredFieldValidator rfvLenghtIn;
        protected RegularExpressionValidator revLenghtCm;
        protected RegularExpressionValidator revLenghtIn;
        protected TextBox txtWidthCm;
        protected Label lblWidthCm;
        protected TextBox txtWidthIn;
        protected Label lblWidthIn;
        protected RequiredFieldValidator rfvWidthCm;
        protected RequiredFieldValidator rfvWidthIn;
        protected RegularExpressionValidator revWidthCm;
        protected RegularExpressionValidator revWidthIn;
        protected TextBox txtHeightCm;
        protected Label lblHeightCm;
        protected TextBox txtHeightIn;
        protected Label lblHeightIn;
        protected RequiredFieldValidator rfvHeightCm;
        protected RequiredFieldValidator rfvHeightIn;
        protected RegularExpressionValidator revHeightCm;
        protected RegularExpressionValidator revHeightIn;
        protected UpdatePanel udpButtons;
        protected Button btnApply;
        protected Button btnSearch;
        protected UpdatePanel udpErrors;
        protected Label lblErrors;
        protected UpdatePanel udpGrid;
        protected GridView grdPackageTypeTemplate;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
    }
}
