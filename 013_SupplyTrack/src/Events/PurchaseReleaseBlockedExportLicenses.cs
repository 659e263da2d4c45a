/*
 * Represents the event for a purchase release blocked by export licenses. IdRelease feeds the
 * identifier's IdPurchaseRelease when set. FillReplacements loads the release and fills the
 * release number and a view link from its release and company ids.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class PurchaseReleaseBlockedExportLicenses : BusinessEventRuntime
    {
        public int? IdRelease;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdRelease != null)
            {
                return new DocumentIdentifier { IdPurchaseRelease = IdRelease.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo info = GetLoginInfo();
            BLL.ReleaseBLL bll = new SupplyTrack.BLL.ReleaseBLL(info);
            // A null IdRelease makes .Value throw here before either placeholder is set.
            Release doc = bll.Select(IdRelease.Value);
    
            replacements.Set("#DocumentNumber#", doc.Number);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewRelease(doc.IdRelease, doc.IdCompany));
        }

    }
}
