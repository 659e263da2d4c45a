/*
 * Defines business events for transport documents, release details, logistic and purchase
 * invoices, and import/export forms. Each event is a BusinessEventRuntime subclass that holds one
 * nullable record id. Every class overrides two methods. GetDocumentIdentifier wraps the id in a
 * DocumentIdentifier, or returns null when the id is unset. FillReplacements loads the record
 * through its BLL with the current login and writes the #DocumentNumber# and #DocumentURL#
 * placeholders, plus #ReleaseEventDate# for the two release events. Classes that read the same
 * record type repeat the same body, so a change to one placeholder has to be made in each copy.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Documento de Transporte creado para Mercancia Nacional
    /// </summary>
    public class TransportDocumentNationalCreated : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the transport document this event refers to; it stays null until the code raising
        /// the event sets it.
        /// </summary>
        public int? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // Only a set id produces an identifier; with no id the event reports no document and
            // returns null.
            if (IdTransportDocument.HasValue)
                return new DocumentIdentifier { IdTransportDocument = IdTransportDocument.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            // One LoginInfo is read and passed to the BLL, so the lookup runs in the current
            // user's context.
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.DocumentoTransporteBLL bll = new SupplyTrack.BLL.DocumentoTransporteBLL(li);
            // IdTransportDocument.Value throws InvalidOperationException when the id is null, so
            // this method requires the id to be set, unlike GetDocumentIdentifier, which accepts
            // null.
            SupplyTrack.Objects.DocumentoTransporte document = bll.Select(IdTransportDocument.Value);

            // Guia1 of the loaded record is the text shown as the document number.
            replacements.Set("#DocumentNumber#", document.Guia1);
            // The link is built from the record's own IdDocumentoTransporte and IdCompania as read
            // back from the database, not from the event's field.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompania));
        }
    }

    /// <summary>
    /// Documento de Transporte creado meses despues del embarque para Mercancia Nacional
    /// </summary>
    public class TransportDocumentLaterShipment : BusinessEventRuntime
    {
        /// <summary>
        /// Same id and lookup as the national-created event; only the class, and so the event type,
        /// differs.
        /// </summary>
        public int? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
                return new DocumentIdentifier { IdTransportDocument = IdTransportDocument.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.DocumentoTransporteBLL bll = new SupplyTrack.BLL.DocumentoTransporteBLL(li);
            // Requires IdTransportDocument to have a value; otherwise .Value throws before any
            // placeholder is set.
            SupplyTrack.Objects.DocumentoTransporte document = bll.Select(IdTransportDocument.Value);

            replacements.Set("#DocumentNumber#", document.Guia1);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompania));
        }
    }

    /// <summary>
    /// Documento de Transporte creado para Mercancia de importacion
    /// </summary>
    public class TransportDocumentInternationalCreated : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the import transport document; it is handled exactly like the two national
        /// transport events.
        /// </summary>
        public int? IdTransportDocument;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdTransportDocument.HasValue)
                return new DocumentIdentifier { IdTransportDocument = IdTransportDocument.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.DocumentoTransporteBLL bll = new SupplyTrack.BLL.DocumentoTransporteBLL(li);
            // Loads the record with the same BLL and fills the same two placeholders as the other
            // transport events.
            SupplyTrack.Objects.DocumentoTransporte document = bll.Select(IdTransportDocument.Value);

            replacements.Set("#DocumentNumber#", document.Guia1);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompania));
        }
    }

    /// <summary>
    /// La liberacion no esta confirmada (fecha de confirmacion vacia)
    /// </summary>
    public class ReleaseEventNotConfimed : BusinessEventRuntime
    {
        /// <summary>
        /// Id of a release detail line; the parent release is reached only through this detail.
        /// </summary>
        public int? IdReleaseDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // The identifier carries the detail id, not the release id.
            if (IdReleaseDetail.HasValue)
                return new DocumentIdentifier { IdReleaseDetail = IdReleaseDetail.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.ReleaseBLL RBLL = new SupplyTrack.BLL.ReleaseBLL(li);
            SupplyTrack.BLL.ReleaseDetailBLL RDBLL = new SupplyTrack.BLL.ReleaseDetailBLL(li);

            // The detail is read first because its IdRelease is the only key used to load the
            // parent release on the next line.
            SupplyTrack.Objects.ReleaseDetail releaseDetail = RDBLL.Select(IdReleaseDetail.Value);
            SupplyTrack.Objects.Release release = RBLL.Select(releaseDetail.IdRelease);

            // The document number and link come from the parent release, while the event date
            // below comes from the detail.
            replacements.Set("#DocumentNumber#", release.Number);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewRelease(release.IdRelease, release.IdCompany));
            // #ReleaseEventDate# is set from the detail's ConfirmedDate exactly as read, with no
            // formatting here.
            replacements.Set("#ReleaseEventDate#", releaseDetail.ConfirmedDate);
        }
    }

    /// <summary>
    /// Liberacion
    /// </summary>
    public class ReleaseEventDateConfirmedEarlierThanRequired : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the release detail whose confirmed date this event concerns.
        /// </summary>
        public int? IdReleaseDetail;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdReleaseDetail.HasValue)
                return new DocumentIdentifier { IdReleaseDetail = IdReleaseDetail.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.ReleaseBLL RBLL = new SupplyTrack.BLL.ReleaseBLL(li);
            SupplyTrack.BLL.ReleaseDetailBLL RDBLL = new SupplyTrack.BLL.ReleaseDetailBLL(li);

            // Same two-step read as ReleaseEventNotConfimed: the detail first, then its release
            // through IdRelease.
            SupplyTrack.Objects.ReleaseDetail releaseDetail = RDBLL.Select(IdReleaseDetail.Value);
            SupplyTrack.Objects.Release release = RBLL.Select(releaseDetail.IdRelease);

            replacements.Set("#DocumentNumber#", release.Number);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewRelease(release.IdRelease, release.IdCompany));
            replacements.Set("#ReleaseEventDate#", releaseDetail.ConfirmedDate);
        }
    }

    /// <summary>
    /// La factura logistica fue cancelada Internacional
    /// </summary>
    public class LogisticBillingInternationalCanceled : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the logistic invoice, loaded below through FacturaCompraBLL.
        /// </summary>
        public int? IdLogisticInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // The identifier fills IdLogisticInvoice, whereas
            // PurchaseInvoiceDetailPartQuantityOver fills IdPurchaseInvoice for a record read with
            // the same BLL.
            if (IdLogisticInvoice.HasValue)
                return new DocumentIdentifier { IdLogisticInvoice = IdLogisticInvoice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.FacturaCompraBLL bll = new SupplyTrack.BLL.FacturaCompraBLL(li);
            SupplyTrack.Objects.FacturaCompra document = bll.Select(IdLogisticInvoice.Value);

            replacements.Set("#DocumentNumber#", document.NumeroFactura);
            // The invoice link uses the record's IdFactura and IdCompania.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(document.IdFactura, document.IdCompania));
        }
    }

    /// <summary>
    /// Se modifica la aduana de entrada por la de salida en un pedimento de importacion
    /// </summary>
    public class ImportExportFormDifferentOriginCountry : BusinessEventRuntime
    {
        /// <summary>
        /// Id of the import/export form (pedimento) the event refers to.
        /// </summary>
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.PedimentoBLL bll = new SupplyTrack.BLL.PedimentoBLL(li);
            SupplyTrack.Objects.Pedimento document = bll.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", document.NumeroPedimento);
            // The form link is built from IdPrepedimento and IdEntidadOperacion of the loaded
            // record rather than from IdPedimento itself.
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewImportExportForm(document.IdPrepedimento, document.IdEntidadOperacion));
        }
    }

    /// <summary>
    /// Event for an import/export form; its lookup and placeholders match
    /// ImportExportFormDifferentOriginCountry.
    /// </summary>
    public class ImportExportFormClosed : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.PedimentoBLL bll = new SupplyTrack.BLL.PedimentoBLL(li);
            // Requires IdPedimento to be set; .Value throws InvalidOperationException otherwise.
            SupplyTrack.Objects.Pedimento document = bll.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", document.NumeroPedimento);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewImportExportForm(document.IdPrepedimento, document.IdEntidadOperacion));
        }
    }

    /// <summary>
    /// Event tied to a purchase invoice; it reads the same FacturaCompra record type as the
    /// logistic invoice event.
    /// </summary>
    public class PurchaseInvoiceDetailPartQuantityOver : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            // The identifier sets IdPurchaseInvoice from the field of the same name.
            if (IdPurchaseInvoice.HasValue)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<SupplyTrack.Objects.Replacement> required)
        {
            LoginInfo li = GetLoginInfo();
            SupplyTrack.BLL.FacturaCompraBLL bll = new SupplyTrack.BLL.FacturaCompraBLL(li);
            SupplyTrack.Objects.FacturaCompra document = bll.Select(IdPurchaseInvoice.Value);

            // NumeroFactura is shown as the number, and the link uses IdFactura and IdCompania.
            replacements.Set("#DocumentNumber#", document.NumeroFactura);
            replacements.Set("#DocumentURL#", SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(document.IdFactura, document.IdCompania));
        }
    }
}
