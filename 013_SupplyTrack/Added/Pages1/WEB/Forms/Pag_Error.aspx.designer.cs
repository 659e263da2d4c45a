// Written for the build: the controls of Pag_Error that its code uses and no designer file declares (the part of its
// .designer.cs that is absent), typed from their use in the code.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Error
    {
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.UpdatePanel udpNotify;
    }
}
