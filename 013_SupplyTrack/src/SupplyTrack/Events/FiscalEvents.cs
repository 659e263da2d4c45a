/*
 * Defines three business events, each carrying the id of a transport document, logistic invoice or
 * pedimento, that fill message placeholders from it. GetDocumentIdentifier builds a
 * DocumentIdentifier from the event's nullable id, or returns null when the id is unset.
 * FillReplacements loads the referenced records through BLL classes created with the event's login
 * info. It then sets #DocumentNumber#, #DocumentURL# and any extra placeholders without consulting
 * the required list.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.Events;
using SupplyTrack.Tools;
using SupplyTrack.Objects;


namespace SupplyTrack.Events
{
    [Serializable]
    public class TransportDocumentCostsDifferentsToServiceQuote : BusinessEventRuntime
    {
		/// <summary>
		/// When left null, the event has no document identifier, and FillReplacements throws
		/// InvalidOperationException on the cast to int.
		/// </summary>
		public Int32? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument != null)
            {
				return new DocumentIdentifier { IdTransportDocument = (int)IdTransportDocument };
            }
            return null;
        }

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo li = this.GetLoginInfo();

			BLL.DocumentoTransporteBLL bllDT = new BLL.DocumentoTransporteBLL(li);

			DocumentoTransporte dt = bllDT.Select((int)IdTransportDocument);


			replacements.Set("#DocumentNumber#", dt.Guia1);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewTransportDocument(dt.IdDocumentoTransporte, dt.IdCompania));
		}
    }


	[Serializable]
	public class LogisticBillingNationalCreated : BusinessEventRuntime
	{
		public Int32? IdLogisticInvoice;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdLogisticInvoice != null)
			{
				return new DocumentIdentifier { IdLogisticInvoice = (int)IdLogisticInvoice };
			}
			return null;
		}

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo li = this.GetLoginInfo();

			BLL.FacturaCompraBLL bllFC = new BLL.FacturaCompraBLL(li);

			FacturaCompra fc = bllFC.Select((int)IdLogisticInvoice);


			replacements.Set("#DocumentNumber#", fc.NumeroFactura);
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(fc.IdFactura, fc.IdCompania));
		}
	}

	[Serializable]
	public class ImportExportFormRelatedInvoiceWithoutSerialNumber : BusinessEventRuntime
	{
		public Int32? IdPedimento;
		/// <summary>
		/// Unlike IdPedimento this is not nullable. It defaults to 0 when never set and takes no
		/// part in the document identifier.
		/// </summary>
		public Int32 IdInvoiceDetail;

		public override DocumentIdentifier GetDocumentIdentifier()
		{
			if (IdPedimento != null)
			{
				return new DocumentIdentifier { IdPedimento = (int)IdPedimento };
			}
			return null;
		}

		public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
		{
			LoginInfo li = this.GetLoginInfo();

			BLL.PedimentoBLL bllPedimento = new BLL.PedimentoBLL(li);
			BLL.FacturaDetalleBLL bllInvoiceDetail = new BLL.FacturaDetalleBLL(li);
			BLL.FacturaBLL bllInvoice = new BLL.FacturaBLL(li);
			BLL.ParteModeloBLL bllParte = new BLL.ParteModeloBLL(li);

			Pedimento ped = bllPedimento.Select((int)IdPedimento);
			// The invoice detail is the hub: its IdFactura selects the invoice, and its IdParte
			// selects the part whose NumeroCompania fills #PartNumber#.
			FacturaDetalle ifd = bllInvoiceDetail.Select(IdInvoiceDetail);
			Factura f = bllInvoice.Select(ifd.IdFactura);


			replacements.Set("#DocumentNumber#", ped.NumeroPedimento);
			// The URL is built from the pedimento's IdPrepedimento and IdEntidadOperacion.
			replacements.Set("#DocumentURL#", Urls.Brimelor_ViewImportExportForm(ped.IdPrepedimento, ped.IdEntidadOperacion));
			replacements.Set("#InvoiceNumber#", f.NumeroFactura);
			replacements.Set("#InvoiceURL#", Urls.Brimelor_ViewInvoice(f.IdFactura, f.IdCompania));
			replacements.Set("#PartNumber#", bllParte.Select(ifd.IdParte).NumeroCompania);
		}
	}
}
