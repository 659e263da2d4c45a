/*
 * Business event tied to a pedimento and an origin certificate number. It identifies itself by
 * pedimento and fills notification placeholders from the pedimento, one purchase invoice detail,
 * that detail's invoice, the invoice's supplier and the detail's part. IdPedimento,
 * IdInvoiceDetail and GALDARIOOriginCertificate must be assigned before FillReplacements runs.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class ImportExportFormWithOriginCertificateExpiredVigency : BusinessEventRuntime
    {
        public int? IdPedimento;
        public int IdInvoiceDetail;
        public string GALDARIOOriginCertificate;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier()
                {
                    IdPedimento = IdPedimento.Value
                };
            }
            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo logInfo = GetLoginInfo();
            PedimentoBLL formBLL = new PedimentoBLL(logInfo);
            FacturaDetalleCompraBLL invoiceDetailBLL = new FacturaDetalleCompraBLL(logInfo);
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(logInfo);
            ParteModeloBLL partBLL = new ParteModeloBLL(logInfo);
            EntidadBLL entityBLL = new EntidadBLL(logInfo);

            // IdPedimento.Value throws InvalidOperationException when unset, and IdInvoiceDetail
            // is a plain int that reads 0 if never assigned.
            Pedimento form = formBLL.Select(IdPedimento.Value);
            FacturaDetalleCompra detalle = invoiceDetailBLL.Select(IdInvoiceDetail);
            // The invoice can only be loaded after the detail, since its id comes from
            // detalle.IdFactura.
            FacturaCompra invoice = invoiceBLL.Select(detalle.IdFactura);

            replacements.Set("#DocumentNumber#", form.NumeroPedimento);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(form.IdPrepedimento, form.IdEntidadOperacion));
            replacements.Set("#OriginCertificateNumber#", GALDARIOOriginCertificate);
            // The supplier is reached through the invoice's IdProveedor, and its short name fills
            // #CompanyName#.
            replacements.Set("#CompanyName#", entityBLL.Select(invoice.IdProveedor).NombreCorto);
            // #PartNumber# gets the part's company number, looked up from the detail's IdParte.
            replacements.Set("#PartNumber#", partBLL.Select(detalle.IdParte).NumeroCompania);
        }
    }
}
