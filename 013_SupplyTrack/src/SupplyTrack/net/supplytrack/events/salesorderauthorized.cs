/*
 * Fills notification placeholders for the order identified by IdSaleOrder, which is exposed as
 * IdSalesOrder in the document identifier. FillReplacements loads the record through
 * OrdenCompraBLL under the current login. It supplies the order number and a view URL built from
 * IdOrden and IdCompania.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using BrimelorD.Logic;
using System.Collections.Generic;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class SalesOrderAuthorized : BusinessEventRuntime
  {
    public int? IdSaleOrder;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (this.IdSaleOrder.HasValue)
        return new DocumentIdentifier() { IdSalesOrder = this.IdSaleOrder.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();

      OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(loginInfo);


      OrdenCompra or = ordenCompraBLL.Select(this.IdSaleOrder.Value);

      replacements.Set("#DocumentNumber#", or.NumeroOrden);
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(or.IdOrden, or.IdCompania));
    }
  }
}
