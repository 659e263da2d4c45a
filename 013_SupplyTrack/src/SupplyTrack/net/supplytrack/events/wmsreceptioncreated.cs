/*
 * Fills notification placeholders for a WMS reception, including a label for the kind of entity at
 * its location. FillReplacements follows a chain of lookups: the reception by IdWMS, then its
 * location through UbicacionBLL, then that location's Entidad. The entity's Tipo code picks a
 * localized label from Resources.SupplyTrack.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using BrimelorD.Logic;
using SupplyTrack.Tools;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Events
{
  public class WMSReceptionCreated : BusinessEventRuntime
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
      UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
      EntidadBLL entidadBLL = new EntidadBLL(loginInfo);

      Reception reception = receptionBLL.Select(this.IdWMS.Value);

      // The location's IdEntidad feeds EntidadBLL, so three lookups run before any placeholder is
      // set.
      Entidad entidad = entidadBLL.Select(ubicacionBLL.Select(reception.IdLocation).IdEntidad);

      // Holds the label written to #EntityType#; it keeps its initial value unless Tipo is one of
      // the seven labelled codes.
      string tipoEntidad = String.Empty;

      // Each of L, P, M, T, A, S and C maps to one resource string; for example, Tipo 'M' yields
      // Resources.SupplyTrack.Warehouse.
      switch (entidad.Tipo)
      {
        case 'L':
          tipoEntidad = Resources.SupplyTrack.Customer;
          break;
        case 'P':
          tipoEntidad = Resources.SupplyTrack.Supplier;
          break;
        case 'M':
          tipoEntidad = Resources.SupplyTrack.Warehouse;
          break;
        case 'T':
          tipoEntidad = Resources.SupplyTrack.TransportSupplier;
          break;
        case 'A':
          tipoEntidad = Resources.SupplyTrack.CustomsBroker;
          break;
        case 'S':
          tipoEntidad = Resources.SupplyTrack.InsuranceCompany;
          break;
        case 'C':
          tipoEntidad = Resources.SupplyTrack.Company;
          break;
        // B, N, O, Q and R are matched only to leave the label unchanged, which is the same result
        // as any code not listed.
        case 'B':
          break;
        case 'N':
          break;
        case 'O':
          break;
        case 'Q':
          break;
        case 'R':
          break;
       }

      replacements.Set("#DocumentNumber#", reception.Number);
      replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(reception.IdReception, reception.IdCompany));
      replacements.Set("#EntityType#", tipoEntidad);
    }
  }
}
