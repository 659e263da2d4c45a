/*
 * Fills notification placeholders for a Pedimento record and one of its FraccionAutorizada
 * records. The event carries two ids, but only IdPedimento identifies the document.
 * FillReplacements needs both, loading each record through its own BLL under the same LoginInfo.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using BrimelorD.Logic;
using SupplyTrack.Tools;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class ImportExportFormWithHTSCodeAuthorizationOnTop : BusinessEventRuntime
  {
    public int? IdPedimento;
    public int? IdFraccionAutorizada;

    public override DocumentIdentifier GetDocumentIdentifier()
    {
      if (this.IdPedimento.HasValue)
        return new DocumentIdentifier() { IdPedimento = this.IdPedimento.Value };
      else
        return null;
    }

    public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
    {
      LoginInfo loginInfo = GetLoginInfo();
      PedimentoBLL pedimentoBLL = new PedimentoBLL(loginInfo);
      

      Pedimento ped = pedimentoBLL.Select(this.IdPedimento.Value);

      replacements.Set("#DocumentNumber#", ped.NumeroPedimento);
      // The link is built from the record's IdPrepedimento and IdEntidadOperacion, not from
      // IdPedimento itself.
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(ped.IdPrepedimento, ped.IdEntidadOperacion));

      FraccionAutorizada autorizacion = new FraccionAutorizada();
      FraccionAutorizadaBLL autorizacionBLL = new FraccionAutorizadaBLL(loginInfo);
      // IdFraccionAutorizada must be set here, even though GetDocumentIdentifier works without it.
      autorizacion = autorizacionBLL.Select(this.IdFraccionAutorizada.Value);

      replacements.Set("#AuthorizationNumber#", autorizacion.NumeroAutorizacion);
      replacements.Set("#HTSCode#", autorizacion.HTSCode);
      // FechaNotificacion must have a value, and ToShortDateString formats it with the current
      // culture's short date pattern.
      replacements.Set("#NotificationDate#", autorizacion.FechaNotificacion.Value.ToShortDateString());
      replacements.Set("#AuthorizationQuantity#", autorizacion.CantidadNotificacion.ToString());
      replacements.Set("#AuthorizationValueDollars#", autorizacion.ValorDolaresNotificacion.ToString());
      replacements.Set("#MeasurementUnit#", autorizacion.CUM.ToString());
    }
  }
}
