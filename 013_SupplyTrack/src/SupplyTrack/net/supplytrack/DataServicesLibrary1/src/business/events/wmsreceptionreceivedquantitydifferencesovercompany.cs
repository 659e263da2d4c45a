/*
 * Fills notification placeholders for the WMS reception identified by IdWMS. GetDocumentIdentifier
 * returns null when IdWMS is unset. FillReplacements loads the reception through ReceptionBLL
 * under the current login and supplies its number and a view URL built from its id and company.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using BrimelorD.Logic;
using SupplyTrack.Tools;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class WMSReceptionReceivedQuantityDifferencesOverCompany : BusinessEventRuntime
  {
    public int? IdWMS;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (this.IdWMS.HasValue)
        return new DocumentIdentifier() { IdWMS = this.IdWMS.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();
      ReceptionBLL receptionBLL = new ReceptionBLL(loginInfo);

      Reception rec = receptionBLL.Select(this.IdWMS.Value);

      replacements.Set("#DocumentNumber#", rec.Number);
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(rec.IdReception, rec.IdCompany));
    }
  }
}
