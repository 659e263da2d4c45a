/*
 * Defines a business event for a transport document shipped earlier than expected, identified by
 * IdTransportDocument. FillReplacements loads the document to fill its guide number and view link.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;

namespace SupplyTrack.Events
{
    public class TransportDocumentEarlierShipment : BusinessEventRuntime
    {
        /// <summary>
        /// Id Documento Transporte
        /// </summary>
        public int? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
            {
                return new DocumentIdentifier
                {
                    IdTransportDocument = IdTransportDocument.Value
                };
            }
            else
                return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            var login = this.GetLoginInfo(); var documentoTransporteBLL = new DocumentoTransporteBLL(login);
            // Needs IdTransportDocument set; .Value on an empty nullable throws, while
            // GetDocumentIdentifier returns null instead.
            var document = documentoTransporteBLL.Select(IdTransportDocument.Value);
            replacements.Set("#DocumentNumber#", document.Guia1);
            // The link is built from the loaded document's own id and company id.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompania));
        }
    }
}
