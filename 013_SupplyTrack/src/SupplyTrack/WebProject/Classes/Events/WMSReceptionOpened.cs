/*
 * Fills the notification placeholders when a warehouse reception event fires.
 * GetDocumentIdentifier links the event to IdWMS when that is set. FillReplacements loads the
 * reception by that id and follows its location to the owning entity to pick a localized
 * entity-type label. It then sets the reception number, view link, entity type and user name, and
 * uses the login string when no user record is found.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class WMSReceptionOpened : BusinessEventRuntime
    {
        public int? IdWMS;

        public override DocumentIdentifier GetDocumentIdentifier() {
            if (IdWMS.HasValue) {
                return new DocumentIdentifier {
                    IdWMS = IdWMS.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required) {
            LoginInfo loginInfo = GetLoginInfo();

            BLL.ReceptionBLL receptionBLL= new BLL.ReceptionBLL(loginInfo);
            BLL.UbicacionBLL ubicacionBLL= new BLL.UbicacionBLL(loginInfo);
            BLL.EntidadBLL entidadBLL = new BLL.EntidadBLL(loginInfo);
            BLL.UserBLL userBLL = new BLL.UserBLL(loginInfo);

            User user = new User();
            user = userBLL.Select(loginInfo.Login);

            // IdWMS is used as the reception key, so .Value throws if it is null.
            Reception reception = receptionBLL.Select(IdWMS.Value);
            // The lookups are chained: the reception's IdLocation selects a location record, and
            // that record's IdEntidad selects the entity whose type code drives the label below.
            Entidad entidad = entidadBLL.Select(ubicacionBLL.Select(reception.IdLocation).IdEntidad);

            // Stays empty unless the entity's type code matches one of the mapped letters.
            string EntityType = string.Empty;

            switch (entidad.Tipo)
            {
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
                // These codes, like any code that is not listed, leave EntityType empty, so
                // #EntityType# is set to an empty string.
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
            replacements.Set("#EntityType#", EntityType);
            if(user != null)
            {
                replacements.Set("#UserName#", user.Name);
            }
            else
            {
                replacements.Set("#UserName#", loginInfo.Login);

            }
                
        }
    }
}
