/*
 * Applies invoice business rules: it sets insurance links, picks a global insurance for an
 * invoice, and changes an invoice's status indicator with the clean-up and events that follow. It
 * also prints a customs broker invoice to PDF and looks invoices up by number or through a
 * database scalar function. Most writes run on the shared mapper between BeginTransaction and
 * CommitTransaction. On failure the catch blocks roll back only when IsSessionStarted is true,
 * rethrow SupplyTrackException unchanged, and wrap anything else in SupplyTrackUnhandledException
 * with the connection, login and current request URL. ChangeStatusIndicator drives the private
 * helpers: it saves the header first, then for "C" undoes quantities and deletes relation rows,
 * and for "F" generates releases for each detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, int, FacturaFinder>
    {
        public FacturaBLL(LoginInfo loginInfo) : base(loginInfo) { }

        /// <summary>
        /// Returns the invoice count from FacturaDAL.SelectCountFacturas; any failure is rethrown
        /// as a plain Exception carrying only the original message.
        /// </summary>
        public int SelectCountFacturas()
        {
            int total = 0;
            try
            {
                FacturaDAL data = new FacturaDAL();
                total = data.SelectCountFacturas();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            return total;
        }
        /// <summary>
        /// Sets the insurance of one invoice in its own transaction. An idInvoice of zero or less,
        /// or a negative idInsurance, makes the call do nothing and throw nothing; an idInsurance
        /// of 0 is accepted.
        /// </summary>
        public void UpdateFacturaInsurance(int idInvoice, int idInsurance)
        {
            if (idInvoice > 0 && idInsurance >= 0)
            {
                try
                {
                    mapper.BeginTransaction();
                    FacturaDAL data = new FacturaDAL();
                    data.Map = mapper;
                    // Only IdFactura and IdInsurance are filled on this Factura, so it acts as a
                    // parameter object for the DAL update rather than a loaded invoice.
                    Factura invoice = new Factura();
                    invoice.IdInsurance = idInsurance;
                    invoice.IdFactura = idInvoice;
                    data.UpdateFacturaInsurance(invoice);
                    mapper.CommitTransaction();
                }
                catch (SupplyTrackException e)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw e;
                }
                catch (Exception e)
                {
                    if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                    throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }


        }

        /// <summary>
        /// Reloads the invoice through FacturaCongelado and searches for insurances that match its
        /// date, incoterm and material type. The first search uses the nationality derived from the
        /// two countries and the second uses "B". Returns the first match's id, or -1 when neither
        /// search finds one.
        /// </summary>
        public int idGlobalInsuranceToRelate(Factura invoice)
        {

            InsuranceFinder finder = new InsuranceFinder();
            Factura oInvoice = new Factura();
            FacturaBLL bll = new FacturaBLL(li);

            oInvoice = bll.FacturaCongelado(invoice.IdFactura);
            // Both validity bounds are set to the invoice date, so the search is pinned to that
            // one date.
            finder.StartValidityDate = oInvoice.FechaFactura;
            finder.EndValidityDate = oInvoice.FechaFactura;
            finder.IdIncoterm = oInvoice.IdIncoterm;

            // Compra true gives "P", false gives "S".
            finder.MaterialsInvoiceType = oInvoice.Compra ? "P" : "S";

            int idPaisReceptor = -1;
            int idPaisEmisor = -1;

            // A missing country becomes -1. With receptor 5 and emisor missing, 5 differs from -1
            // and the result is "I"; with both missing, -1 equals -1 and the result is "N".
            idPaisReceptor = oInvoice.ReceptorIdPais.HasValue ? oInvoice.ReceptorIdPais.Value : -1;
            idPaisEmisor = oInvoice.EmisorIdPais.HasValue ? oInvoice.EmisorIdPais.Value : -1;

            finder.MaterialsInvoiceNationality = idPaisReceptor == idPaisEmisor ? "N" : "I";

            IList<Insurance> insurances = new List<Insurance>();
            InsuranceDAL data = new InsuranceDAL();
            data.Map = mapper;

            insurances = data.Select(finder);

            if (insurances.Count > 0)
                return insurances[0].IdInsurance;
            else
            {
                // The same finder is reused for the second query, so every other criterion stays
                // as it was and only the nationality changes.
                finder.MaterialsInvoiceNationality = "B";

                insurances = data.Select(finder);

                if (insurances.Count > 0)
                    return insurances[0].IdInsurance;
                else
                    return -1;
            }


        }
        /// <summary>
        /// Works like UpdateFacturaInsurance, but passes all invoice ids as one string in
        /// LstIdFactura, so a single DAL call covers them. Unlike that method, bad arguments throw
        /// SupplyTrackValidationException instead of being ignored.
        /// </summary>
        public void UpdateInvoicesInsuranceCoverage(string lstIdInvoices, int idInsurance)
        {
            try
            {
                // These checks run before BeginTransaction, so when they throw, the catch blocks
                // reach the IsSessionStarted guard without this method having begun a transaction.
                if (string.IsNullOrEmpty(lstIdInvoices))
                    throw new SupplyTrackValidationException("The lstIdInvoices parameter can't be null or empty.");

                if (idInsurance < 0)
                    throw new SupplyTrackValidationException("The idInsurance parameter can't be less than zero.");

                mapper.BeginTransaction();
                FacturaDAL data = new FacturaDAL();
                data.Map = mapper;
                Factura invoice = new Factura();
                invoice.LstIdFactura = lstIdInvoices;
                invoice.IdInsurance = idInsurance;
                data.UpdateFacturaInsurance(invoice);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Sets an invoice's status indicator and runs follow-up work for "C" and "F"; any other
        /// value only updates the header. isWebService matters only in the "C" case, where it adds
        /// an action-log entry.
        /// </summary>
        public void ChangeStatusIndicator(int idInvoice, string statusIndicator, bool isWebService)
        {
            try
            {
                // This check runs before anything is written. If the invoice is linked to any
                // transport document, a validation error coded BLL238 is thrown with the first
                // document's Guia1 and id, comma-separated, and the status stays unchanged.
                if (statusIndicator == "C")
                {
                    DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                    finder.IdFactura = idInvoice;
                    IList<DocumentoTransporte> transportDocuments = SelectBL(finder);
                    if (transportDocuments.Count > 0)
                        throw new SupplyTrackValidationException("BLL238," + transportDocuments[0].Guia1 + "," + transportDocuments[0].IdDocumentoTransporte);
                }
                Factura invoice = SelectInvoice(idInvoice);
                invoice.IndicadorEstado = statusIndicator;

                // -1 clears the cross-dock link, the same marker removeGlobalInsurancesRelations
                // writes into IdServiceInvoice.
                if (statusIndicator == "C")
                {
                    invoice.IdCrossDock = -1;
                }

                if (statusIndicator == "F")
                {
                    invoice.ReOpen = false;
                }

                // The header is saved before the details are handled, so the detail steps below
                // run against the invoice already in its new status.
                UpdateInvoice(invoice);

                FacturaDetalleFinder iDetailFinder = new FacturaDetalleFinder();
                iDetailFinder.IdFactura = idInvoice;
                iDetailFinder.Culture = this.Culture;

                // The detail list is read once and reused for both the relation clean-up and the
                // cargo-release step. The steps below delete only relation rows, not the detail
                // rows themselves.
                IList<FacturaDetalle> iDetails = SelectInvoiceDetail(iDetailFinder);

                switch (statusIndicator)
                {

                    // The "C" branch runs in this order: undo quantities and delete links for each
                    // goods detail, delete service-detail links, detach insurances, raise the
                    // canceled event that matches the invoice kind, then reopen linked cargo
                    // releases.
                    case "C":
                        foreach (FacturaDetalle iDetail in iDetails)
                        {
                            DeleteInvoiceDetailRelations(iDetail.IdDetalleFactura);
                        }
                        invoice.DetallesServicios = SelectInvoiceServiceDetail(iDetailFinder);
                        foreach (FacturaDetalleServicio iDetail in invoice.DetallesServicios)
                        {
                            DeleteInvoiceServiceDetailRelations(iDetail.IdDetalleFacturaServicio);
                        }
                        removeGlobalInsurancesRelations(idInvoice);
                        // Purchase invoices of type 'S' compare the supplier and plant location
                        // countries: the same country gives the national event, otherwise the
                        // international one. Other purchase invoices choose their event from
                        // FacturaCompra flags, and non-purchase invoices raise
                        // SalesInvoiceCanceled.
                        if (invoice.Compra)
                        {
                            if (invoice.Tipo == 'S')
                            {
                                UbicacionBLL locationBLL = new UbicacionBLL(li);
                                Ubicacion supplierLocation = locationBLL.Select(invoice.IdUbicacionProveedor);
                                Ubicacion plantLocation = locationBLL.Select(invoice.IdUbicacion);
                                // Each event object is created, given the invoice id and disposed
                                // at the end of its using block; this method does nothing else
                                // with it.
                                if (supplierLocation.IdPais == plantLocation.IdPais)
                                    using (Events.LogisticBillingNationalCanceled canceledInvoice = new Events.LogisticBillingNationalCanceled()) { canceledInvoice.IdLogisticInvoice = invoice.IdFactura; }
                                else
                                    using (Events.LogisticBillingInternationalCanceled canceledInvoice = new Events.LogisticBillingInternationalCanceled()) { canceledInvoice.IdLogisticInvoice = invoice.IdFactura; }
                            }
                            else
                            {
                                FacturaCompraBLL bPurchaseInvoice = new FacturaCompraBLL(li);
                                FacturaCompra fPurchaseInvoice = bPurchaseInvoice.Select(idInvoice);
                                // When no FacturaCompra is found for the id, no event is raised.
                                if (fPurchaseInvoice != null)
                                {
                                    // TransitType true picks the transit event, and both
                                    // TypeMiscelaneous and TransitType being null picks the fiscal
                                    // event. Any other combination, for example TransitType false,
                                    // falls through to PurchaseInvoiceCanceled.
                                    if (fPurchaseInvoice.TransitType.HasValue && fPurchaseInvoice.TransitType.Value)
                                        using (Events.PurchasetransitInvoiceCanceled canceledInvoice = new Events.PurchasetransitInvoiceCanceled()) { canceledInvoice.IdPurchaseInvoice = invoice.IdFactura; }
                                    else if (!fPurchaseInvoice.TypeMiscelaneous.HasValue && !fPurchaseInvoice.TransitType.HasValue)
                                        using (Events.PurchaseFiscalInvoiceCanceled canceledInvoice = new Events.PurchaseFiscalInvoiceCanceled()) { canceledInvoice.IdPurchaseInvoice = invoice.IdFactura; }
                                    else
                                        using (Events.PurchaseInvoiceCanceled canceledInvoice = new Events.PurchaseInvoiceCanceled()) { canceledInvoice.IdPurchaseInvoice = invoice.IdFactura; }
                                }
                            }

                        }
                        else
                            using (Events.SalesInvoiceCanceled canceledInvoice = new Events.SalesInvoiceCanceled()) { canceledInvoice.IdSalesInvoice = invoice.IdFactura; }
                        // Every cargo release linked to a detail of this invoice is set back to
                        // status "O". Releases already at "O" are neither updated nor announced
                        // with CargoReleaseOpened.
                        foreach (FacturaDetalle iDetail in iDetails)
                        {
                            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(li);
                            CargoReleaseDetailsBLL cargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(li);

                            CargoReleaseDetailFinder finder = new CargoReleaseDetailFinder();
                            finder.IdInvoiceDetail = iDetail.IdDetalleFactura;
                            IList<CargoReleaseDetails> cargoReleaseDetailsList = cargoReleaseBLL.SelectCargoReleaseDetail(finder);

                            foreach (CargoReleaseDetails crd in cargoReleaseDetailsList)
                            {
                                CargoRelease cr = cargoReleaseBLL.Select(crd.IdCargoRelease);
                                if (cr.DocumentStatus != "O")
                                {
                                    cr.DocumentStatus = "O";
                                    cargoReleaseBLL.Update(cr);
                                    using (Events.CargoReleaseOpened relOpened = new Events.CargoReleaseOpened()) { relOpened.IdCargoRelease = crd.IdCargoRelease; }
                                }
                            }
                        }
                        if (isWebService)
                        {
                            // Writes through ApplicationSettings.ConnectionString rather than
                            // through the mapper, and only for calls flagged as coming from the
                            // web service.
                            clsActionLog.Insert(ApplicationSettings.ConnectionString, 4, "Se ha cancelado la factura desde webservice invoice delivery", invoice.IdFactura);
                        }
                        break;

                    case "F":
                        // Sales invoices raise SalesInvoiceClosed, plus PartModelHazmatSaleClosed
                        // when Hazmat is set; purchase invoices raise no event here.
                        if (!invoice.Compra) // Sales Invoice
                        {
                            using (Events.SalesInvoiceClosed closedInvoice = new Events.SalesInvoiceClosed()) { closedInvoice.IdSalesInvoice = invoice.IdFactura; }
                            if (invoice.Hazmat)
                            {
                                using (Events.PartModelHazmatSaleClosed closedInvoice = new Events.PartModelHazmatSaleClosed()) { closedInvoice.IdSalesInvoice = invoice.IdFactura; }
                            }
                        }
                        // Runs for purchase and sales invoices alike.
                        foreach (FacturaDetalle iDetail in iDetails)
                        {
                            GenerateNewRelease(iDetail.IdDetalleFactura);
                        }
                        break;
                }
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Gathers data from CustomBrokerInvoicePrintData and parameters from
        /// CustomBrokerInvoiceReportParameters, then exports the report through
        /// clsImpresionDocumentos.CrearArchivo as PDF bytes.
        /// </summary>
        public byte[] PrintCustomBrokerInvoice(int idInvoice, bool disaggregateTaxes)
        {
            try
            {
                string printCulture = Culture;
                // Only the bare culture "es" is widened, to "es-MX"; any other value, such as "en"
                // or "es-ES", passes through unchanged.
                if (printCulture.Equals("es"))
                    printCulture += "-MX";

                DataSet dataToPrint = CustomBrokerInvoicePrintData(idInvoice, disaggregateTaxes);
                string[,] reportParameters = CustomBrokerInvoiceReportParameters(printCulture);
                // disaggregateTaxes chooses both the data and the template: true uses
                // CustomBrokerInvoice_Default.rpt and false uses CustomBrokerInvoice.rpt, resolved
                // under the web application root with Server.MapPath.
                string binary_file_path = disaggregateTaxes ? HttpContext.Current.Server.MapPath("~/Reportes/Facturas/CustomBrokerInvoice_Default.rpt") : HttpContext.Current.Server.MapPath("~/Reportes/Facturas/CustomBrokerInvoice.rpt");

                return clsImpresionDocumentos.CrearArchivo(binary_file_path, dataToPrint, reportParameters, ExportFormatType.PortableDocFormat);
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }                
        }

        /// <summary>
        /// Evaluates the scalar function ST_IsDocumentRelatedToSCMInvoice with the document id, the
        /// document type and an invoice id to leave out, then unboxes the result as bool. A result
        /// that is not a boolean makes the cast throw, and that is wrapped like any other failure.
        /// </summary>
        public bool isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(int idDocument, int idDocumentType, int idInvoiceException)
        {
            try
            {
                return (bool)(new clsObtenDS().executeScalarFunction("ST_IsDocumentRelatedToSCMInvoice", Connection, idDocument, idDocumentType, idInvoiceException));
            }
            catch (SupplyTrackException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Hands the invoice to FacturaDAL.AddTransitNumberControl inside its own transaction on
        /// the shared mapper.
        /// </summary>
        public void AddTransitNumberControl(Factura invoice)
        {
            try
            {
                mapper.BeginTransaction();
                FacturaDAL data = new FacturaDAL();
                data.Map = mapper;
                data.AddTransitNumberControl(invoice);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Looks up an active invoice by exact folio, company and supplier and returns the first
        /// match, or null. All uses this class's Select with SelectInvoiceOnly and Tipo 'F'.
        /// Purchase and SCM go through FacturaCompraBLL, with Tipo 'S' set only for SCM, and any
        /// other type goes through FacturaVentaBLL.
        /// </summary>
        public Factura IsValidInvoice(int IdCompany, string InvoiceNumber, int IdSupplier, STInvoiceType InvoiceType)
        {
            Factura returnValue = null;
            FacturaFinder param = new FacturaFinder();
            param.Culture = this.li.Culture;
            param.Folio = InvoiceNumber;
            param.IdCompania = IdCompany;
            param.Activo = true;
            param.ExactNumber = true;
            param.IdProveedor = IdSupplier;

            try
            {
                if (InvoiceType == STInvoiceType.All)
                {
                    IList<Factura> invoices = null;
                    param.SelectInvoiceOnly = true;
                    param.Tipo = 'F';
                    invoices = this.Select(param);
                    if (invoices != null && invoices.Count > 0)
                        returnValue = invoices[0];
                }
                else if (InvoiceType == STInvoiceType.Purchase || InvoiceType == STInvoiceType.SCM)
                {
                    IList<FacturaCompra> facturaCompras = null;
                    FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(this.li);
                    // For Purchase, Tipo keeps whatever value a new FacturaFinder has, so the
                    // purchase query is not narrowed by type.
                    if (InvoiceType == STInvoiceType.SCM)
                        param.Tipo = 'S';
                    facturaCompras = facturaCompraBLL.Select(param);
                    if (facturaCompras != null && facturaCompras.Count > 0)
                        returnValue = facturaCompras[0];
                }
                else
                {
                    IList<FacturaVenta> facturaVentas = null;
                    FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(this.li);
                    facturaVentas = facturaVentaBLL.Select(param);
                    if (facturaVentas != null && facturaVentas.Count > 0)
                        returnValue = facturaVentas[0];
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return returnValue;
        }

        /// <summary>
        /// Passes the finder to FacturaDAL.IsCOVE and returns its list unchanged. Every failure,
        /// including a SupplyTrackException, is wrapped in SupplyTrackUnhandledException because
        /// only Exception is caught.
        /// </summary>
        public IList<Factura> IsCOVE(FacturaFinder param)
        {
            try
            {
                FacturaDAL dal = new FacturaDAL();
                return dal.IsCOVE(param);
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #region Deletes
        /// <summary>
        /// Detaches every insurance whose IdServiceInvoice is this invoice by setting that field to
        /// -1 and saving each one separately; an id of zero or less does nothing.
        /// </summary>
        private void removeGlobalInsurancesRelations(int idInvoice)
        {
            try
            {
                if (idInvoice > 0)
                {

                    IList<Insurance> insurances = null;
                    InsuranceFinder insurParam = new InsuranceFinder();
                    insurParam.IdServiceInvoice = idInvoice;
                    insurances = SelectInsuranceDAL(insurParam);

                    if (insurances != null && insurances.Count > 0)
                    {
                        foreach (Insurance insurance in insurances)
                        {
                            insurance.IdServiceInvoice = -1;
                            UpdateInsuranceDAL(insurance);
                        }
                    }
                }
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Undoes one invoice detail's effect on order and release quantities, then deletes each
        /// invoice-detail/order-detail link. For each link it lowers CantidadOrden, converts the
        /// linked quantity, and lowers ReceivedQuantity on the release detail and FinalAccumulated
        /// on the release. It then adjusts or removes the newest release of the same origin,
        /// destination, order detail and type.
        /// </summary>
        private void DeleteInvoiceDetailRelations(int idInvoiceDetail)
        {
            FacturaDetalleOrdenDetalleFinder iDetailODetailFinder = new FacturaDetalleOrdenDetalleFinder();
            iDetailODetailFinder.IdDetalleFactura = idInvoiceDetail;

            IList<FacturaDetalleOrdenDetalle> iDetailODetails = SelectInvoiceDetailOrderDetail(iDetailODetailFinder);

            foreach (FacturaDetalleOrdenDetalle iDetailODetail in iDetailODetails)
            {
                OrdenDetalle oDetail = SelectOrderDetail(iDetailODetail.IdPartesXOrdenCompra);
                oDetail.CantidadOrden -= iDetailODetail.Cantidad;
                UpdateOrderDetail(oDetail);

                // The factor is CantidadUMC / CantidadUMP. For example, Cantidad 10 with
                // CantidadUMC 6 and CantidadUMP 3 gives 10 * (6 / 3) = 20. If either value is 0
                // the quantity is used as is, which also keeps a zero CantidadUMP out of a decimal
                // division.
                decimal umQuantity;
                if (oDetail.CantidadUMC == 0 || oDetail.CantidadUMP == 0)
                    umQuantity = iDetailODetail.Cantidad;
                else
                    umQuantity = iDetailODetail.Cantidad * (oDetail.CantidadUMC / oDetail.CantidadUMP);

                // Links with IdReleaseDetail of zero or less only get the order-detail update and
                // the link delete.
                if (iDetailODetail.IdReleaseDetail > 0)
                {
                    ReleaseDetail rDetail = SelectReleaseDetail(iDetailODetail.IdReleaseDetail);
                    rDetail.ReceivedQuantity -= umQuantity;
                    UpdateReleaseDetail(rDetail);

                    Release release = SelectRelease(rDetail.IdRelease);
                    release.FinalAccumulated -= umQuantity;
                    UpdateRelease(release);

                    // LastRelease with the same origin, destination, order detail and type finds
                    // the current newest release of that chain, and the first row returned is
                    // used.
                    ReleaseFinder rFinder = new ReleaseFinder();
                    rFinder.LastRelease = true;
                    rFinder.IdOriginLocation = release.IdOriginLocation;
                    rFinder.IdDestinationLocation = release.IdDestinationLocation;
                    rFinder.IdOrderDetail = release.IdOrderDetail;
                    rFinder.Type = release.Type;
                    Release newLastRelease = SelectRelease(rFinder)[0];
                    if (newLastRelease.IdRelease != release.IdRelease)
                    {
                        iDetailODetailFinder = new FacturaDetalleOrdenDetalleFinder();
                        iDetailODetailFinder.IdRelease = newLastRelease.IdRelease;
                        // A newer release is removed outright only when its CreationMode is "I",
                        // it names this release as its previous one, and no invoice link refers to
                        // it. Its historical status rows and details are deleted before the
                        // release itself. Otherwise its FinalAccumulated is lowered by the same
                        // quantity, so it stays in line with the release just reduced.
                        if (newLastRelease.CreationMode == "I" && newLastRelease.IdPreviousRelease == release.IdRelease && SelectInvoiceDetailOrderDetail(iDetailODetailFinder).Count == 0)
                        {
                            ReleaseHistoricalStatus rHStatus = new ReleaseHistoricalStatus();
                            rHStatus.IdRelease = newLastRelease.IdRelease;
                            PhysicalDeleteReleaseHistoricalStatus(rHStatus);
                            rDetail = new ReleaseDetail();
                            rDetail.IdRelease = newLastRelease.IdRelease;
                            PhysicalDeleteReleaseDetail(rDetail);
                            PhysicalDeleteRelease(newLastRelease.IdRelease);
                        }
                        else
                        {
                            newLastRelease.FinalAccumulated -= umQuantity;
                            UpdateRelease(newLastRelease);
                        }
                    }
                }
                // The link row is deleted last, after every quantity that depends on it has been
                // adjusted.
                PhysicalDeleteInvoiceDetailOrderDetail(iDetailODetail);
            }
        }
        /// <summary>
        /// Removes the three kinds of relation rows for one service detail: documents, reception
        /// details and reception packages. Each relation object carries only the service detail id,
        /// so each delete is keyed on that id alone.
        /// </summary>
        private void DeleteInvoiceServiceDetailRelations(int idInvoiceServiceDetail)
        {
            RelFacturaDetalleServicioDocumento relation = new RelFacturaDetalleServicioDocumento();
            relation.IdDetalleServicio = idInvoiceServiceDetail;
            PhysicalDeleteRelFacturaDetalleServicioDocumento(relation);

            RelServiceInvoiceDetailReceptionDetail relation2 = new RelServiceInvoiceDetailReceptionDetail();
            relation2.IdServiceInvoiceDetail = idInvoiceServiceDetail;
            PhysicalDeleteRelServiceInvoiceDetailReceptionDetailDAL(relation2);

            RelServiceInvoiceDetailReceptionPackage relation3 = new RelServiceInvoiceDetailReceptionPackage();
            relation3.IdServiceInvoiceDetail = idInvoiceServiceDetail;
            PhysicalDeleteRelServiceInvoiceDetailReceptionPackageDAL(relation3);
        }
        #endregion

        #region PhysicalDelete
        /// <summary>
        /// Deletes service-detail/reception-package relations through their DAL on the shared
        /// mapper. A failure becomes a plain Exception whose message names the tier, class and
        /// method, followed by the original message.
        /// </summary>
        private void PhysicalDeleteRelServiceInvoiceDetailReceptionPackageDAL(RelServiceInvoiceDetailReceptionPackage relServiceInvoiceDetailReceptionPackage)
        {
            try
            {
                RelServiceInvoiceDetailReceptionPackageDAL data = new RelServiceInvoiceDetailReceptionPackageDAL();
                data.Map = mapper;
                data.PhysicalDelete(relServiceInvoiceDetailReceptionPackage);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:RelServiceInvoiceDetailReceptionPackageDAL; Method:PhysicalDelete; " + e.Message);
            }
        }
        /// <summary>
        /// Same pattern as the reception-package delete, for service-detail/reception-detail
        /// relations.
        /// </summary>
        private void PhysicalDeleteRelServiceInvoiceDetailReceptionDetailDAL(RelServiceInvoiceDetailReceptionDetail relServiceInvoiceDetailReceptionDetail)
        {
            try
            {
                RelServiceInvoiceDetailReceptionDetailDAL data = new RelServiceInvoiceDetailReceptionDetailDAL();
                data.Map = mapper;
                data.PhysicalDelete(relServiceInvoiceDetailReceptionDetail);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:RelServiceInvoiceDetailReceptionDetailDAL; Method:PhysicalDelete; " + e.Message);
            }
        }
        /// <summary>
        /// Same pattern again, for service-detail/document relations.
        /// </summary>
        private void PhysicalDeleteRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento relation)
        {
            try
            {
                RelFacturaDetalleServicioDocumentoDAL data = new RelFacturaDetalleServicioDocumentoDAL();
                data.Map = mapper;
                data.PhysicalDelete(relation);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:RelFacturaDetalleServicioDocumentoDAL; Method:PhysicalDelete; " + e.Message);
            }
        }

        #endregion

        /// <summary>
        /// Exposes the inherited mapper, so code outside this class can use the same mapper
        /// instance that this BLL uses for its transactions.
        /// </summary>
        public IBatisNet.DataMapper.ISqlMapper Mapper
        {
            get { return mapper; }
        }

        /// <summary>
        /// Finds the links of this invoice detail that have a release (WithRelease), looks up the
        /// release that owns each link's release detail, and passes that release to the
        /// GenerateNewRelease overload taking a Release.
        /// </summary>
        private void GenerateNewRelease(int idInvoiceDetail)
        {
            FacturaDetalleOrdenDetalleFinder iDetailODetailFinder = new FacturaDetalleOrdenDetalleFinder();
            iDetailODetailFinder.IdDetalleFactura = idInvoiceDetail;
            iDetailODetailFinder.WithRelease = true;
            IList<FacturaDetalleOrdenDetalle> iDetailODetails = SelectInvoiceDetailOrderDetail(iDetailODetailFinder);

            foreach (FacturaDetalleOrdenDetalle iDetailODetail in iDetailODetails)
            {
                ReleaseFinder releaseFinder = new ReleaseFinder();
                releaseFinder.IdReleaseDetail = iDetailODetail.IdReleaseDetail;
                Release release = SelectRelease(releaseFinder)[0];
                GenerateNewRelease(release);
            }
        }
    }
}
