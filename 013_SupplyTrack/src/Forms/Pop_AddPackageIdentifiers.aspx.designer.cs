using System.Web.UI;
using System.Web.UI.WebControls;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPackageIdentifiers
    {
        protected ScriptManager scriptManager;
        protected UpdatePanel udpMessages;
        protected Label lblMessages;
        protected HiddenField hdnChangedIdentifiers;
        protected Grid grdPackageIdentifiers;
        protected GridTemplate tplNewNumber;
        protected GridTemplate tplNumber;
        protected DetailGrid dgrdLevel2;
        protected GridTemplate tplNewNumber2;
        protected GridTemplate tplNumber2;
        protected DetailGrid dgrdLevel3;
        protected GridTemplate tplNewNumber3;
        protected GridTemplate tplNumber3;
        protected DetailGrid dgrdLevel4;
        protected GridTemplate tplNewNumber4;
        protected GridTemplate tplNumber4;
        protected DetailGrid dgrdLevel5;
        protected GridTemplate tplNewNumber5;
        protected GridTemplate tplNumber5;
        protected ObjectDataSource odsRootIdentifiers;
        protected ObjectDataSource odsChildIdentifiers;
    }
}
