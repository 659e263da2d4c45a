/*
 * Fills the placeholders for a movement-notice event. GetDocumentIdentifier links the event to the
 * notice only when IdMovementNotice is set. FillReplacements loads that notice with the event's
 * login and writes its folio and a view link into #DocumentNumber# and #DocumentURL#.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Aviso de Traslado 5 {#UserName#} en la fecha {#CreationDate#} modulo el documento {#MovementNotice#} con número {#DocumentNumber#} en la bodega de destino {#ShipmentOf#}
    /// </summary>
    public class MovementNoticeModulated : BusinessEventRuntime
    {
        public Nullable<Int32> IdMovementNotice;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdMovementNotice.HasValue)
                return new DocumentIdentifier { IdMovementNotice = IdMovementNotice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            LoginInfo loginInfo = GetLoginInfo(); 

            MovementNoticeBLL movementNoticeBLL = new MovementNoticeBLL(loginInfo);

            // IdMovementNotice.Value throws InvalidOperationException when the id is unset, so the
            // id must be assigned before replacements are filled, even though
            // GetDocumentIdentifier accepts a missing id.
            MovementNotice movementNotice = movementNoticeBLL.Select(IdMovementNotice.Value);
            replacements.Set("#DocumentNumber#", movementNotice.Folio);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewAvisoTraslado(movementNotice.IdMovementNotice, movementNotice.IdCompany));
        }
    }
}
