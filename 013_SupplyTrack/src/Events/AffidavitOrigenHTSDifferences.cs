/*
 * Business event for an origin affidavit. It identifies the document by IdAffidavitOrigen and
 * fills the #DocumentNumber# and #DocumentURL# placeholders from the affidavit loaded through
 * AffidavitOriginBLL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Events
{
    public class AffidavitOrigenHTSDifferences: BusinessEventRuntime
    {
        public Int32? IdAffidavitOrigen;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdAffidavitOrigen.HasValue)
                return (new DocumentIdentifier()
                {
                    IdAffidavit = this.IdAffidavitOrigen.Value
                }); 
            else
                return (null);
        }
        /// <summary>
        /// IdAffidavitOrigen must be set here, because .Value throws InvalidOperationException when
        /// it is null. GetDocumentIdentifier returns null in that case instead of throwing.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            BLL.AffidavitOriginBLL bllAffOrg = new BLL.AffidavitOriginBLL(login);
            SupplyTrack.Objects.AffidavitOrigin affOri = bllAffOrg.Select(this.IdAffidavitOrigen.Value);

            replacements.Set("#DocumentNumber#", affOri.Reference);
            // The URL is built from the loaded record's own id and company, not from
            // IdAffidavitOrigen directly.
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewDocument(affOri.IdAffidavitOrigin, DocumentGeneralType.AffidavitOri, affOri.IdCompany));

        }
    }
}
