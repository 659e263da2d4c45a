/*
 * Builds the placeholder values for a notification that a warehouse reception was closed. It loads
 * the reception, then the location it points to, then that location's entity. The entity's
 * one-character type code is mapped to a localized label, which is published with the reception
 * number and its view link.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class WMSReceptionClosed : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdWMS.HasValue ? new DocumentIdentifier { IdWMS = IdWMS.Value } : null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo();
            ReceptionBLL  receptionBLL = new ReceptionBLL(loginInfo);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
            EntidadBLL entidadBLL = new EntidadBLL(loginInfo);

            // The cast from int? throws InvalidOperationException when IdWMS is null, so the id
            // must be set first.
            Reception reception = receptionBLL.Select((int)IdWMS);
            // Two lookups in a chain: the reception's IdLocation gives a location, and that
            // location's IdEntidad gives the entity whose type is reported.
            Entidad entidad = entidadBLL.Select(ubicacionBLL.Select(reception.IdLocation).IdEntidad);

            // Any type code outside the cases below leaves this empty, so #EntityType# is then set
            // to an empty string.
            string entityType = string.Empty;

            switch (entidad.Tipo)
            {
                case 'L': 
                    entityType = Resources.SupplyTrack.Customer;
                    break;

                case 'P':
                    entityType = Resources.SupplyTrack.Supplier;
                    break;

                case 'M': 
                    entityType = Resources.SupplyTrack.Warehouse;
                    break;

                case 'T':
                    entityType = Resources.SupplyTrack.TransportSupplier;
                    break;

                case 'A': 
                    entityType = Resources.SupplyTrack.CustomsBroker;
                    break;

                case 'S': 
                    entityType = Resources.SupplyTrack.InsuranceCompany;
                    break;

                case 'C':
                    entityType = Resources.SupplyTrack.Company;
                    break;
            }

            replacements.Set("#DocumentNumber#", reception.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(reception.IdReception, reception.IdCompany));
            replacements.Set("#EntityType#", entityType);
        }

    }
}
