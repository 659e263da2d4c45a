/*
 * Fills placeholder values for a notice that a yard reception was created. FillReplacements walks
 * a chain of three lookups, from the reception to its location to the location's entity, so each
 * step depends on the record before it. The entity's one-letter type is then turned into a
 * localized label for #EntityType#.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class YMSReceptionCreated : BusinessEventRuntime
    {
        /// <summary>
        /// Required by FillReplacements, whose (int) cast throws on null; GetDocumentIdentifier
        /// returns null when it is unset.
        /// </summary>
        public int? IdYMS;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdYMS != null)
            {
                return new DocumentIdentifier
                {
                    IdYMS = IdYMS.Value
                };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo LoginInfo = GetLoginInfo();

            SupplyTrack.BLL.YMSReceptionBLL YMSBLL = new SupplyTrack.BLL.YMSReceptionBLL(LoginInfo);
            SupplyTrack.BLL.UbicacionBLL UbicacionDAL = new SupplyTrack.BLL.UbicacionBLL(LoginInfo);
            SupplyTrack.BLL.EntidadBLL EntidadDAL = new SupplyTrack.BLL.EntidadBLL(LoginInfo);

            SupplyTrack.Objects.YMSReception ClassDetail = YMSBLL.Select((int)IdYMS);

            SupplyTrack.Objects.Ubicacion entity = UbicacionDAL.Select(ClassDetail.IdLocation);
            // The entity id comes from the location record, not from the reception itself.
            SupplyTrack.Objects.Entidad entity_entidad = EntidadDAL.Select(entity.IdEntidad);

            // Stays empty unless a case below assigns it, so #EntityType# is sent as an empty
            // label for types with no case.
            string typeEntity = string.Empty;
            switch (entity_entidad.Tipo)
            {
                case 'L':
                    typeEntity = Resources.SupplyTrack.Customer;
                    break;

                case 'P':
                    typeEntity = Resources.SupplyTrack.Supplier;
                    break;

                case 'M':
                    typeEntity = Resources.SupplyTrack.Warehouse;
                    break;

                case 'T':
                    typeEntity = Resources.SupplyTrack.TransportSupplier;
                    break;

                case 'A':
                    typeEntity = Resources.SupplyTrack.CustomsBroker;
                    break;

                case 'S':
                    typeEntity = Resources.SupplyTrack.InsuranceCompany;
                    break;

                case 'C':
                    typeEntity = Resources.SupplyTrack.Company;
                    break;

                // 'B', 'N', 'O', 'Q', 'R' and any unlisted letter leave the label empty; for
                // example, type 'M' yields the Warehouse resource text, while 'B' yields nothing.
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

                default:
                    break;
            }

            // The numeric reception id, not a separate document number, fills #DocumentNumber#.
            replacements.Set("#DocumentNumber#", ClassDetail.IdYMSReception);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewYMSReception(ClassDetail.IdYMSReception, ClassDetail.IdCompany));
            replacements.Set("#EntityType#", typeEntity);
        }
    }
}
