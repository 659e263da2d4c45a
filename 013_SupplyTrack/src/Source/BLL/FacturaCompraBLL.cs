/*
 * Business logic for purchase invoices, delegating storage to DAL classes and to other BLL
 * classes. CreateInvoiceDetails saves each line, links it to its purchase order line, records the
 * part and supplier pair and recalculates the line, then recalculates the invoice header.
 * CalculateInvoiceDelivery loads or receives an invoice, groups its part lines, recalculates and
 * saves each line through CalculatePartsDetailsDelivery, then derives and saves the header totals.
 * Most methods share the inherited mapper and login info; writes open and commit their own
 * transaction only when the mapper has no session started, so a caller that already opened one
 * decides when to commit. Other methods unlink cross-dock records, refresh the exchange rate after
 * a date change, or pass lookups straight to the DAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using Brimelor.Shared.Models;
using SupplyTrack.Events;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, Int32, FacturaFinder>
    {
        /// <summary>
        /// Reads the invoice once, then handles each line in order: set its invoice id, insert it,
        /// link it to the order line named by IdDetalleOrden with quantity CantidadUMP, register
        /// the part with the supplier as type "P", and recalculate the line. CalculateInvoice runs
        /// once after the loop so the header sums every line; an empty list only recalculates the
        /// header.
        /// </summary>
        public void CreateInvoiceDetails(IList<FacturaDetalleCompra> p_lstFacturaDetalleCompra, int p_IdInvoice)
        {
            FacturaCompra FacturaC = new FacturaCompra();
            ParteModelo ParteM = new ParteModelo();
            ParteModeloBLL ParteBLL = new ParteModeloBLL(this.li);

            // The invoice must exist, because its IdProveedor is read for every line below.
            FacturaC = this.Select(p_IdInvoice);

            foreach (var item in p_lstFacturaDetalleCompra)
            {
                item.IdFactura = p_IdInvoice;
                // A new list for each line, so each relation call receives only this line's single
                // order link.
                IList<FacturaDetalleOrdenDetalle> LstFacDetOrdDet = new List<FacturaDetalleOrdenDetalle>();

                FacturaDetalleOrdenDetalle FacDetOrdDet = new FacturaDetalleOrdenDetalle
                {
                    IdPartesXOrdenCompra = item.IdDetalleOrden,
                    Cantidad = item.CantidadUMP
                };

                /// Saves the invoice detail
                item.IdDetalleFactura = InsertInvoiceDetail(item, FacDetOrdDet);

                // The order link is written only for a positive detail id; with zero or less, the
                // supplier registration and line recalculation below still run with that id.
                if (item.IdDetalleFactura > 0)
                {
                    LstFacDetOrdDet.Add(FacDetOrdDet);
                    InsertRelationPurchaseOrdersDetails(item.IdDetalleFactura, LstFacDetOrdDet, string.Empty);
                }

                // The part is loaded only to supply NumeroCompania, which AddPartXSupplier stores
                // as the supplier's part number.
                ParteM = ParteBLL.Select(item.IdParte);

                AddPartXSupplier(item, FacturaC.IdProveedor, ParteM.NumeroCompania, "P");

                // Recalculates this line's amount, tax and total before CalculateInvoice adds up
                // the lines.
                CalculatePartsDetail(item.IdDetalleFactura);
            }

            CalculateInvoice(p_IdInvoice);
        }

        /// <summary>
        /// Acts only for an invoice with a positive IdCrossDock. For each of its lines it unlinks
        /// every packing list detail that points at the line, then every cargo release detail that
        /// matches both the cross-dock id and the line. The invoice header itself is not changed
        /// here.
        /// </summary>
        public void CancelCargoReleaseInvoice(int p_IdInvoice)
        {
            FacturaDetalleCompraBLL FacturaDetalleCBLL = new FacturaDetalleCompraBLL(this.li);
            PackingListDetailBLL PackingListDetailBLL = new PackingListDetailBLL(this.li);
            // Created once and reused; IdDetalleFactura is set again on each pass, so no value
            // from an earlier line carries into a query.
            PackingListDetailFinder PackingListDetailFinder = new PackingListDetailFinder();
            CargoReleaseDetailsBLL CargoReleaseDetailBLL = new CargoReleaseDetailsBLL(this.li);
            CargoReleaseDetailFinder CargoReleaseDetailFinder = new CargoReleaseDetailFinder();

            FacturaCompra FActuraC = this.Select(p_IdInvoice);

            // With no cross-dock id of zero or less the method does nothing.
            if (FActuraC.IdCrossDock > 0)
            {

                FacturaDetalleFinder FDFinder = new FacturaDetalleFinder { IdFactura = FActuraC.IdFactura };
                IList<FacturaDetalleCompra> LstFacCoDetalle = FacturaDetalleCBLL.Select(FDFinder);

                foreach (var item in LstFacCoDetalle)
                {
                    PackingListDetailFinder.IdDetalleFactura = item.IdDetalleFactura;
                    IList<PackingListDetail> LstPackingListDet = PackingListDetailBLL.Select(PackingListDetailFinder);
                    foreach (PackingListDetail itemPak in LstPackingListDet)
                        PackingListDetailBLL.UpdatePackingListDetailUnlinkCargoReleaseInvoice(itemPak);

                    // Both fields are assigned on every pass, so the shared finder always matches
                    // the current line.
                    CargoReleaseDetailFinder.IdCargoRelease = FActuraC.IdCrossDock;
                    CargoReleaseDetailFinder.IdInvoiceDetail = item.IdDetalleFactura;
                    IList<CargoReleaseDetails> LstCargoReleaseDetil = CargoReleaseDetailBLL.Select(CargoReleaseDetailFinder);
                    foreach (CargoReleaseDetails item1 in LstCargoReleaseDetil)
                    {
                        CargoReleaseDetailBLL.UpdateCargoReleaseUnlinkInvoiceDetail(item1);
                    }

                }

            }

        }

        /// <summary>
        /// Sends a finder with only IdCargoRelease set, and the DAL shares this instance's mapper.
        /// </summary>
        public IList<FacturaCompra> GetPurchaseInvoicesByidCargoRelease(int idCargoRelease)
        {
            FacturaCompraDAL FacturaCDAL = new FacturaCompraDAL();
            FacturaCDAL.Map = this.mapper;
            IList<FacturaCompra> FacturaC = new List<FacturaCompra>();
            FacturaFinder ff = new FacturaFinder();
            ff.IdCargoRelease = idCargoRelease;
            FacturaC = FacturaCDAL.GetPurchaseInvoicesByidCargoRelease(ff);
            return FacturaC;
        }

        public IList<FacturaCompra> GetDetalleFacturaServicio(int IdDocumentoTransporte)
        {
            FacturaCompraDAL FacturaCDAL = new FacturaCompraDAL();
            return FacturaCDAL.GetDetalleFacturaServicio(IdDocumentoTransporte);

        }

        /// <summary>
        /// Reads the output folder from ApplicationSettings.Mainx30InDSV and returns the error
        /// messages produced by the generation call.
        /// </summary>
        public List<string> GenerateMAINX30(int p_IdInvoice)
        {
            string DirectorySaveInDSV = ApplicationSettings.Mainx30InDSV;
            DataSeparatedStructureBLL DataSeparatedStructureBLL = new DataSeparatedStructureBLL(this.li);
            List<string> _ErrorLogs = DataSeparatedStructureBLL.GenerateMAINX30(p_IdInvoice, DirectorySaveInDSV);
            return _ErrorLogs;
        }

        /// <summary>
        /// Works only for document types "P" and "L"; any other type returns without any action. It
        /// looks up an existing pair by part, supplier and supplier part number and inserts one
        /// only when none is found, so repeated calls with the same values add no duplicate and
        /// leave an existing row, including its IdUMC, as it was.
        /// </summary>
        public static void AddPartXSupplier(FacturaDetalleCompra FacturaDetalleC, int idSupplierCustomer, string materialNumber, string typeDocument)
        {
            if (typeDocument == "P" || typeDocument == "L")
            {
                PartsXSupplierBLL PartsXSuppBLL = new PartsXSupplierBLL(new LoginInfo());
                PartsXSupplier PartsXSupp = null;
                PartsXSupplierFinder PartsXSuppFind = new PartsXSupplierFinder
                {
                    IdParte = FacturaDetalleC.IdParte,
                    IdProveedor = idSupplierCustomer,
                    SupplierPartNumber = materialNumber
                };

                PartsXSupp = PartsXSuppBLL.SelectIdPartXSupplierOnly(PartsXSuppFind);

                if (PartsXSupp == null)
                {
                    PartsXSupp = new PartsXSupplier();
                    PartsXSupplierDAL partsxsuplierDAL = new PartsXSupplierDAL();
                    PartsXSupp.IdParte = PartsXSuppFind.IdParte;
                    PartsXSupp.IdProveedor = PartsXSuppFind.IdProveedor;
                    PartsXSupp.NumeroParteProveedor = PartsXSuppFind.SupplierPartNumber;
                    // The check above ensures typeDocument is one character, so char.Parse
                    // receives a single letter.
                    PartsXSupp.TipoEntidad = char.Parse(typeDocument);
                    PartsXSupp.IdUMC = FacturaDetalleC.IdUMC;
                    partsxsuplierDAL.Insert(PartsXSupp);
                }
            }
        }

        public bool AllInvoiceDetailsHasOrderRelated(int p_IdInvoice)
        {
            IList<FacturaDetalle> LstFacturaDespatchAdvice = new List<FacturaDetalle>();
            IList<FacturaDetalleOrdenDetalle> LstFacDetOrdDet = new List<FacturaDetalleOrdenDetalle>();

            FacturaDetalleOrdenDetalleDAL FacDetalleOrdDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            FacturaDetalleBLL FacturaDetalleBLL = new FacturaDetalleBLL(this.li);

            bool confirmed = false;

            LstFacturaDespatchAdvice = FacturaDetalleBLL.Select(new FacturaDetalleFinder { IdFactura = p_IdInvoice });
            LstFacDetOrdDet = FacDetalleOrdDetalleDAL.SelectFacturaDetalleOrdenDetalleByIdInvoice(p_IdInvoice);

            if (LstFacturaDespatchAdvice.Count > 0 && LstFacDetOrdDet.Count > 0)
            {
                foreach (var FacDesDetBLL in LstFacturaDespatchAdvice)
                {
                    // Reset for each line so a match found for an earlier line does not count for
                    // this one; the inner loop keeps scanning after a match.
                    confirmed = false;
                    foreach (var FacDetalleOrdDet in LstFacDetOrdDet)
                    {
                        if (FacDetalleOrdDet.IdDetalleFactura == FacDesDetBLL.IdDetalleFactura)
                            confirmed = true;
                    }
                    // Stops at the first line without a relation, leaving confirmed false.
                    if (!confirmed)
                        break;
                }
            }
            else
                return false;

            // After a full pass, confirmed holds the last line's result, which is true only if no
            // line stopped the loop.
            return confirmed;
        }

        /// <summary>
        /// Compares the incoming date with the stored invoice's date and does nothing when they are
        /// equal. On a change it first takes the first rate whose start and end dates both equal
        /// the new date, and otherwise the last rate found by FechaBusqueda. If neither lookup
        /// finds a rate, TipoCambio keeps its value. Nothing is saved here; the same object is
        /// returned with its rate changed.
        /// </summary>
        public FacturaCompra UpdateExchangeRateforDatefactura(FacturaCompra factura)
        {
            FacturaCompra Invfact = new FacturaCompra();
            Invfact = new FacturaCompraBLL(getLoginInfo()).Select(factura.IdFactura);
            if (!factura.FechaFactura.Equals(Invfact.FechaFactura))
            {
                IList<TipoCambio> _lstTipoCambio = new List<TipoCambio>();
                TipoCambioFinder tipoCambiofind = new TipoCambioFinder();
                tipoCambiofind.FechaFinal = factura.FechaFactura;
                tipoCambiofind.FechaInicial = factura.FechaFactura;
                _lstTipoCambio = new TipoCambioBLL(getLoginInfo()).Select(tipoCambiofind);
                if (_lstTipoCambio != null && _lstTipoCambio.Count > 0)
                {
                    factura.TipoCambio = _lstTipoCambio[0].TipoDeCambio;
                }
                else
                {
                    tipoCambiofind = new TipoCambioFinder();
                    tipoCambiofind.FechaBusqueda = factura.FechaFactura;
                    _lstTipoCambio = new TipoCambioBLL(getLoginInfo()).Select(tipoCambiofind);
                    if (_lstTipoCambio != null && _lstTipoCambio.Count > 0)
                    {
                        // Takes the last entry of the list in whatever order TipoCambioBLL returns
                        // it.
                        factura.TipoCambio = _lstTipoCambio[_lstTipoCambio.Count - 1].TipoDeCambio;
                    }
                }
            }
            return factura;
        }

        public bool ConsultarPedimentoRelacionadoAFactura(int idFactura)
        {
            FacturaCompraDAL FacturaDAL = new FacturaCompraDAL();
            FacturaDAL.Map = this.mapper;
            return FacturaDAL.ConsultarPedimentoRelacionadoAFactura(idFactura);
        }

        public PrepedimentoDetail ImportExportFormRelated(int idFactura)
        {
            PrepedimentoDetailBLL PrepedimentoDetailBLL = new PrepedimentoDetailBLL(this.li);
            return PrepedimentoDetailBLL.SelectPrepedimentoDetailByIdFactura(idFactura);
        }

        public bool CheckUMTNull(int IdInvoice)
        {
            FacturaCompraDAL FacturaDAL = new FacturaCompraDAL();
            FacturaDAL.Map = this.mapper;
            return FacturaDAL.CheckUMTNull(IdInvoice);
        }


        public bool VerificaRelacionFacturaCrossDock(int idDetalleFactura)
        {
            FacturaCompraDAL FacturaDAL = new FacturaCompraDAL();
            FacturaDAL.Map = this.mapper;
            return FacturaDAL.VerificaRelacionFacturaCrossDock(idDetalleFactura);
        }

        public int insertaFacturaFromWMS(FacturaCompra factura)
        {
            FacturaCompraDAL FacDAL = new FacturaCompraDAL();
            int IdInvoice = FacDAL.Insert(factura);
            return IdInvoice;
        }

        public void UpdateWeightHeaderPurchaseInvoice(FacturaCompra param)
        {
            FacturaCompraDAL FacturaDAL = new FacturaCompraDAL();
            FacturaDAL.UpdateWeightHeaderPurchaseInvoice(param);
        }

        /// <summary>
        /// Reads the settings for the logged-in company and returns its flag only when exactly one
        /// row is found; no row or several rows return true.
        /// </summary>
        public bool ValidationPICustomBrokerLocation()
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings settingsfind = new Settings();
            settingsfind.IdCompany = li.IdCompany;
            // The cast makes the call use the Select that GenericBLL defines for a Settings
            // finder.
            IList<Settings> lstSettings = ((GenericBLL<Settings, SettingsDAL, int, Settings>)settingsBLL).Select(settingsfind);
            if (lstSettings.Count == 1)
            {
                return (lstSettings[0].ValidationPICustomBrokerLocation);
            }
            return true;
        }

        public void UpdateObjectFacturaCompraInvoiceDelivery(FacturaCompra param)
        {
            FacturaCompraDAL FacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompraDAL.UpdateObjectFacturaCompraInvoiceDelivery(param);
        }

        public int GetDeliverTo(int param)
        {
            FacturaCompraDAL FacturaDAL = new FacturaCompraDAL();
            return FacturaDAL.GetDeliverTo(param);
        }

        /// <summary>
        /// Returns the list of closed invoices
        /// </summary>
        /// <returns>Object: IList<FacturaCompra></returns>
        public IList<FacturaCompra> selectCloseInvoice()
        {
            FacturaCompraDAL FacturaCompraDAL = new FacturaCompraDAL();
            FacturaCompraDAL.Map = this.mapper;
            // The catch only rethrows, so DAL errors still reach the caller.
            try
            {
                return FacturaCompraDAL.selectCloseInvoice();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int selectIncompleteClosePurchaseInvoice()
        {
            FacturaCompraDAL FacturaCompraDAL = new FacturaCompraDAL();
            return FacturaCompraDAL.selectIncompleteClosePurchaseInvoice();
        }

        /// <summary>
        /// Only the first part found for the id is checked. When it is flagged Hazmat, an event
        /// object carrying the invoice id is built and disposed at once by the empty using block,
        /// so any effect comes from its creation or its Dispose.
        /// </summary>
        public void DetailInvoiceHazmat(int IdFactura, int idParte)
        {
            ParteModeloFinder _partefind = new ParteModeloFinder();
            _partefind.IdParteModelo = idParte;
            ParteModeloBLL parteBLL = new ParteModeloBLL(this.getLoginInfo());
            IList<ParteModelo> lstPartes = parteBLL.Select(_partefind);
            if (lstPartes.Count > 0)
                if (lstPartes[0].Hazmat)
                {
                    using (PartModelHazmatPurchaseInvoice evt = new PartModelHazmatPurchaseInvoice { IdPurchaseInvoice = IdFactura })
                    {
                    }
                }
        }

        /// <summary>
        /// For each line: optionally recompute Importe, sum the tax rates into plain and
        /// tax-over-tax totals while saving one amount row per tax, then set tax, tax over tax and
        /// total and save the line. Returns the sum of line totals; null or empty input returns 0
        /// and writes nothing. Example: Importe 200, rate 16 plus an over-tax rate of 10 gives
        /// Impuesto 32, ImpuestoSobreImpuesto 3.2 and Total 235.2.
        /// </summary>
        private decimal CalculatePartsDetailsDelivery(IList<FacturaDetalleCompra> lstInvoicePartsDetails)
        {
            FacturaDetalleCompraDAL FacturaDetalleCDAL = new FacturaDetalleCompraDAL();
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = this.mapper;
            FacturaDetalleCDAL.Map = this.mapper;
            decimal totalvalues = 0;
            decimal ratevalue = 0;
            decimal taxOverTax = 0;

            if (lstInvoicePartsDetails != null && lstInvoicePartsDetails.Count > 0)
            {
                SettingsDAL settingdal = new SettingsDAL();
                foreach (var InvoicePartsDetails in lstInvoicePartsDetails)
                {
                    // Reset per line so one line's rates are not added to the next.
                    ratevalue = 0;
                    taxOverTax = 0;

                    // The company setting is read for every line; when false, Importe keeps the
                    // value already on the line.
                    bool imports = settingdal.SelectCalculateAmountDelivery(idCompany);
                    if (imports)
                    {
                        InvoicePartsDetails.Importe = (InvoicePartsDetails.PrecioUnitario * InvoicePartsDetails.CantidadUMC);
                    }
                    // A line without a tax list keeps both rates at zero, so its tax is 0 and its
                    // Total equals Importe.
                    if (InvoicePartsDetails.Impuestos != null)//obtenemos los impuestos si no el valor es cero por que no tiene
                    {
                        foreach (Tax tax in InvoicePartsDetails.Impuestos)
                        {
                            RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();
                            if (!tax.TaxOverTax)
                                ratevalue += tax.Rate;
                            else
                                taxOverTax += tax.Rate;
                            relFacturaDetalleTax.IdDetalleFactura = InvoicePartsDetails.IdDetalleFactura;
                            relFacturaDetalleTax.IdTax = tax.IdTax;
                            relFacturaDetalleTax.TipoDetalle = false;
                            // Each tax row stores the line amount times that tax's own rate,
                            // including tax-over-tax entries; for example 200 at 16 gives 32.
                            relFacturaDetalleTax.Importe = InvoicePartsDetails.Importe * (tax.Rate / 100);
                            try
                            {
                                // Opens and commits a transaction for this single update only when
                                // no session is open; otherwise the update runs inside the
                                // caller's session.
                                if (!mapper.IsSessionStarted)
                                {
                                    mapper.BeginTransaction();
                                    relFacturaDetalleTaxDAL.Update(relFacturaDetalleTax);
                                    mapper.CommitTransaction();
                                }
                                else
                                    relFacturaDetalleTaxDAL.Update(relFacturaDetalleTax);
                            }
                            catch (Exception e)
                            {
                                mapper.RollBackTransaction();
                                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Update;\n" + e.Message);
                            }
                        }
                    }
                    // The tax over tax is applied to the tax amount, not to Importe: 32 at 10
                    // gives 3.2.
                    InvoicePartsDetails.Impuesto = InvoicePartsDetails.Importe * (ratevalue / 100); ;
                    InvoicePartsDetails.ImpuestoSobreImpuesto = InvoicePartsDetails.Impuesto * (taxOverTax / 100); ;
                    InvoicePartsDetails.Total = InvoicePartsDetails.Importe + InvoicePartsDetails.Impuesto + InvoicePartsDetails.ImpuestoSobreImpuesto; ;

                    // TotalImpuesto is both tax parts together, for example 32 + 3.2 = 35.2.
                    InvoicePartsDetails.TotalImpuesto = InvoicePartsDetails.Impuesto + InvoicePartsDetails.ImpuestoSobreImpuesto;
                    totalvalues += InvoicePartsDetails.Total;

                    try
                    {
                        if (!mapper.IsSessionStarted)
                        {
                            mapper.BeginTransaction();
                            FacturaDetalleCDAL.Update(InvoicePartsDetails);
                            mapper.CommitTransaction();
                        }
                        else
                            FacturaDetalleCDAL.Update(InvoicePartsDetails);
                    }
                    catch (Exception e)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleCompraDAL; Method:Update;\n" + e.Message);
                    }
                }
            }
            return totalvalues;
        }

        /// <summary>
        /// Loads the header, attaches its part and service lines, then hands over to the overload
        /// that does the calculation. A failure while reading the header is raised again with the
        /// DAL message in the text.
        /// </summary>
        public void CalculateInvoiceDelivery(int idInvoice)
        {
            FacturaCompra invoiceCurrent = new FacturaCompra();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;

            try
            {
                invoiceCurrent = facturaCompraDAL.Select(idInvoice);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + e.Message);
            }

            invoiceCurrent.Detalles = SelectPartsDetails(idInvoice);
            invoiceCurrent.DetallesServicios = SelectServiceDetails(idInvoice);
            CalculateInvoiceDelivery(invoiceCurrent);
        }

        /// <summary>
        /// Groups the part lines first, so the lines that are recalculated and saved are the
        /// grouped ones. It then copies freight, insurance, packing, other additions, insured value
        /// and withholdings from the invoice values, derives the header amounts and saves the
        /// header.
        /// </summary>
        public void CalculateInvoiceDelivery(FacturaCompra invoiceCurrent)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            FacturaDetalleCompraBLL fdcBLL = new FacturaDetalleCompraBLL(this.li);

            if (invoiceCurrent.Detalles != null)
            {
                invoiceCurrent.Detalles = fdcBLL.GroupedList(invoiceCurrent.Detalles);
            }

            FacturaBLL ba = new FacturaBLL(li);

            Factura getFacturaValues = new Factura();

            getFacturaValues = ba.SelectValoresFacturas(invoiceCurrent.IdFactura);
            invoiceCurrent.Fletes = getFacturaValues.Fletes;
            invoiceCurrent.Seguros = getFacturaValues.Seguros;
            invoiceCurrent.OtrosIncrementables = getFacturaValues.OtrosIncrementables;
            invoiceCurrent.Embalajes = getFacturaValues.Embalajes;
            invoiceCurrent.ValorSeguros = getFacturaValues.ValorSeguros;
            invoiceCurrent.Retenciones = getFacturaValues.Retenciones;


            // C# evaluates left to right, so the lines are recalculated and saved before the tax
            // helpers read them. Passing null for services limits each helper call to the part
            // lines, and the tax sums are subtracted from the line totals.
            invoiceCurrent.ValorMateriales = CalculatePartsDetailsDelivery(invoiceCurrent.Detalles) - CalculateTaxs(invoiceCurrent.Detalles, null) - CalculateTaxsOverTaxs(invoiceCurrent.Detalles, null);
            // Same pattern for service lines, with null passed for the parts.
            invoiceCurrent.ValorServicios = CalculateServicesDetails(invoiceCurrent.DetallesServicios) - CalculateTaxs(null, invoiceCurrent.DetallesServicios) - CalculateTaxsOverTaxs(null, invoiceCurrent.DetallesServicios);
            invoiceCurrent.Subtotal = invoiceCurrent.ValorMateriales + invoiceCurrent.ValorServicios;
            invoiceCurrent.Impuestos = CalculateTaxs(invoiceCurrent.Detalles, invoiceCurrent.DetallesServicios);
            invoiceCurrent.ImpuestoSobreImpuesto = CalculateTaxsOverTaxs(invoiceCurrent.Detalles, invoiceCurrent.DetallesServicios);

            // Impuestos here still excludes the tax over tax, so ImpuestoSobreImpuesto is not part
            // of Total. Example: 200 + 50 + 40 − (10 + 0) + (5 + 15 + 0 + 0 + 0) = 300.
            invoiceCurrent.Total = (invoiceCurrent.ValorMateriales + invoiceCurrent.ValorServicios + invoiceCurrent.Impuestos - (invoiceCurrent.Retenciones + invoiceCurrent.Anticipos)) + (invoiceCurrent.Seguros + invoiceCurrent.Fletes + invoiceCurrent.Embalajes + invoiceCurrent.OtrosIncrementables + invoiceCurrent.ValorSeguros);
            // ValorDolar is the total times FactorMoneda, for example 300 × 0.05 = 15.
            invoiceCurrent.ValorDolar = invoiceCurrent.Total * invoiceCurrent.FactorMoneda;

            // Only after Total is set are both taxes combined into Impuestos, so the saved
            // Impuestos includes the tax over tax.
            invoiceCurrent.Impuestos = invoiceCurrent.Impuestos + invoiceCurrent.ImpuestoSobreImpuesto;

            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    facturaCompraDAL.Update(invoiceCurrent);
                    mapper.CommitTransaction();
                }
                else
                    facturaCompraDAL.Update(invoiceCurrent);
            }
            catch (Exception e)
            {
                // Rolls back only when a session is open, then raises the error with the DAL
                // message.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Loads one line and its taxes by detail id, splits the rates into plain and tax-over-tax
        /// sums, and always recomputes Importe from PrecioUnitario × CantidadUMC before saving.
        /// Example: 12.5 × 8 = 100, rate 16 gives 16, over-tax rate 5 gives 0.8, Total 116.8.
        /// </summary>
        public void CalculatePartsDetail(int IdDetalleFactura)
        {
            FacturaDetalleVentaDAL FDetalleVDAL = new FacturaDetalleVentaDAL();
            FacturaDetalleVenta FacDetVenta = new FacturaDetalleVenta();
            TaxDAL TaxDal = new TaxDAL();
            TaxFinder TaxFinder = new TaxFinder();
            FDetalleVDAL.Map = this.mapper;
            decimal ratevalue = 0;
            decimal taxOverTax = 0;
            FacDetVenta = FDetalleVDAL.Select(IdDetalleFactura);

            ratevalue = 0;
            taxOverTax = 0;
            // Taxes are looked up by the same detail id as the line.
            TaxFinder.IdFacturaDetalle = IdDetalleFactura;

            try
            {

                FacDetVenta.Impuestos = TaxDal.Select(TaxFinder);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:TaxDAL; Method:Select;\n" + e.Message);
            }
            foreach (Tax tax in FacDetVenta.Impuestos)
            {
                if (!tax.TaxOverTax)
                    ratevalue += tax.Rate;
                else
                    taxOverTax += tax.Rate;
            }
            FacDetVenta.Importe = (FacDetVenta.PrecioUnitario * FacDetVenta.CantidadUMC);
            FacDetVenta.Impuesto = FacDetVenta.Importe * (ratevalue / 100);
            FacDetVenta.ImpuestoSobreImpuesto = FacDetVenta.Impuesto * (taxOverTax / 100);
            FacDetVenta.Total = FacDetVenta.Importe + FacDetVenta.Impuesto + FacDetVenta.ImpuestoSobreImpuesto;

            // Same rule as the other writes: its own transaction only when no session is open,
            // with rollback only inside an open session.
            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    FDetalleVDAL.Update(FacDetVenta);
                    mapper.CommitTransaction();
                }
                else
                    FDetalleVDAL.Update(FacDetVenta);
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Looks up the locations whose entity id is the given company and returns the first one,
        /// or null when none is found.
        /// </summary>
        public Ubicacion SelectCustomerSupplierDefault(int idCompania)
        {
            UbicacionFinder Find = new UbicacionFinder();
            Find.IdEntidadUbicacion = idCompania;
            IList<Ubicacion> _ubicacions = null;
            _ubicacions = SelectLocations(Find);
            return !(_ubicacions.Equals(null) || _ubicacions.Count <= 0) ? _ubicacions[0] : null;
        }
    }
}
