/*
 * Business event for a manual exception on a transport document packing detail. It identifies the
 * document by IdTransportDocumentPacking and exposes the ExceptionTrack assigned to the event.
 * FillReplacements walks from the packing detail to its packing list and then to the transport
 * document, whose Guia1 and view link fill the placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    public class ManualExceptionTransportDocumentDetail : BusinessEventRuntime
    {
        public int? IdTransportDocumentPacking;
        public ExceptionTrack exceptionTrack;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocumentPacking.HasValue)
            {
                return new DocumentIdentifier
                {

                    IdTransportDocumentPacking = IdTransportDocumentPacking.Value

                };
            }
            return null;
        }

        /// <summary>
        /// Returns the field unchanged, or null when none was set.
        /// </summary>
        public override ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
            {
                return exceptionTrack;
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {

            LoginInfo loginInfo = GetLoginInfo();

            DetallePackingListBLL detallePackingListBLL = new DetallePackingListBLL(loginInfo);
            // The event's id is used as IdDetallePackingList; the finder returned by the select
            // below supplies IdPackingList.
            DetallePackingListFinder detallePackingListFinder = new DetallePackingListFinder { IdDetallePackingList = IdTransportDocumentPacking.Value };
            DocumentoTransporteBLL documentTransport = new DocumentoTransporteBLL(loginInfo);

            PackingListBLL packingList = new PackingListBLL(loginInfo);
            PackingList packin = new Objects.PackingList();
            detallePackingListFinder = detallePackingListBLL.SelectPackingListByDetalle(detallePackingListFinder);
            packin = packingList.Select(detallePackingListFinder.IdPackingList);

            // IdTransportDocument is nullable, so .Value throws InvalidOperationException when the
            // packing list has no transport document.
            DocumentoTransporte document = documentTransport.Select(packin.IdTransportDocument.Value);
            replacements.Set("#DocumentNumber#", document.Guia1);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompania));

        }
    }
}
