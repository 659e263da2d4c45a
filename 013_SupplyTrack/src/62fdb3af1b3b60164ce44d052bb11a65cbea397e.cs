/*
 * Builds notification data for an authorized affidavit-origin record. GetDocumentIdentifier ties
 * the event to the affidavit when IdAffidavitOrigen is set. FillReplacements loads that record
 * through AffidavitOriginBLL under the current login and fills the document number and view-URL
 * placeholders.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using BrimelorD.Logic;
using SupplyTrack.Tools;
using Brimelor.Shared.Tools;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Events
{
  public class AffidavitOrigenAuthorized : BusinessEventRuntime
  {
    public int? IdAffidavitOrigen;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (IdAffidavitOrigen.HasValue)
        return new DocumentIdentifier() { IdAffidavit = IdAffidavitOrigen.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();
      AffidavitOriginBLL alertestimadoBLL = new AffidavitOriginBLL(loginInfo);
  

     // IdAffidavitOrigen must be set before this runs, because .Value throws
     // InvalidOperationException on null.
     AffidavitOrigin affg = alertestimadoBLL.Select(this.IdAffidavitOrigen.Value);

      replacements.Set("#DocumentNumber#", affg.Reference);
      // The link is built from the loaded record's own id, general document type and company.
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewDocument(affg.IdAffidavitOrigin, DocumentGeneralType.AffidavitOrigin, affg.IdCompany));
    }
  }
}
