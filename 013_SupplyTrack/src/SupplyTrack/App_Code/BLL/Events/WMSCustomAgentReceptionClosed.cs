/*
 * Notification event for a closed WMS reception that identifies the reception by IdWMS and fills
 * the message placeholders. FillReplacements loads the reception, follows its location to the
 * owning entity, and maps the entity's one-letter type to a localized label. The document number,
 * a link to the reception view and that label fill #DocumentNumber#, #DocumentURL# and
 * #EntityType#.
 */
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
// using SupplyTrack.Service;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Events
{
    public class WMSCustomAgentReceptionClosed : BusinessEventRuntime
    {
        public int? IdWMS;

        /// <summary>
        /// Returns null when IdWMS is unset, so no document is available for the access check.
        /// </summary>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMS != null)
                return new DocumentIdentifier() { IdWMS = IdWMS.Value };
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            BLL.ReceptionBLL bllres = new BLL.ReceptionBLL(login);

            BLL.UbicacionBLL bllUbic = new BLL.UbicacionBLL(login);
            BLL.EntidadBLL bllEntidad = new BLL.EntidadBLL(login);

            // IdWMS.Value throws InvalidOperationException if IdWMS is null, so the event must
            // carry an id before replacements are filled.
            Reception res = bllres.Select(IdWMS.Value);

            // Two lookups: the reception's IdLocation gives a location, and that location's
            // IdEntidad gives the entity whose type is labeled below.
            Entidad entidad = bllEntidad.Select(bllUbic.Select(res.IdLocation).IdEntidad);
            string entityType = string.Empty;

            // Only the seven listed letters are matched. Any other Tipo leaves entityType empty,
            // so #EntityType# is set to an empty string.
            switch (entidad.Tipo)
            {
            case 'L' :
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


            replacements.Set("#DocumentNumber#", res.Number);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewWMSReception(res.IdReception, res.IdCompany));
            replacements.Set("#EntityType#", entityType);

        }
    }

}
