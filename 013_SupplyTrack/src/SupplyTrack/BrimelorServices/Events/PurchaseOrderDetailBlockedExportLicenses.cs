/*
 * Describes an event tied to a purchase-order detail line. FillReplacements follows the detail to
 * its order and its part, then looks up the part's HTS codes to fill the order number and link,
 * the HTS number and the part number.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
namespace SupplyTrack.Events
{
    public class PurchaseOrderDetailBlockedExportLicenses : BusinessEventRuntime
    {
        public int? IdPurchaseOrderDetail;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseOrderDetail.HasValue)
            {
                return new DocumentIdentifier() { IdPurchaseOrderDetail = IdPurchaseOrderDetail.Value };
            }
            else
            {
                return null;
            }
        }
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var l = GetLoginInfo();
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(l);
            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(l);
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(l);
            PartHTSCodeBLL partHTSCodeBLL = new PartHTSCodeBLL(l);
            FraccionBLL fraccionBLL = new FraccionBLL(l);

            // Each lookup depends on the previous one: the detail supplies IdOrden and IdParte,
            // and the part supplies the id used to search its HTS codes.
            OrdenDetalle od = ordenDetalleBLL.Select(IdPurchaseOrderDetail.Value);
            OrdenCompra oc = ordenCompraBLL.Select(od.IdOrden);
            ParteModelo pm = parteModeloBLL.Select(od.IdParte);

            PartHTSCodeFinder pHTSFinder = new PartHTSCodeFinder();
            pHTSFinder.IdParte = pm.IdParte;
            var partHTSCodes = partHTSCodeBLL.Select(pHTSFinder);
            // With no HTS codes, a fresh Fraccion stands in, so #HTSNumber# gets its default
            // Fraccion_Number. With several codes, only the first returned is used.
            Fraccion f = new Fraccion();
            if( partHTSCodes.Count > 0 ){                
                f = fraccionBLL.Select(partHTSCodes[0].IdHTSCode);
            }
            replacements.Set("#DocumentNumber#", oc.NumeroOrden);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewOrder(oc.IdOrden, oc.IdCompania));
            replacements.Set("#HTSNumber#", f.Fraccion_Number);
            replacements.Set("#PartNumber#", pm.NumeroCompania);
        }
    }
}
