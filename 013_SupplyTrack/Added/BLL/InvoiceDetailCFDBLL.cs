// Written for the build: business logic of InvoiceDetailCFD over InvoiceDetailCFDDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Each method creates a new InvoiceDetailCFDDAL bound to the base class's mapper, so calls
    /// share no DAL state.
    /// </summary>
    public class InvoiceDetailCFDBLL : GenericBLL<InvoiceDetailCFD, InvoiceDetailCFDDAL, int, InvoiceDetailCFDFinder>
    {
        public InvoiceDetailCFDBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Only the two ids are set on the object sent to the DAL. The DAL's int result is returned
        /// as it is.
        /// </summary>
        public int UpdateInvoiceCFDDEtailLinkedServiceInvoice(int idInvoiceDetailCFD, int idInvoiceDetailService)
        {
            return new InvoiceDetailCFDDAL() { Map = mapper }.UpdateInvoiceCFDDEtailLinkedServiceInvoice(new InvoiceDetailCFD() { IdInvoiceDetailCFD = idInvoiceDetailCFD, IdInvoiceDetailService = idInvoiceDetailService });
        }

        /// <summary>
        /// Works like the service-line link, but it fills IdDetalleFactura instead of
        /// IdInvoiceDetailService.
        /// </summary>
        public int UpdateInvoiceCFDDEtailLinkedInvoice(int idInvoiceDetailCFD, int idDetalleFactura)
        {
            return new InvoiceDetailCFDDAL() { Map = mapper }.UpdateInvoiceCFDDEtailLinkedInvoice(new InvoiceDetailCFD() { IdInvoiceDetailCFD = idInvoiceDetailCFD, IdDetalleFactura = idDetalleFactura });
        }

        /// <summary>
        /// The part id comes first here, while relateWithParts takes the detail id first.
        /// </summary>
        public void UpdatePartNumber(int idParte, int idInvoiceDetailCFD)
        {
            new InvoiceDetailCFDDAL() { Map = mapper }.UpdatePartNumber(new InvoiceDetailCFD() { IdParte = idParte, IdInvoiceDetailCFD = idInvoiceDetailCFD });
        }
    

        public void relateWithParts(int idInvoiceDetailCFD, string idParte)
        {
            // int.Parse throws on a null, non-numeric or out-of-range idParte, and then no update
            // runs.
            UpdatePartNumber(int.Parse(idParte), idInvoiceDetailCFD);
        }

        /// <summary>Relates the CFDI detail to a document line (purchase order or its service line, release, max-min event).</summary>
        public void relateWithDocuments(int idInvoiceDetailCFD, int idDocument, DocumentType documentType)
        {
            // The statement gets the enum member's name, not its number, so renaming a member
            // changes the value it receives.
            Dictionary<string, object> values = new Dictionary<string, object>() { { "IdInvoiceDetailCFD", idInvoiceDetailCFD }, { "IdDocument", idDocument }, { "DocumentType", documentType.ToString() } };
            // This bypasses typed DAL methods and calls a named statement on Map. The dictionary
            // keys must match the statement's parameter names.
            new InvoiceDetailCFDDAL() { Map = mapper }.Map.Update("RelateInvoiceDetailCFDWithDocument", values);
        }

        /// <summary>Removes the CFDI detail's relation with documents of the type.</summary>
        public void DeleteRelationWithDocuments(int idInvoiceDetailCFD, DocumentType documentType)
        {
            // No IdDocument is passed, so the delete can't narrow to one document. It covers all
            // of the detail's relations of that type.
            Dictionary<string, object> values = new Dictionary<string, object>() { { "IdInvoiceDetailCFD", idInvoiceDetailCFD }, { "DocumentType", documentType.ToString() } };
            new InvoiceDetailCFDDAL() { Map = mapper }.Map.Delete("DeleteInvoiceDetailCFDRelationWithDocuments", values);
        }
    }
}
