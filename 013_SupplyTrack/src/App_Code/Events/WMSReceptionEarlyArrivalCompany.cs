/*
 * Fills placeholder values for an early-arrival notice on a warehouse reception. It loads the
 * reception by IdWMS, then asks the same ReceptionBLL for an item value matching both the
 * reception and the chosen detail row. The number, view link and that item are written into the
 * replacements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    public class WMSReceptionEarlyArrivalCompany : BusinessEventRuntime
    {
        public int? IdWMS;

        /// <summary>
        /// Defaults to -1 when no detail row is given, and the value is passed as is to the item
        /// lookup.
        /// </summary>
        protected int idRecepcionDetalle = -1;

        public int IdReceptionDetalle
        {
            get { return idRecepcionDetalle; }
            set { idRecepcionDetalle = value; }
        }


        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMS != null)
            {
                return new DocumentIdentifier
                {
                    IdWMS = IdWMS.Value
                };
            }
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo LoginInfo = GetLoginInfo();

            SupplyTrack.BLL.ReceptionBLL ReceptionBLL = new SupplyTrack.BLL.ReceptionBLL(LoginInfo);
            SupplyTrack.Objects.Reception ClassDetail = ReceptionBLL.Select((int)IdWMS);


            SupplyTrack.Objects.ReceptionFinder ClassFinder = new SupplyTrack.Objects.ReceptionFinder();
            ClassFinder.IdRecepcionDetalle = idRecepcionDetalle;
            if (IdWMS != null)
                ClassFinder.IdReception = (int) IdWMS;
            else ClassFinder.IdReception = -1;

            // The detail id set through IdReceptionDetalle reaches the BLL only through this
            // finder, together with the reception id.
            int ItemReception = ReceptionBLL.SelectItemReception(ClassFinder);

            replacements.Set("#DocumentNumber#", ClassDetail.Number);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewWMSReception(ClassDetail.IdReception, ClassDetail.IdCompany));
            replacements.Set("#DocumentItem#", ItemReception);

        }

    }
}
