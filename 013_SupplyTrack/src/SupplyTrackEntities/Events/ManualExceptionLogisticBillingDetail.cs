/*
 * Business event raised for a manual exception on a logistic invoice detail. The caller sets
 * IdLogistInvoiceDetail and exceptionTrack. The document identifier carries the detail id, or is
 * null when no id is set. FillReplacements goes from the service detail to its purchase invoice
 * and fills the invoice number and the invoice view URL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ManualExceptionLogisticBillingDetail : BusinessEventRuntime
    {
        /// <summary>
        /// Null means the event has no document, and GetDocumentIdentifier then returns null.
        /// </summary>
        public int? IdLogistInvoiceDetail = null;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdLogistInvoiceDetail != null)
            {
                DocumentIdentifier doc = new DocumentIdentifier();
                doc.IdLogistInvoiceDetail = IdLogistInvoiceDetail.Value;
                return doc;
            }

            return null;
        }

        public override ExceptionTrack GetExceptionTrack()
        {
            // Returns the field as set, which is null when no track was given.
            if (exceptionTrack != null)
                return exceptionTrack;

            return null;
        }

        /// <summary>
        /// Metodo que Llena los Replacements del Evento y les asigna el valor
        /// </summary>
        /// <param name="replacements"></param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            // IdLogistInvoiceDetail must be set and must match at least one service detail; .Value
            // or _ilist[0] throws otherwise. Only the first detail's invoice is used.
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL _blFactura = new FacturaCompraBLL(login);
            FacturaDetalleFinder detalleFinder = new FacturaDetalleFinder();
            FacturaDetalleServicioBLL _blDetalle = new FacturaDetalleServicioBLL(login);
            IList<FacturaDetalleServicio> _ilist = new List<FacturaDetalleServicio>();
            detalleFinder.IdDetalle = IdLogistInvoiceDetail.Value;
            _ilist = _blDetalle.Select(detalleFinder);
            FacturaCompra id = _blFactura.Select(_ilist[0].IdFactura);
            //--DocumentNumber
            replacements.Set("#DocumentNumber#", id.NumeroFactura);
            //--DocumentURL
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(id.IdFactura, id.IdCompania));
        }

    }
}
