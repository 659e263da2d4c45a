/*
 * Records automatic punctuations against suppliers and carriers whenever a document differs from
 * what was ordered, requested or expected. Most Punctuate methods load one document, select the
 * rated company through its BLL with an actor code, compare prices, quantities or dates, and call
 * AddPunctuation once for every difference found, choosing a cause from
 * SupplierPunctuation.CauseName. AddPunctuation does nothing when an exception already exists for
 * the document id and type; otherwise it inserts a punctuation row first and then an exception row
 * that refers to it by the returned id. Failures inside AddPunctuation reach the caller as
 * SupplyTrack exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    public partial class SupplierPunctuation
    {
        #region Methods
        /// <summary>
        /// For each invoice line, compares its unit price with the purchase order line and its
        /// quantity with the confirmed quantity of the release detail or max/min event it comes
        /// from. Every discrepancy is filed against the line's IdDetalleFactura.
        /// </summary>
        public static void PunctuateWithInvoice(int idInvoice)
        {
            // Objects Invoice
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            FacturaBLL facturaBLL = new FacturaBLL(new LoginInfo());
            FacturaDetalleBLL facturaDetBLL = new FacturaDetalleBLL(new LoginInfo());

            Factura factura = new Factura();
            FacturaDetalleFinder facturaDetFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> lstFacturaDetail;

            // Objects Order Detail
            OrdenDetalle ordenDetail;
            OrdenDetalleBLL ordenDetailBLL = new OrdenDetalleBLL(new LoginInfo());

            // Objects Release Detail
            ReleaseDetail releaseDetail;
            ReleaseDetailBLL releaseDetBLL = new ReleaseDetailBLL(new LoginInfo());

            // Objects MaxMin Event
            MaxMinEvent maxMinEvent;
            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);

            factura = facturaBLL.Select(idInvoice);
            facturaDetFinder.IdFactura = idInvoice;
            lstFacturaDetail = facturaDetBLL.SelectAllFromInvoice(facturaDetFinder);

            foreach (FacturaDetalle facturaDetail in lstFacturaDetail)
            {
                // The actor code is set on the line before it is passed to
                // SelectCompanyInvoiceDetail, so the company lookup sees it.
                facturaDetail.Actor = "P";
                Entidad supplier = facturaDetBLL.SelectCompanyInvoiceDetail(facturaDetail);
                ordenDetail = ordenDetailBLL.Select(facturaDetail.IdPartesXOrdenCompra);
                // Both branches file PriceDifference, so any unequal price counts, whether lower
                // or higher than the order price; equal prices file nothing.
                if (facturaDetail.PrecioUnitario < ordenDetail.PrecioUnitario)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.PriceDifference, "Invoice Automatic",
                        "P", supplier.IdEntidad, DocumentType.PurchaseInvoiceDetail, facturaDetail.IdDetalleFactura, supplier.UserRated);
                }
                else if (facturaDetail.PrecioUnitario > ordenDetail.PrecioUnitario)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.PriceDifference, "Invoice Automatic",
                        "P", supplier.IdEntidad, DocumentType.PurchaseInvoiceDetail, facturaDetail.IdDetalleFactura, supplier.UserRated);
                }
                // Lines tied to neither a release detail nor a max/min event skip the quantity
                // check entirely.
                if (facturaDetail.IdReleaseDetail > 0 || facturaDetail.IdMaxMinEvent > 0)
                {
                    decimal documentQuantity = new decimal(0);
                    // A release detail takes precedence: when both ids are set, the max/min event
                    // is not consulted.
                    if (facturaDetail.IdReleaseDetail > 0)
                    {
                        releaseDetail = releaseDetBLL.Select(facturaDetail.IdReleaseDetail);
                        documentQuantity = releaseDetail.FinalConfirmedQuantity;
                    }
                    else if(facturaDetail.IdMaxMinEvent > 0)
                    {
                        maxMinEvent = maxMinEventBLL.Select(facturaDetail.IdMaxMinEvent);
                        documentQuantity = maxMinEvent.ConfirmedQty;
                    }
                    // La cantidad es menor, falta producto
                    if (facturaDetail.CantidadUMC < documentQuantity)
                    {
                        AddPunctuation(SupplierPunctuation.CauseName.Undershipment, "Invoice Automatic",
                            "P", supplier.IdEntidad, DocumentType.PurchaseInvoiceDetail, facturaDetail.IdDetalleFactura, supplier.UserRated);
                    }
                    else if (facturaDetail.CantidadUMC > documentQuantity)
                    {
                        AddPunctuation(SupplierPunctuation.CauseName.Overshipment, "Invoice Automatic",
                            "P", supplier.IdEntidad, DocumentType.PurchaseInvoiceDetail, facturaDetail.IdDetalleFactura, supplier.UserRated);
                    }
                }
            }

        }

        /// <summary>
        /// Punctuates every selected firm detail and every selected confirmed detail under it;
        /// confirmed details are checked even when their firm detail is not selected, and they are
        /// filed under the firm detail's IdRelease.
        /// </summary>
        public static void PunctuateWithReleaseAuthorization(Release release)
        {
            foreach (ReleaseDetail firmDetail in release.LstFirmDetails)
            {
                if (firmDetail.Selected)
                {
                    PunctuateWithReleaseDetail(firmDetail.IdRelease, firmDetail.IdReleaseDetail);
                }
                foreach (ReleaseDetail confirmedDetail in firmDetail.LstConfirmedDetails)
                {
                    if (confirmedDetail.Selected)
                    {
                        PunctuateWithReleaseDetail(firmDetail.IdRelease, confirmedDetail.IdReleaseDetail);
                    }
                }
            }
        }
        /// <summary>
        /// Compares one release detail's requested date and quantity with its final confirmed
        /// values and files a ReleaseEvent punctuation for each difference.
        /// </summary>
        public static void PunctuateWithReleaseDetail(int IdRelease, int IdReleaseDetail)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            
            ReleaseBLL releaseBLL = new ReleaseBLL(loginInfo);
            ReleaseDetailBLL releaseDetBLL = new ReleaseDetailBLL(loginInfo);

            // Select release supplier
            Release release = new Release();
            release.IdRelease = IdRelease;
            release.Actor = "P";
            release.IdReleaseDetail = IdReleaseDetail;
            Entidad supplier = releaseBLL.SelectCompany(release);
            // Select Release detail
            ReleaseDetail releaseDet = releaseDetBLL.Select(IdReleaseDetail);

            // The date check needs both dates; if either is missing only the quantity check runs.
            if (releaseDet.Date.HasValue && releaseDet.FinalConfirmedDate.HasValue)
            {
                // Only the date parts are compared, so times of day are ignored; a request for the
                // 10th confirmed for the 12th files LateDelivery, one confirmed for the 8th files
                // EarlyDelivery.
                if (DateTime.Compare(releaseDet.Date.Value.Date, releaseDet.FinalConfirmedDate.Value.Date) < 0)
                {
                    // Punctuation is sended by the confirmation is later than requested date
                    AddPunctuation(SupplierPunctuation.CauseName.LateDelivery, "Release Confrimation Automatic",
                        "P", supplier.IdEntidad, DocumentType.ReleaseEvent, IdReleaseDetail, supplier.UserRated);
                }
                else if (DateTime.Compare(releaseDet.Date.Value.Date, releaseDet.FinalConfirmedDate.Value.Date) > 0)
                {
                    //Punctuation is sended by the confirmation is earlier than requested date
                    AddPunctuation(SupplierPunctuation.CauseName.EarlyDelivery, "Release Confrimation Automatic",
                        "P", supplier.IdEntidad, DocumentType.ReleaseEvent, IdReleaseDetail, supplier.UserRated);
                }
            }
            // Example: requested 100 and confirmed 80 files Undershipment; confirmed 120 files
            // Overshipment.
            if (releaseDet.Quantity > releaseDet.FinalConfirmedQuantity)
            {
                // Punctuation is sended by the confirmation quantity is lower than requested quantity
                AddPunctuation(SupplierPunctuation.CauseName.Undershipment, "Release Confrimation Automatic",
                    "P", supplier.IdEntidad, DocumentType.ReleaseEvent, IdReleaseDetail, supplier.UserRated);
            }
            else if (releaseDet.Quantity < releaseDet.FinalConfirmedQuantity)
            {
                //Punctuation is sended by the confirmation quantity is higher than requested quantity
                AddPunctuation(SupplierPunctuation.CauseName.Overshipment, "Release Confrimation Automatic",
                    "P", supplier.IdEntidad, DocumentType.ReleaseEvent, IdReleaseDetail, supplier.UserRated);
            }
        }

        /// <summary>
        /// Checks each reception line for a quantity Difference and for arrival against the line's
        /// ETA. All punctuations here use IdReception as the document id, so the per-document check
        /// in AddPunctuation sees the reception as a whole rather than each line.
        /// </summary>
        public static void PunctuateWithReception(int IdReception)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            Reception reception;
            ReceptionBLL receptionBLL = new ReceptionBLL(new LoginInfo());
            ReceptionDetailFinder receptionFinder = new ReceptionDetailFinder();
            ReceptionDetailBLL receptionDetailBLL = new ReceptionDetailBLL(new LoginInfo());
            IList<ReceptionDetail> lstReceiptDetails;
            PackingListDetail pLDetail = new PackingListDetail();
            PackingListDetailBLL pLDetailBLL = new PackingListDetailBLL(new LoginInfo());
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(new LoginInfo());
            FacturaDetalle facturaDetail;
            FacturaDetalleBLL facturaDetBLL = new FacturaDetalleBLL(new LoginInfo());


            // Get information about the reception
            reception = receptionBLL.Select(IdReception);
            receptionFinder.IdReception = IdReception;
            lstReceiptDetails = receptionDetailBLL.SelectAllFromReception(receptionFinder);

            foreach (ReceptionDetail receiptDetail in lstReceiptDetails)
            {
                receiptDetail.Actor = "P";
                Entidad supplier = receptionBLL.SelectCompany(receiptDetail);
                pLDetail.IdInvoiceDetail = pLDetailBLL.GetIdInvoiceDetailRelatedToPackingListDetail(receiptDetail.IdPackingListDetail);
                facturaDetail = facturaDetBLL.Select(pLDetail.IdInvoiceDetail);
                // A negative Difference files Undershipment and a positive one Overshipment; zero
                // files nothing.
                if (receiptDetail.Difference < 0)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.Undershipment, "Reception Automatic",
                        "P", supplier.IdEntidad, DocumentType.WMSReception, IdReception, supplier.UserRated);
                }
                else if (receiptDetail.Difference > 0)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.Overshipment, "Reception Automatic",
                        "P", supplier.IdEntidad, DocumentType.WMSReception, IdReception, supplier.UserRated);
                }

                ReceptionDetail receptionDetail = receptionDetailBLL.SelectReceptionDetailDates(receiptDetail.IdReceptionDetail);
                // The date check is skipped when the reception has no date or
                // SelectReceptionDetailDates returns null or no ETA.
                if (reception.Date.HasValue && receptionDetail != null && receptionDetail.ETA.HasValue)
                {
                    // Compared by date part only: arriving on a day after the ETA files
                    // LateDelivery, a day before it EarlyDelivery.
                    if (DateTime.Compare(reception.Date.Value.Date, receptionDetail.ETA.Value.Date) > 0)
                    {
                        AddPunctuation(SupplierPunctuation.CauseName.LateDelivery, "Reception Automatic",
                            "P", supplier.IdEntidad, DocumentType.WMSReception, IdReception, supplier.UserRated);
                    }
                    else if (DateTime.Compare(reception.Date.Value.Date, receptionDetail.ETA.Value.Date) < 0)
                    {
                        AddPunctuation(SupplierPunctuation.CauseName.EarlyDelivery, "Reception Automatic",
                            "P", supplier.IdEntidad, DocumentType.WMSReception, IdReception, supplier.UserRated);
                    }
                }
            }
        }

        /// <summary>
        /// Compares a max/min event's delivery date with its shipping date and its required
        /// quantity with its confirmed quantity.
        /// </summary>
        public static void PunctuateWithMaxMinEvent(int IdMaxMinEvent)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            MaxMinEvent maxMinEvent;
            MaxMinEvent maxMin = new MaxMinEvent();
            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);

            // Select maxmin supplier information
            maxMin.IdMaxMinEvent = IdMaxMinEvent;
            maxMin.Actor = "P";
            // The company is selected from a bare event carrying only the id and actor code,
            // before the full event is loaded.
            Entidad supplier = maxMinEventBLL.SelectCompany(maxMin);
            // Get information about the maxmin event
            maxMinEvent = maxMinEventBLL.Select(IdMaxMinEvent);

            if (maxMinEvent.ShippingDate.HasValue && maxMinEvent.DeliveryDate.HasValue)
            {
                // Unlike the release and reception checks, full date and time values are compared,
                // so the same day with a different time still counts; a DeliveryDate earlier than
                // ShippingDate files LateDelivery and a later one EarlyDelivery.
                if (DateTime.Compare(maxMinEvent.DeliveryDate.Value, maxMinEvent.ShippingDate.Value) < 0)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.LateDelivery, "MaxMin Event Automatic",
                            "P", supplier.IdEntidad, DocumentType.MaxMinEvent, IdMaxMinEvent, supplier.UserRated);
                }
                else if (DateTime.Compare(maxMinEvent.DeliveryDate.Value, maxMinEvent.ShippingDate.Value) > 0)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.EarlyDelivery, "MaxMin Event Automatic",
                            "P", supplier.IdEntidad, DocumentType.MaxMinEvent, IdMaxMinEvent, supplier.UserRated);
                }
            }
            // Required 50 with 40 confirmed files Undershipment; 60 confirmed files Overshipment.
            if (maxMinEvent.RequiredQty > maxMinEvent.ConfirmedQty)
            {
                AddPunctuation(SupplierPunctuation.CauseName.Undershipment, "MaxMin Event Automatic",
                           "P", supplier.IdEntidad, DocumentType.MaxMinEvent, IdMaxMinEvent, supplier.UserRated);
            }
            else if (maxMinEvent.RequiredQty < maxMinEvent.ConfirmedQty)
            {
                AddPunctuation(SupplierPunctuation.CauseName.Overshipment, "MaxMin Event Automatic",
                            "P", supplier.IdEntidad, DocumentType.MaxMinEvent, IdMaxMinEvent, supplier.UserRated);
            }
        }

        /// <summary>
        /// Files at most one PickUpConfirmation punctuation against the carrier of a transport
        /// document, when any release detail behind its packing list lines lacks pick-up
        /// confirmation.
        /// </summary>
        public static void PunctuateWithTransportDocument(int idTransportDoc)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            // Select Transport Document carrier
            DocumentoTransporteBLL transportDocBLL = new DocumentoTransporteBLL(loginInfo);
            DocumentoTransporte transportDoc = new DocumentoTransporte();
            transportDoc.IdDocumentoTransporte = idTransportDoc;
            // Actor "T" selects the carrier company; the filing below still passes "P" as the
            // actor id used for the cause factor lookup.
            transportDoc.Actor = "T";
            Entidad carrier = transportDocBLL.SelectCompany(transportDoc);

            // Select transport document information
            transportDoc = transportDocBLL.Select(idTransportDoc);

            // Check if the releases in the transport document has pickup confirmation
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(loginInfo);
            PackingListDetailBLL packingListDetailBLL = new PackingListDetailBLL(loginInfo);
            PackingListDetailFinder packingListDetFinder = new PackingListDetailFinder();
            packingListDetFinder.IdTransportDocument = idTransportDoc;
            IList<PackingListDetail> lstpackingListDet = packingListDetailBLL.SelectPackingListDetailOfTransportDocument(packingListDetFinder);
            bool hasPickUpConfirmation = true;

            // With no packing list lines nothing is filed, since the flag only matters inside this
            // branch.
            if (lstpackingListDet != null && lstpackingListDet.Count > 0)
            {
                foreach (PackingListDetail packingListDet in lstpackingListDet)
                {
                    ReleaseDetailFinder releaseDetFinder = new ReleaseDetailFinder();
                    releaseDetFinder.IdReleaseDetail = packingListDet.IdReleaseDetail;
                    // The loop keeps going after the first miss, so every release detail is still
                    // queried, but one miss is enough to clear the flag.
                    if (!releaseDetailBLL.HasPickUpConfirmation(releaseDetFinder))
                        hasPickUpConfirmation = false;
                }

                if (!hasPickUpConfirmation)
                {
                    AddPunctuation(SupplierPunctuation.CauseName.PickUpConfirmation, "Transport Document",
                                   "P", carrier.IdEntidad, DocumentType.TransportDocument, idTransportDoc, carrier.UserRated);
                }
            }
        }

        /// <summary>
        /// Files one punctuation for a document unless ExceptionTrackBLL already holds an exception
        /// for that document id and type. The cause row is found by the enum member's name and
        /// supplies the evaluation criterion, the first cause factor for the actor supplies the
        /// factor id, and the punctuation id returned by the insert links the new exception to it.
        /// </summary>
        public static void AddPunctuation(
            SupplierPunctuation.CauseName strCause, string Event, string IdActor, int IdEntity, 
            DocumentType docType, int idDocument, string UserRated)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            Causa cause;
            Causa causeFinder = new Causa();
            CausaBLL causeBLL = new CausaBLL(loginInfo);

            PunctuationEntidad punctuationEntidad = new PunctuationEntidad();
            PunctuationEntidadBLL punctuationEntidadBLL = new PunctuationEntidadBLL(loginInfo);
            int idPunctuation = -1;

            ExceptionTrackBLL exceptionBLL = new ExceptionTrackBLL(loginInfo);
            CauseFactorDAL causeFactorDAL = new CauseFactorDAL();
            CauseFactor causeFactor = new CauseFactor();
            CauseFactor causeFactorFind = new CauseFactor();

            try
            {
                if (exceptionBLL.selectExDoc(idDocument, docType) == null)
                {
                    causeFactorFind.IdActor = IdActor;
                    // Takes the first cause factor for the actor; when none exists the [0] index
                    // fails and the failure is wrapped by the general catch below.
                    causeFactor = causeFactorDAL.Select(causeFactorFind)[0];

                    // The cause is matched by enum member name, e.g. CauseName.LateDelivery looks
                    // up a cause named "LateDelivery", so renaming a member changes which cause
                    // row is found.
                    causeFinder.Name = Enum.GetName(typeof(SupplierPunctuation.CauseName), strCause);
                    cause = causeBLL.SelectCausaByName(causeFinder);

                    punctuationEntidad.IdEntidad = IdEntity;
                    punctuationEntidad.IdCriterioEvaluacion = cause.IdCriterioEvaluacion;
                    punctuationEntidad.Login = loginInfo.Login;
                    punctuationEntidad.Evento = Event;
                    punctuationEntidad.UserRated = UserRated;
                    // The punctuation must be inserted first because its returned id is stored on
                    // the exception written next.
                    idPunctuation = punctuationEntidadBLL.Insert(punctuationEntidad);

                    // Example observation: the AutomaticException resource text followed by " -
                    // WMSReception" for a reception.
                    string observation = Resources.SupplyTrack.AutomaticException + " - " + Enum.GetName(typeof(DocumentType), docType);

                    exceptionBLL.InsertException(
                        idDocument,
                        docType,
                        false,
                        cause.IdCausa,
                        -1,
                        causeFactor.IdCauseFactor,
                        observation,
                        idPunctuation,
                        String.Empty);
                }
            }
            catch(Exceptions.SupplyTrackException ex)
            {
                // Exceptions already of SupplyTrackException type pass up as they are, rather than
                // being wrapped again.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped in SupplyTrackValidationException, keeping the
                // original as the inner exception.
                throw new Exceptions.SupplyTrackValidationException("SupplierPunctuation.cs - Error adding a Punctuation", ex);
            }
        }
        #endregion
    }
}
