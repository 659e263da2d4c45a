/*
 * Fills notification placeholders for the purchase invoice identified by IdPurchaseInvoice, adding
 * the logged-in user's name. GetDocumentIdentifier returns null when the id is unset.
 * FillReplacements loads the user by the login's Login value and the invoice, with both BLLs
 * sharing one LoginInfo.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using BrimelorD.Logic;
using System.Collections.Generic;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class PurchasetransitInvoiceCreated : BusinessEventRuntime
  {
    public int? IdPurchaseInvoice;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (this.IdPurchaseInvoice.HasValue)
        return new DocumentIdentifier() { IdPurchaseInvoice = this.IdPurchaseInvoice.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();
      FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(loginInfo);
      UserBLL userBLL = new UserBLL(loginInfo);
      
      User user = new User();
      user = userBLL.Select(loginInfo.Login);

      FacturaCompra fac = facturaCompraBLL.Select(this.IdPurchaseInvoice.Value);

      replacements.Set("#DocumentNumber#", fac.NumeroFactura);
      // The URL uses the IdFactura and IdCompania read back from the loaded invoice.
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fac.IdFactura, fac.IdCompania));
      replacements.Set("#UserName#", user.Name);
    }
  }
}
