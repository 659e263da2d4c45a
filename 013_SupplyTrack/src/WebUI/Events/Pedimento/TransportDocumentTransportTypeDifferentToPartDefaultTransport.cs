/*
 * Business event tied to a transport document, a supplier and a transport type catalogue entry.
 * GetDocumentIdentifier identifies it by transport document, and FillReplacements loads all three
 * records to fill the document URL, company and catalogue name placeholders.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class TransportDocumentTransportTypeDifferentToPartDefaultTransport : BusinessEventRuntime
    {
        public int? IdTransportDocument;
        public int IdSupplier;
        public int IdTransportType;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if(IdTransportDocument.HasValue)
            {
                return new DocumentIdentifier()
                {
                    IdTransportDocument = IdTransportDocument.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo logInfo = GetLoginInfo();
            DocumentoTransporteBLL documentBLL = new DocumentoTransporteBLL(logInfo);
            EntidadBLL supplierBLL = new EntidadBLL(logInfo);
            CatalogoBLL catalogue = new CatalogoBLL(logInfo);

            // IdTransportDocument.Value throws InvalidOperationException when unset; IdSupplier
            // and IdTransportType are plain ints that read 0 if never assigned.
            DocumentoTransporte doc = documentBLL.Select(IdTransportDocument.Value);
            Entidad supplier = supplierBLL.Select(IdSupplier);
            Catalogo transportType = catalogue.Select(IdTransportType);

            // The URL uses the loaded document's own id and company, not the event's fields.
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewTransportDocument(doc.IdDocumentoTransporte, doc.IdCompania));

            // #CompanyName# receives the supplier's NumeroEntidad rather than a name field.
            replacements.Set("#CompanyName#", supplier.NumeroEntidad);
            replacements.Set("#CatalogueName#", transportType.Name);
        }
    }
}
