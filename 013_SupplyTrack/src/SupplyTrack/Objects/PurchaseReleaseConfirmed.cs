/*
 * Business event for a confirmed purchase release. GetDocumentIdentifier ties the event to the
 * release id. FillReplacements loads that release and fills the document number and view URL.
 */
using System;
using System.Collections.Generic;
using Objects = SupplyTrack.Objects;
using BLL = SupplyTrack.BLL;
// using SupplyTrack.Enum;
using SupplyTrack.Exceptions;
// using SupplyTrack.Constants;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class PurchaseReleaseConfirmed : BusinessEventRuntime
    {

        public Nullable<System.Int32> IdPurchaseRelease;
        
        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            // Returns null when no release id was set.
            if (IdPurchaseRelease != null)
            {
                return new Objects.DocumentIdentifier()
                {
                    IdPurchaseRelease = IdPurchaseRelease.Value
                };
            }

            return null;
        }

        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo lInfo = this.GetLoginInfo();

            BLL.ReleaseBLL releaseBLL = new BLL.ReleaseBLL(lInfo);
            // Value throws InvalidOperationException if IdPurchaseRelease was never set.
            Objects.Release releaseE = releaseBLL.Select(IdPurchaseRelease.Value);

            replacements.Set("#DocumentNumber#", releaseE.Number);
            // The URL uses the id and company stored on the loaded release.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewRelease(releaseE.IdRelease, releaseE.IdCompany));

            

        }
    }

}
