/*
 * Notification event for a change to a shipment's dispatch data. It is keyed by IdShipmentTrafico,
 * and FillReplacements loads the shipment, its dispatch record and the current user to fill the
 * template placeholders, including five dispatch dates.
 */
using System.Collections.Generic;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class PDADespachoModified : BusinessEventRuntime
    {
        /// <summary>
        /// When this is null, the event has no document identifier.
        /// </summary>
        public int? IdShipmentTrafico;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdShipmentTrafico.HasValue)
            {
                return new DocumentIdentifier
                           {
                               IdShipmentTrafico = IdShipmentTrafico.Value,
                           };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = this.GetLoginInfo();
            ShipmentTraficoBLL objShipmentTraficoBLL = new ShipmentTraficoBLL(login);
            ShipmentTraficoPDADespachoBLL objShipmentTraficoPDADespachoBLL = new ShipmentTraficoPDADespachoBLL(login);
            ShipmentTraficoPDADespacho objShipmentTraficoPDADespacho = new ShipmentTraficoPDADespacho();
            UserBLL objUserBLL = new UserBLL(login);
            User objUser = new User();

            objUser = objUserBLL.Select(login.Login);
            // Both lookups read IdShipmentTrafico.Value, which throws when the field is null, so
            // the id must be set before replacements are filled.
            ShipmentTrafico objShipmentTrafico = objShipmentTraficoBLL.SelectShipmentByID(IdShipmentTrafico.Value);
            objShipmentTraficoPDADespacho = objShipmentTraficoPDADespachoBLL.SelectShipmentTraficoPDADespachoByIdTrafico(IdShipmentTrafico.Value);

            // The user is the one from the event's login info, so the name shown is whoever
            // triggered the change.
            replacements.Set("#UserName#", objUser.Name);
            replacements.Set("#DocumentNumber#", objShipmentTrafico.TrackingNumber);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ShipmentTrafico(objShipmentTrafico.IdShipmentTrafico, objShipmentTrafico.IdCompany));
            // Each date is written as the culture's short date followed by a 24-hour HH:mm time,
            // for example 2:05 p.m. shows as 14:05. A missing date becomes an empty string rather
            // than a placeholder left in the text.
            replacements.Set("#ApplicationDateAdvance#", objShipmentTraficoPDADespacho.ApplicationDateAdvance.HasValue ? objShipmentTraficoPDADespacho.ApplicationDateAdvance.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.ApplicationDateAdvance.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#ApplicationDatePrevio#", objShipmentTraficoPDADespacho.ApplicationDatePrevio.HasValue ? objShipmentTraficoPDADespacho.ApplicationDatePrevio.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.ApplicationDatePrevio.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#WarehouseDate#", objShipmentTraficoPDADespacho.WarehouseDate.HasValue ? objShipmentTraficoPDADespacho.WarehouseDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.WarehouseDate.Value.ToString("HH:mm") : string.Empty);
            replacements.Set("#PrevioDate#", objShipmentTraficoPDADespacho.PrevioDate.HasValue ? objShipmentTraficoPDADespacho.PrevioDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.PrevioDate.Value.ToString("HH:mm") : string.Empty);
            // The BL date follows the same format and empty-value rule as the other four dates.
            replacements.Set("#BLDate#", objShipmentTraficoPDADespacho.BLDate.HasValue ? objShipmentTraficoPDADespacho.BLDate.Value.ToShortDateString() + " " + objShipmentTraficoPDADespacho.BLDate.Value.ToString("HH:mm") : string.Empty);
        }
    }
}
