// Written for the build: the forms of FacturaCompraBLL.Insert and Update that the purchase-invoice page
// (src/Modules/Presentation/SupplyTrack.WEB/Forms/Logistica/Pag_AddPurchaseInvoice.aspx.cs) calls: they save the invoice
// and then notify it, with the XSLT template of the notification, the PDF files to write and attach and the invoice
// reports (es, en) to render them from, as the page passes them. The notification is FacturaCompraBLL.SendNotification
// (idInvoice, template, pdf paths, reports, FS: false) of src/templates/app2010/CodeBehind/BLL/FacturaCompraBLL.cs, the
// one the purchase-invoice pages use for a purchase (not service, "FS") invoice.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        /// <summary>Inserts the invoice and sends its notification; returns the invoice id.</summary>
        public int Insert(FacturaCompra invoice, string xsltTemplatePath, string[] pdfPath, string[] reportPath)
        {
            int idInvoice = Insert(invoice);
            invoice.IdFactura = idInvoice;
            SendNotification(idInvoice, xsltTemplatePath, pdfPath, reportPath, false);
            return idInvoice;
        }

        /// <summary>Updates the invoice and sends its notification.</summary>
        public void Update(FacturaCompra invoice, string xsltTemplatePath, string[] pdfPath, string[] reportPath)
        {
            Update(invoice);
            SendNotification(invoice.IdFactura, xsltTemplatePath, pdfPath, reportPath, false);
        }
    }
}
