/*
 * Fills notification placeholders for the sales invoice identified by IdSalesInvoice.
 * FillReplacements loads the invoice with FacturaVentaBLL and the user named by the current login
 * with UserBLL, both under one LoginInfo. It then supplies the invoice number, the user's name and
 * a view URL.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using BrimelorD.Logic;
using System.Collections.Generic;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class SalesInvoiceCanceled : BusinessEventRuntime
  {
    public int? IdSalesInvoice;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (this.IdSalesInvoice.HasValue)
        return new DocumentIdentifier() { IdSalesInvoice = this.IdSalesInvoice.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements,IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();
      FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(loginInfo);
      UserBLL userBLL = new UserBLL(loginInfo);

      User user=new User();
      user = userBLL.Select(loginInfo.Login);

      // IdSalesInvoice must be set here, since .Value throws InvalidOperationException on null.
      FacturaVenta fac = facturaVentaBLL.Select(this.IdSalesInvoice.Value);

      replacements.Set("#DocumentNumber#", fac.NumeroFactura);
      replacements.Set("#UserName#", user.Name);
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fac.IdFactura, fac.IdCompania));
    }
  }
}
