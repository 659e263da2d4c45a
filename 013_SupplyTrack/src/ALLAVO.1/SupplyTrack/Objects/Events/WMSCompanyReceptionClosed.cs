/*
 * Business event for a closed WMS company reception that supplies the document key and the values
 * for the notification placeholders. GetDocumentIdentifier wraps IdWMS when it is set.
 * FillReplacements loads the reception and resolves its location to an entity. It then turns the
 * entity's type code into a localized label and fills the document number, view URL and entity
 * type placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Resources;
namespace SupplyTrack.Events {
    public class WMSCompanyReceptionClosed : BusinessEventRuntime {
        /// <summary>
        /// Must be set before FillReplacements runs, because that method reads IdWMS.Value, which
        /// throws InvalidOperationException when the field is null.
        /// </summary>
        public int? IdWMS;
        public override DocumentIdentifier GetDocumentIdentifier() {
            if (IdWMS.HasValue)
                return new DocumentIdentifier() { IdWMS = IdWMS.Value };
            // Without an id there is no document to identify, so callers receive null.
            return null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required) {
            LoginInfo login = GetLoginInfo();
            ReceptionBLL receptionBLL = new ReceptionBLL(login);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(login);
            EntidadBLL entidadBLL = new EntidadBLL(login);
            Reception reception = receptionBLL.Select(IdWMS.Value);
            // Chains two lookups: the reception's IdLocation selects a location, and that
            // location's IdEntidad then selects the entity.
            Entidad entity = entidadBLL.Select(ubicacionBLL.Select(reception.IdLocation).IdEntidad);
            string EntityType = string.Empty;
            switch (entity.Tipo) {
                case 'L':
                    EntityType = Resources.SupplyTrack.Customer;
                    break;
                case 'P':
                    EntityType = Resources.SupplyTrack.Supplier;
                    break;
                case 'M':
                    EntityType = Resources.SupplyTrack.Warehouse;
                    break;
                case 'T':
                    EntityType = Resources.SupplyTrack.TransportSupplier;
                    break;
                case 'A':
                    EntityType = Resources.SupplyTrack.CustomsBroker;
                    break;
                case 'S':
                    EntityType = Resources.SupplyTrack.InsuranceCompany;
                    break;
                case 'C':
                    EntityType = Resources.SupplyTrack.Company;
                    break;
                // These codes, and any code not listed, leave EntityType empty, so #EntityType# is
                // replaced with an empty string.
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
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewWMSReception(reception.IdReception, reception.IdCompany));
            replacements.Set("#EntityType#", EntityType);
        }
    }
}
