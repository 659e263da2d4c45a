/*
 * Fills the placeholders for a new measurement unit event and ties it to a purchase order when one
 * is given.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class NewMeasurementUnit : BusinessEventRuntime
    {
        public int? IdPurchaseOrder;
        public string Code;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Without a purchase order id no identifier is built and null is returned.
            if (IdPurchaseOrder.HasValue)
                return new DocumentIdentifier()
                           {
                               IdPurchaseOrder = IdPurchaseOrder
                           };
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var info = GetLoginInfo();

            var orderBLL = new OrdenBLL(info);
            var purchaseOrderDetailBLL = new OrdenDetalleBLL(info);
            var company = new EntidadBLL(info);
            var paisbll = new CatalogoBLL(info);

            // The company number comes from the company of the current login, not from the
            // purchase order, and the unit placeholder takes Code unchanged.
            Entidad ent = company.Select(info.IdCompany);

            replacements.Set("#CompanyNumber#", ent.NumeroEntidad);
            replacements.Set("#MeasurementUnit#", Code);

        }
    }
}
