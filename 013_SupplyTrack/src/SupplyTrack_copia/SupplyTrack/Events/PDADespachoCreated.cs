/*
 * Fills the placeholder values for a notification raised when a PDA dispatch is created for a
 * shipment. The event carries the shipment traffic id, and GetDocumentIdentifier turns it into the
 * document key. FillReplacements uses the same id to load the shipment and its PDA dispatch
 * record, along with the user named by the current login. It then sets the user name, tracking
 * number, document link and five formatted dates.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using System.Linq;


namespace SupplyTrack.Events
{
    public class PDADespachoCreated : BusinessEventRuntime
    {
        public int? IdShipmentTrafico;
        public int idShipmentTraficoPDADespacho;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // With no id, the event has no document identifier and null is returned.
            return IdShipmentTrafico.HasValue ? new DocumentIdentifier { IdShipmentTrafico = IdShipmentTrafico.Value } : null;
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            // This one login info is passed to every BLL built below, so all lookups are made with
            // the same login.
            LoginInfo loginInfo = GetLoginInfo();

            ShipmentTraficoBLL shipmentTrafico = new ShipmentTraficoBLL(loginInfo);
            ShipmentTraficoPDADespachoBLL pdaDespacho = new ShipmentTraficoPDADespachoBLL(loginInfo);
            ShipmentTraficoPDADespacho objShipmentTraficoPDADespacho = new ShipmentTraficoPDADespacho();

            UserBLL userBLL = new UserBLL(loginInfo);
            User objUser = new User();

            objUser = userBLL.Select(loginInfo.Login);

            // IdShipmentTrafico.Value throws InvalidOperationException when the id is unset, so
            // this method needs an id even though GetDocumentIdentifier accepts none.
            ShipmentTrafico objShipmentTrafico = shipmentTrafico.SelectShipmentByID(IdShipmentTrafico.Value);

            objShipmentTraficoPDADespacho = pdaDespacho.SelectShipmentTraficoPDADespachoByIdTrafico(IdShipmentTrafico.Value);

            // All lookups finish before the first Set, so a lookup that throws leaves the
            // replacements untouched by this method.
            replacements.Set("#UserName#", objUser.Name);
            replacements.Set("#DocumentNumber#", objShipmentTrafico.TrackingNumber);

            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(objShipmentTrafico.IdShipmentTrafico, objShipmentTrafico.IdCompany));

            // Each date renders as the culture's short date plus a 24-hour HH:mm time; for
            // example, a value at 14:05 ends in " 14:05". An unset date becomes an empty string,
            // so its placeholder is still replaced.
            replacements.Set("#ApplicationDateAdvance#", objShipmentTraficoPDADespacho.ApplicationDateAdvance.HasValue ? objShipmentTraficoPDADespacho.ApplicationDateAdvance.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.ApplicationDateAdvance.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#ApplicationDatePrevio#", objShipmentTraficoPDADespacho.ApplicationDatePrevio.HasValue ? objShipmentTraficoPDADespacho.ApplicationDatePrevio.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.ApplicationDatePrevio.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#WarehouseDate#", objShipmentTraficoPDADespacho.WarehouseDate.HasValue ? objShipmentTraficoPDADespacho.WarehouseDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.WarehouseDate.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#PrevioDate#", objShipmentTraficoPDADespacho.PrevioDate.HasValue ? objShipmentTraficoPDADespacho.PrevioDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.PrevioDate.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#BLDate#", objShipmentTraficoPDADespacho.BLDate.HasValue ? objShipmentTraficoPDADespacho.BLDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.BLDate.Value.ToString("HH:mm") : string.Empty);
        }
    }
}
