// Written for the build: the business events that src/origen/AffidavitOrigen.aspx.cs raises (using ... { IdAffidavitOrigen = id })
// when an affidavit of origin is created or modified. Made like the sibling events (ImportExportFormCreated, PDADespachoModified):
// on Dispose the runtime triggers the milestones/notifications of the active business event; the replacements give the
// affidavit reference and its Brimelor view link (Urls.Brimelor_ViewAffidavitOrigin).
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class AffidavitOrigenCreated : BusinessEventRuntime
    {
        public int? IdAffidavitOrigen;

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            AffidavitOrigenReplacements.Fill(GetLoginInfo(), IdAffidavitOrigen, replacements);
        }
    }

    public class AffidavitOrigenModified : BusinessEventRuntime
    {
        public int? IdAffidavitOrigen;

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            AffidavitOrigenReplacements.Fill(GetLoginInfo(), IdAffidavitOrigen, replacements);
        }
    }

    internal static class AffidavitOrigenReplacements
    {
        internal static void Fill(LoginInfo loginInfo, int? idAffidavitOrigen, ReplacementValues replacements)
        {
            if (!idAffidavitOrigen.HasValue)
                return;

            AffidavitOrigin affidavit = new AffidavitOriginBLL(loginInfo).Select(idAffidavitOrigen.Value);
            if (affidavit == null)
                return;

            replacements.Set("#DocumentNumber#", affidavit.Reference);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewAffidavitOrigin(affidavit.IdAffidavitOrigin, affidavit.IdCompany ?? loginInfo.IdCompany));
        }
    }
}
