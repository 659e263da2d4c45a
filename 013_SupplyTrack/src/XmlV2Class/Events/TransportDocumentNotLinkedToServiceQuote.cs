/*
 * Business event for a transport document, with the same flow as TransportDocumentNationalClosed.
 * A set IdTransportDocument identifies the document, and FillReplacements selects the
 * DocumentoTransporte through the login's BLL and fills #DocumentNumber# and #DocumentURL#.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class TransportDocumentNotLinkedToServiceQuote : BusinessEventRuntime
    {
        public int? IdTransportDocument;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier() { IdTransportDocument = IdTransportDocument.Value };
            }

            return null;
        }

        public override void FillReplacements(SupplyTrack.Objects.ReplacementValues replacements, System.Collections.Generic.IList<SupplyTrack.Objects.Replacement> required)
        {
            SupplyTrack.Objects.LoginInfo login = this.GetLoginInfo();
            
            DocumentoTransporteBLL documentoTransporteBLL = new DocumentoTransporteBLL(login);        
            // Throws InvalidOperationException if IdTransportDocument is null, since .Value is
            // read without a check.
            DocumentoTransporte documentoTransporte = documentoTransporteBLL.Select(IdTransportDocument.Value);

            // The number token comes from Guia1; the link uses the document's own id and company,
            // not the login's.
            replacements.Set("#DocumentNumber#", documentoTransporte.Guia1);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(documentoTransporte.IdDocumentoTransporte, documentoTransporte.IdCompania));
        }
    }
}
