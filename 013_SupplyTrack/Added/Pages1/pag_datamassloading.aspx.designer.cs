// Written for the build: the controls of Pag_DataMassLoading that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading
    {
        protected global::System.Web.UI.WebControls.DropDownList ddl_Session;
        protected global::System.Web.UI.WebControls.GridView gridCUM;
        protected global::System.Web.UI.WebControls.GridView gridCXP;
        protected global::System.Web.UI.WebControls.GridView gridEN;
        protected global::System.Web.UI.WebControls.GridView gridF24;
        protected global::System.Web.UI.WebControls.GridView gridIS;
        protected global::System.Web.UI.WebControls.GridView gridISF;
        protected global::System.Web.UI.WebControls.GridView gridLO;
        protected global::System.Web.UI.WebControls.GridView gridNP;
        protected global::System.Web.UI.WebControls.GridView gridPA;
        protected global::System.Web.UI.WebControls.GridView gridPH;
        protected global::System.Web.UI.WebControls.GridView gridTP;
        protected global::System.Web.UI.WebControls.GridView gridTPD;
        protected global::System.Web.UI.WebControls.GridView gridTPST;
        protected global::System.Web.UI.WebControls.GridView gridUOM;
        protected global::System.Web.UI.WebControls.HiddenField hfUserName;
        protected global::System.Web.UI.WebControls.HiddenField hf_cxp_globalm;
        protected global::System.Web.UI.WebControls.HiddenField hf_fa_globalm;
        protected global::System.Web.UI.WebControls.HiddenField hf_fillall;
        protected global::System.Web.UI.WebControls.HiddenField hf_globalsearch;
        protected global::System.Web.UI.WebControls.HiddenField hf_is_globalm;
        protected global::System.Web.UI.WebControls.HiddenField hf_isf_globalm;
        protected global::System.Web.UI.WebControls.HiddenField hf_limit;
        protected global::System.Web.UI.WebControls.HiddenField hf_np_globalm;
        protected global::System.Web.UI.WebControls.HiddenField hf_start;
        protected global::System.Web.UI.WebControls.Label lblcount_CUM;
        protected global::System.Web.UI.WebControls.Label lblcount_CXP;
        protected global::System.Web.UI.WebControls.Label lblcount_EN;
        protected global::System.Web.UI.WebControls.Label lblcount_FA;
        protected global::System.Web.UI.WebControls.Label lblcount_IS;
        protected global::System.Web.UI.WebControls.Label lblcount_ISF;
        protected global::System.Web.UI.WebControls.Label lblcount_LO;
        protected global::System.Web.UI.WebControls.Label lblcount_NP;
        protected global::System.Web.UI.WebControls.Label lblcount_PA;
        protected global::System.Web.UI.WebControls.Label lblcount_PH;
        protected global::System.Web.UI.WebControls.Label lblcount_TP;
        protected global::System.Web.UI.WebControls.Label lblcount_TPD;
        protected global::System.Web.UI.WebControls.Label lblcount_TPST;
        protected global::System.Web.UI.WebControls.Label lblcount_UOM;
        protected global::System.Web.UI.WebControls.Label lblrecord;
        protected global::System.Web.UI.WebControls.TextBox txtSearchIdentifiers;
        protected global::System.Web.UI.WebControls.TextBox txtSearchMaterials;
        protected global::System.Web.UI.WebControls.TextBox txtSearchNorms;
    }
}
