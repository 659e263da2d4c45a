// Written for the build: the controls of Pag_CompanySettings that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings
    {
        protected global::System.Web.UI.WebControls.CheckBox chkUsingSELVIRIXCertificateOfOrigin;
        protected global::System.Web.UI.WebControls.CheckBox chkUsingSELVIRIXMasterInterface;
    }
}
