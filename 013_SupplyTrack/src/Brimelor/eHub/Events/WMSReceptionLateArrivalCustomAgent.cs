/*
 * Builds a reception business event. It identifies its document by the WMS id and fills message
 * placeholders with the reception's number, its view URL and an item value for one detail row.
 * Both overrides read IdWMS and the detail id, so callers set them before the event runs.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class WMSReceptionLateArrivalCustomAgent : BusinessEventRuntime
    {
        public int IdReceptionDetalle
        {
            get { return idRecepcionDetalle; }
            set { idRecepcionDetalle = value; }
        }

        public int? IdWMS;

        /// <summary>
        /// Starts at -1 until IdReceptionDetalle is assigned, and is passed unchanged to the item
        /// lookup.
        /// </summary>
        protected int idRecepcionDetalle = -1;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // With no WMS id set, null is returned and no document identifier is attached.
            if (IdWMS.HasValue)
            {
                return new DocumentIdentifier() { IdWMS = IdWMS.Value }; 
            }
            else
                return null;                          
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();
            SupplyTrack.BLL.ReceptionBLL bll = new SupplyTrack.BLL.ReceptionBLL(login);
            SupplyTrack.Objects.Reception entity = bll.Select(IdWMS.Value);

            SupplyTrack.Objects.ReceptionFinder itemReception = new SupplyTrack.Objects.ReceptionFinder();
            itemReception.IdRecepcionDetalle = this.idRecepcionDetalle;
            if (IdWMS.HasValue)
            {
                itemReception.IdReception = IdWMS.Value; 
            }
            else
                itemReception.IdReception = -1;

            // The item value is found from the reception id and detail id set on the finder above.
            int item = bll.SelectItemReception(itemReception);
            replacements.Set("#DocumentNumber#", entity.Number);
            // The link uses the loaded entity's reception and company ids rather than IdWMS
            // itself.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewWMSReception(entity.IdReception, entity.IdCompany));
            replacements.Set("#DocumentItem#", item);
        }
    }
}
