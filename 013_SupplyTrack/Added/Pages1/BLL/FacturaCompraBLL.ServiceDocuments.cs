// Written for the build: Out_AddPurchaseInvoiceServiceDetails (src/InventoryEngine.WEB/Forms/) removes a document it
// related to a service detail of a purchase invoice with these four calls. Each one deletes the relation through
// DeleteDocumentForReconcile (src/SupplyTrack/BLL/FacturaCompraBLL.3.cs), with the document type the same page inserts
// the relation with (InsertDocumentForReconcile): 1 import pedimentos, 2 export pedimentos, 3 transport documents,
// 4 invoices.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        private const int ServiceDocumentImpoPedimento = 1;
        private const int ServiceDocumentExpoPedimento = 2;
        private const int ServiceDocumentTransportDocument = 3;
        private const int ServiceDocumentInvoice = 4;

        public void PhysicalDeleteRelationServicesImpoPediments(int idServiceDetail, int idPedimento, string numeroPedimento)
        {
            DeleteServiceDocumentRelation(idServiceDetail, ServiceDocumentImpoPedimento, idPedimento, numeroPedimento);
        }

        public void PhysicalDeleteRelationServicesExpoPediments(int idServiceDetail, int idPedimento, string numeroPedimento)
        {
            DeleteServiceDocumentRelation(idServiceDetail, ServiceDocumentExpoPedimento, idPedimento, numeroPedimento);
        }

        public void PhysicalDeleteRelationServicesInvoices(int idServiceDetail, int idFactura, string numeroFactura)
        {
            DeleteServiceDocumentRelation(idServiceDetail, ServiceDocumentInvoice, idFactura, numeroFactura);
        }

        public void PhysicalDeleteRelationServicesTransportDocuments(int idServiceDetail, int idDocumentoTransporte, string guia)
        {
            DeleteServiceDocumentRelation(idServiceDetail, ServiceDocumentTransportDocument, idDocumentoTransporte, guia);
        }

        private void DeleteServiceDocumentRelation(int idServiceDetail, int idTipoDocumento, int idDocumento, string referencia)
        {
            RelFacturaDetalleServicioDocumento relation = new RelFacturaDetalleServicioDocumento();
            relation.IdDetalleServicio = idServiceDetail;
            relation.IdTipoDocumento = idTipoDocumento;
            relation.IdDocumento = idDocumento;
            relation.Referencia = referencia ?? string.Empty;
            DeleteDocumentForReconcile(relation);
        }
    }
}
