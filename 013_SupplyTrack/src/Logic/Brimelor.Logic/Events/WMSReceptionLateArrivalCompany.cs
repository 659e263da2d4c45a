/*
 * Fills placeholders for a late reception arrival: the reception's number, a view URL built from
 * its id and company, and a count of matching reception items. GetDocumentIdentifier exposes the
 * reception id when one is set.
 */
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class WMSReceptionLateArrivalCompany : BusinessEventRuntime
    {
        public int? IdWMS;

        public int IdReceptionDetalle { get { return this.idRecepcionDetalle; } set { this.idRecepcionDetalle = value; } }

        /// <summary>
        /// Stays -1 unless a caller assigns IdReceptionDetalle, and that value is passed on as the
        /// detail filter.
        /// </summary>
        protected int idRecepcionDetalle = -1;

        public override Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (this.IdWMS.HasValue) return new Objects.DocumentIdentifier { IdWMS = this.IdWMS.Value };
            else return null;
        }
        public override void FillReplacements(Objects.ReplacementValues replacements, IList<Objects.Replacement> required)
        {
            Objects.LoginInfo login = this.GetLoginInfo();
            BLL.ReceptionBLL bllRecepcion = new BLL.ReceptionBLL(login);
            Objects.Reception obj = bllRecepcion.Select(this.IdWMS.Value);
            Objects.ReceptionFinder filtro = new Objects.ReceptionFinder();
            filtro.IdRecepcionDetalle = this.idRecepcionDetalle;
            if (this.IdWMS.HasValue) filtro.IdReception = this.IdWMS.Value;
            else filtro.IdReception = -1;

            // Counts the reception items that match both the reception id and the detail id. The
            // count fills #DocumentItem#.
            int numberOfReceptions = bllRecepcion.SelectItemReception(filtro);
            replacements.Set("#DocumentNumber#", obj.Number);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewWMSReception(obj.IdReception, obj.IdCompany));
            replacements.Set("#DocumentItem#", numberOfReceptions);
        }
    }
}
