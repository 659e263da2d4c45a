/*
 * Applies business rules for sales invoices: it creates crossdock invoices with their detail lines
 * and order links, undoes cargo release and shipping notice links on cancellation, keeps the
 * exchange rate in step with the invoice date, and passes through many lookups to FacturaVentaDAL.
 * It also runs automatic inventory discharges: TaskAutomaticDischarges reads each company's
 * pending queue, marks each row, calls DischargeByConsumptions (DischargeEngine inside a sync
 * window) and, for web-origin rows, Discharges. Totals are rebuilt by CalculateInvoiceDelivery,
 * which loads the header and lines, recomputes each line, saves it, then saves the header. DAL
 * objects given the inherited mapper join its session, so one open transaction covers every update
 * made through them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using BrimelorD.Logic.Purchases;
using BrimelorD.Logic.Reporting;
//using SupplyTrack.BLL.Inventory; (declared by no file)
using SupplyTrack.BLL.Controlling.Inventory;
using SupplyTrack.InventoryEngine;
using SupplyTrack.Objects.Balance;
using static SupplyTrack.Objects.DataSeparatedStructure;
using SupplyTrack.BLL.Logistics;
using SupplyTrack.InventoryEngine.Scenario;
using SupplyTrack.InventoryEngine.FOC;
//using SupplyTrack.InventoryEngine.Discharge; (declared by no file)
using SupplyTrack.Objects.Generics;
using System.Collections;
using SupplyTrack.Objects.Sequence;
using static SupplyTrack.Objects.SyncWindow;
using SupplyTrack.BLL.Balance;
using SupplyTrack.BLL.Reporting;
using SupplyTrack.DAL;
using SupplyTrack.Objects.Bancos;
using Brimelor.Shared.Dto.Integrator;
using System.Web.UI;
using SupplyTrack.Objects.Dto;
//using SupplyTrack.InventoryEngine.Balance; (declared by no file)

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase que implementa las reglas de negocio para FacturaVenta
    /// </summary>
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {
        #region Facturas de Venta

        #region Facturas Crossdock

        /// <summary>
        /// Metodo que permite crear varias facturas de Venta
        /// </summary>
        /// <param name="p_lstInvoices"></param>
        /// <returns></returns>
        public IList<FacturaVenta> CreateInvoices(IList<FacturaVenta> p_lstInvoices)
        {
            // The number pattern is looked up once for the whole batch, so every invoice in the
            // list is numbered from the same pattern.
            FacturaDetalleVentaBLL m_salesInvoiceDetailBLL = new FacturaDetalleVentaBLL(li);
            NumberPatternBLL m_numberPatternBLL = new NumberPatternBLL(li);
            NumberPattern m_numberPatternModel = m_numberPatternBLL.SearchPatternFor(InvoiceObjectType.Sales);
            foreach (FacturaVenta m_Invoice in p_lstInvoices)
            {
                // When the pattern is automatic, any NumeroFactura the caller supplied is replaced
                // by the next generated number; otherwise the supplied number must already be set
                // or the invoice fails the check below.
                if (m_numberPatternModel != null && m_numberPatternModel.Automatic)
                {
                    m_Invoice.NumeroFactura = m_numberPatternBLL.NextInvoiceNumber(m_numberPatternModel);
                }
                // An invoice is inserted only if it is new (negative IdFactura), has positive
                // currency, incoterm and location ids, and a non-empty login and invoice number.
                // Any other invoice is left as it came and still returned in the list.
                if (m_Invoice.IdFactura < 0 && m_Invoice.IdMoneda > 0 && m_Invoice.IdIncoterm > 0 &&
                    m_Invoice.IdUbicacion > 0 && !string.IsNullOrEmpty(m_Invoice.Login) &&
                    !string.IsNullOrEmpty(m_Invoice.NumeroFactura))
                {
                    try
                    {
                        // The id returned by Insert is written back onto the invoice, so the
                        // caller sees the stored id in the returned list and the detail lines
                        // below can point to it.
                        m_Invoice.IdFactura = Insert(m_Invoice);
                        using (PurchaseInvoiceCreated invoiceCreated = new PurchaseInvoiceCreated())
                        {
                            invoiceCreated.IdPurchaseInvoice = m_Invoice.IdFactura;
                        }
                        // Details are created only after the header exists, because each line is
                        // stamped with the new header id and the invoice totals are recomputed at
                        // the end of that call.
                        CreateInvoiceDetails(m_Invoice.Detalles, m_Invoice.IdFactura);
                    }
                    catch
                    {
                    }
                }
            }
            // The same list instance is returned; inserted invoices now carry their ids and
            // numbers.
            return p_lstInvoices;
        }

        /// <summary>
        /// Metodo que crea los detalles de varias Facturas
        /// </summary>
        /// <param name="p_lstFacturaDetalleVenta">Lista de objetos de tipo FacturaDetalleVenta</param>
        /// <param name="p_IdInvoice">Identificador de la factura</param>
        public void CreateInvoiceDetails(IList<FacturaDetalleVenta> p_lstFacturaDetalleVenta, int p_IdInvoice)
        {
            // Each detail gets a fresh one-element list, so every relation insert below links
            // exactly one order line to one invoice line.
            IList<FacturaDetalleOrdenDetalle> m_lstDetalleOrdenFacturadas;
            FacturaDetalleOrdenDetalle m_FacturaDetalleOrdenDetalle;
            foreach (FacturaDetalleVenta m_FacturaDetalleVenta in p_lstFacturaDetalleVenta)
            {
                // Every line is stamped with the header id before insert, whatever IdFactura it
                // carried before.
                m_FacturaDetalleVenta.IdFactura = p_IdInvoice;
                m_lstDetalleOrdenFacturadas = new List<FacturaDetalleOrdenDetalle>();

                // The link records which order line is being invoiced and how much of it, using
                // the detail's CantidadUMP as the quantity.
                m_FacturaDetalleOrdenDetalle = new FacturaDetalleOrdenDetalle()
                {
                    IdPartesXOrdenCompra = m_FacturaDetalleVenta.IdDetalleOrden,
                    Cantidad = m_FacturaDetalleVenta.CantidadUMP,
                };

                //Inserta en la tabla detalle de Factura
                m_FacturaDetalleVenta.IdDetalleFactura = InsertInvoiceDetail(m_FacturaDetalleVenta, m_FacturaDetalleOrdenDetalle);

                // The order relation is written only when the detail insert returned a positive
                // id; a line that was not stored gets no link.
                if (m_FacturaDetalleVenta.IdDetalleFactura > 0)
                {
                    m_lstDetalleOrdenFacturadas.Add(m_FacturaDetalleOrdenDetalle);
                    //Inserta en la tabla relacion entre las ordenes y los detalles de la factura
                    InsertRelationSaleOrdersDetails(m_FacturaDetalleVenta.IdDetalleFactura, m_lstDetalleOrdenFacturadas);
                }
            }
            // Totals are recalculated once after all lines are in, so they reflect the whole set;
            // an empty list still triggers the recalculation.
            CalculateInvoice(p_IdInvoice);
        }

        /// <summary>
        /// Método que Cancela los Packing List creados en la factura de Cargo Release
        /// </summary>
        /// <param name="p_IdInvoice"></param>
        public void CancelCargoReleaseInvoice(int p_IdInvoice)
        {
            // Both finders are created once and their filter fields are overwritten on each pass
            // of the loop below.
            FacturaDetalleVentaBLL m_facturaDetalleBLL = new FacturaDetalleVentaBLL(li);
            PackingListDetailBLL m_packingListDetailBLL = new PackingListDetailBLL(li);
            PackingListDetailFinder m_packingListDetailFinder = new PackingListDetailFinder();

            CargoReleaseDetailsBLL m_CargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(li);
            CargoReleaseDetailFinder m_CargoReleaseDetailsFinder = new CargoReleaseDetailFinder();


            FacturaVenta facturaVenta = Select(p_IdInvoice);
            // Only invoices tied to a crossdock cargo release (IdCrossDock > 0) have links to
            // undo; any other invoice is left untouched.
            if (facturaVenta.IdCrossDock > 0)
            {
                FacturaDetalleFinder finder = new FacturaDetalleFinder { IdFactura = facturaVenta.IdFactura };
                IList<FacturaDetalleVenta> m_listFacturaDetalles = m_facturaDetalleBLL.Select(finder);

                foreach (FacturaDetalleVenta m_FacturaDetalle in m_listFacturaDetalles)
                {
                    // Packing list lines pointing at this invoice line are unlinked first, one by
                    // one.
                    m_packingListDetailFinder.IdDetalleFactura = m_FacturaDetalle.IdDetalleFactura;
                    IList<PackingListDetail> m_listPackingListDetail = m_packingListDetailBLL.Select(m_packingListDetailFinder);
                    foreach (PackingListDetail m_packingListDetail in m_listPackingListDetail)
                    {
                        m_packingListDetailBLL.UpdatePackingListDetailUnlinkCargoReleaseInvoice(m_packingListDetail);
                    }

                    // Cargo release lines are filtered by both the invoice's cargo release and
                    // this invoice line, so only links belonging to this invoice are cleared.
                    m_CargoReleaseDetailsFinder.IdCargoRelease = facturaVenta.IdCrossDock;
                    m_CargoReleaseDetailsFinder.IdInvoiceDetail = m_FacturaDetalle.IdDetalleFactura;
                    IList<CargoReleaseDetails> m_IListCargoReleaseDetails = m_CargoReleaseDetailsBLL.Select(m_CargoReleaseDetailsFinder);
                    foreach (CargoReleaseDetails m_CargoReleaseDetails in m_IListCargoReleaseDetails)
                    {
                        m_CargoReleaseDetailsBLL.UpdateCargoReleaseUnlinkInvoiceDetail(m_CargoReleaseDetails);
                    }
                }
            }
        }

        public IList<FacturaVenta> GetSalesInvoicesByidCargoRelease(int idCargoRelease)
        {
            FacturaVentaDAL m_facturaVentaDAL = new FacturaVentaDAL();
            // Giving the DAL the inherited mapper makes the query run in the same session as the
            // rest of this BLL.
            m_facturaVentaDAL.Map = mapper;
            FacturaFinder m_Finder = new FacturaFinder();
            m_Finder.IdCargoRelease = idCargoRelease;
            return m_facturaVentaDAL.GetSalesInvoicesByidCargoRelease(m_Finder);
        }

        /// <summary>
        /// Generate MAINX30
        /// </summary>
        /// <param name="p_IdInvoice">Idinvoice</param>
        /// <returns></returns>
        public List<string> GenerateMAINX30(int p_IdInvoice)
        {
            // The output folder comes from application settings; the separated-values generator
            // writes there and returns its list of strings unchanged to the caller.
            string ruta = ApplicationSettings.Mainx30outDSV;
            DataSeparatedStructureBLL m_DataSeparatedStructureBLL = new DataSeparatedStructureBLL(li);
            List<string> archivos = m_DataSeparatedStructureBLL.GenerateMAINX30(p_IdInvoice, ruta);
            return archivos;
        }

        public void CancelShippingNoticeInvoice(int p_IdInvoice)
        {
            FacturaVenta m_FacturaVenta = Select(p_IdInvoice);
            LogActionBLL m_LogAction = new LogActionBLL(li);
            // Nothing happens unless the invoice is linked to a shipping notice.
            if (m_FacturaVenta.IdShippingNotice > 0)
            {
                ShippingNoticeBLL m_ShippingNoticeBLL = new ShippingNoticeBLL(li);
                m_ShippingNoticeBLL.CancelShippingNoticeInvoice(p_IdInvoice, m_FacturaVenta.IdShippingNotice);
                // The log entry is keyed by the shipping notice id, not the invoice id, so it
                // appears in that notice's action history.
                m_LogAction.InsertLogAction(3, "ShippingNoticeOpenByCancelInvoice", m_FacturaVenta.IdShippingNotice);
            }
        }

        /// <summary>
        /// Método que actualiza el tipo de cambio de la factura dependiendo de la
        /// fecha seleccionada
        /// </summary>
        /// <param name="factura">Factura de venta</param>
        /// <returns></returns>
        public FacturaVenta UpdateExchangeRateforDatefactura(FacturaVenta factura)
        {
            FacturaVenta facturaant = new FacturaVenta();
            // The stored copy is read only to tell whether the caller changed the invoice date;
            // the rate is looked up again only when it did.
            facturaant = base.Select(factura.IdFactura);
            if (!factura.FechaFactura.Equals(facturaant.FechaFactura))
            {
                IList<TipoCambio> tipoCambios = new List<TipoCambio>();
                TipoCambioFinder finder = new TipoCambioFinder();
                // Setting both ends of the range to the invoice date asks for a rate recorded on
                // exactly that day; the first match is taken.
                finder.FechaFinal = factura.FechaFactura;
                finder.FechaInicial = factura.FechaFactura;
                tipoCambios = new TipoCambioBLL(li).Select(finder);
                if (tipoCambios != null && tipoCambios.Count > 0)
                {
                    factura.TipoCambio = tipoCambios[0].TipoDeCambio;
                }
                else
                {
                    // With no rate on that exact day, a search by FechaBusqueda is run instead and
                    // the last entry of its result is used.
                    finder = new TipoCambioFinder();
                    finder.FechaBusqueda = factura.FechaFactura;
                    tipoCambios = new TipoCambioBLL(li).Select(finder);
                    // If neither search finds a rate, TipoCambio keeps whatever value the caller
                    // sent.
                    if (tipoCambios != null && tipoCambios.Count > 0)
                    {
                        factura.TipoCambio = tipoCambios[tipoCambios.Count - 1].TipoDeCambio;
                    }
                }
            }

            // The same object passed in is returned, changed in place; nothing is saved here.
            return factura;
        }

        /// <summary>
        /// Buscar Facturas de Venta Por Parametros
        /// </summary>
        /// <param name="objInvoice">Objeto de tipo FacturaFinder</param>
        /// <returns>Objeto de tipo List<FacturaVenta></returns>
        public IList<FacturaVenta> FindSalesInvoiceByParam(FacturaFinder objInvoice)
        {
            FacturaVentaDAL FacturaVentaDAL = new FacturaVentaDAL();
            return FacturaVentaDAL.FindSalesInvoiceByParam(objInvoice);
        }

        #endregion

        public bool ImportExportFormRelatedInvoice(int idFactura)
        {
            // Whether the invoice is linked to an import/export form is answered by the DAL inside
            // the shared session.
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            facturaVentaDAL.Map = mapper;
            return facturaVentaDAL.ImportExportFormRelatedInvoice(idFactura);
        }

        public PrepedimentoDetail ImportExportFormRelated(int idFactura)
        {
            // Returns the prepedimento detail tied to the invoice, as found by the prepedimento
            // BLL.
            PrepedimentoDetailBLL prepedimentoBLL = new PrepedimentoDetailBLL(li);

            return prepedimentoBLL.SelectPrepedimentoDetailByIdFactura(idFactura);
        }

        public bool CheckUMTNull(int IdInvoice)
        {
            // Reports whether the invoice has lines with no UMT value, as answered by the DAL.
            FacturaVentaDAL m_InvoiceDAL = new FacturaVentaDAL();
            m_InvoiceDAL.Map = mapper;
            return m_InvoiceDAL.CheckUMTNull(IdInvoice);
        }

        public bool VerificaRelacionFacturaShipping(int idDetalleFactura)
        {
            // Takes a detail id, not an invoice id, and reports whether that line is tied to a
            // shipping record.
            FacturaVentaDAL m_InvoiceDAL = new FacturaVentaDAL();
            m_InvoiceDAL.Map = mapper;
            return m_InvoiceDAL.VerificaRelacionFacturaShipping(idDetalleFactura);
        }

        public void UpdateWeightHeader(FacturaVenta param)
        {
            FacturaVentaDAL m_FacturaVentaDAL = new FacturaVentaDAL();
            m_FacturaVentaDAL.UpdateWeightHeader(param);
        }

        /// <summary>
        /// Obtiene valor que indica si es necesario validar que la ubicacion que se selecciona 
        /// sea igual a la ubicacion del agente aduanal o la de la factura
        /// </summary>
        /// <returns></returns>
        public bool ValidationSICustomBrokerLocation()
        {
            // Settings are filtered by the session's company.
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings objSettings = new Settings { IdCompany = li.IdCompany };
            IList<Settings> settings = settingsBLL.Select(objSettings);
            // The stored flag is used only when exactly one settings row exists; with none or
            // several rows the validation stays on.
            if (settings.Count == 1)
            {
                return settings[0].ValidationSICustomBrokerLocation;
            }

            return true;
        }

        public void UpdateObjectFacturaVentaInvocieDelivery(FacturaVenta param)
        {
            FacturaVentaDAL m_FacturaVentaDAL = new FacturaVentaDAL();
            m_FacturaVentaDAL.UpdateObjectFacturaVentaInvocieDelivery(param);
        }

        public IList<FacturaVenta> SalesInvoiceAlreadyExists(FacturaVenta objInvoice)
        {
            // Returns the invoices the DAL treats as matching the given one; an empty list means
            // no such invoice was found.
            FacturaVentaDAL salesInvoiceDAL = new FacturaVentaDAL();
            return salesInvoiceDAL.SalesInvoiceAlreadyExists(objInvoice);
        }

        public FacturaVenta GetIdyCompaniaImportInvoice(RequestImportPedimentoDataRequest obj)
        {
            FacturaVentaDAL salesInvoiceDAL = new FacturaVentaDAL();
            return salesInvoiceDAL.GetIdyCompaniaImportInvoice(obj);
        }

        public ImportPedimentoDataResponse GetImportInvoiceByControlAndCompanyNumber(int idFactura)
        {
            FacturaVentaDAL salesInvoiceDAL = new FacturaVentaDAL();
            return salesInvoiceDAL.GetImportInvoiceByControlAndCompanyNumber(idFactura);
        }

        /// <summary>
        /// Método que ejecuta el descargue automatico por ventas
        /// </summary>
        /// <param name="Discharge">PendingDischarge</param>
        public void DischargeByConsumptions(PendingDischarge Discharge)
        {
            // A zero company id on the pending row means the discharge runs for the session's
            // company.
            int IdCompany = 0;
            string Login = "";
            if (Discharge.IdCompany == 0)
            {
                IdCompany = li.IdCompany;
            }
            else
            {
                IdCompany = Discharge.IdCompany;
            }
            // Only an empty string falls back to the session login; any other value, null
            // included, is used as it stands.
            if (Discharge.UpdateUser == "")
            {
                Login = li.Login;
            }
            else
            {
                Login = Discharge.UpdateUser;
            }

            DateTime StartDate = DateTime.MinValue;
            ServerSession srvSession = new ServerSession();

            //Obtiene la compañía usuario
            SyncWindowBLL syncWindowBLL = new SyncWindowBLL(srvSession);
            // The discharge scenario is configured per company; with none configured the method
            // ends in the validation exception below.
            DischargesOnlineBLL dischargeOnlineBLL = new DischargesOnlineBLL(li);
            int? configuredScenario_Id = dischargeOnlineBLL.selectIdScenarioForDischarge(IdCompany);

            SettingsBLL settingsBLL = new SettingsBLL(li);

            // The settings query assumes at least one row for the company, since only the first
            // row's ConsiderProcurementType is read.
            var settings = settingsBLL.Select(new Settings { IdCompany = IdCompany });
            if (configuredScenario_Id.HasValue)
            {
                // The summary flags a web-service consumption discharge and carries the country id
                // found through the catalog along with the company's procurement-type setting.
                Objects.Discharge.DSummary summary = new Objects.Discharge.DSummary
                {
                    ConsumptionWS = true,
                    IdPais = new CatalogoBLL(li).SelectCatalogIdPais(new Objects.Catalogo { StringVar2 = "MEX", StringVar3 = "MX" }),
                    ConsiderProcurementType = settings[0].ConsiderProcurementType
                };

                //Configura ventana de proceso
                using (Objects.SyncWindow.Express window = syncWindowBLL.CreateExpressWindow(IdCompany, Login))
                {
                    // The engine is bound to the company, the configured scenario and the id of
                    // the window just opened, so its results are grouped under that window.
                    DischargeEngine engine = new DischargeEngine(IdCompany, configuredScenario_Id.Value, window.IdSyncWindow);
                    engine.Automatic_InvoiceDischarge(summary, Discharge);
                    // Successful is set only after the engine returns; if the engine throws, the
                    // window is disposed with Successful still at its initial value.
                    window.Successful = true;
                }
            }
            else
            {
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.NoConfiguredScenario);
            }
        }

        /// <summary>
        /// Método que realiza para las facturas que no existen y que crea el descargue para su adición en servicio s24
        /// </summary>
        /// <param name="IdFactura">IdFactura</param>
        public bool Discharges(int IdFactura)
        {
            ResultDischargeBLL resultDischargeBLL = new ResultDischargeBLL(li);
            ResultNotDischargeBLL resultNotDischargeBLL = new ResultNotDischargeBLL(li);
            FacturaVentaBLL facturaBLL = new FacturaVentaBLL(li);
            bool resultado = false;
            IList<ResultDischarge> listResults = new List<ResultDischarge>();
            IList<ResultNotDischarge> listResultsND = new List<ResultNotDischarge>();

            // Both result sets are read for the invoice, but only the not-discharged rows decide
            // the outcome.
            listResultsND = resultNotDischargeBLL.ShowResultsNoDischargesByInvoiceId(IdFactura);
            listResults = resultDischargeBLL.SelectResultsDischargesByInvoiceId(IdFactura);

            if (listResultsND.Count > 0)
            {
                // Rows are grouped by Reason and sorted by it, so one record is built per distinct
                // reason.
                var query = from s in listResultsND
                            group s by s.Reason into sg
                            orderby sg.Key
                            select new { key = sg.Key, sg = sg };

                foreach (var item in query)
                {
                    string codes = "", reason = item.key;
                    // Product codes are joined with a trailing separator; for codes A and B the
                    // text becomes "A, B, ".
                    item.sg.ToList().ForEach(s => codes += s.CodProductLicencia + ", ");

                    // The record is filled with the invoice id, reason and code list inside a
                    // using block and disposed at its end.
                    using (var insert = new SalesInvoicesNotDischarge())
                    {
                        insert.IdSalesInvoice = IdFactura;
                        insert.Reason = reason;
                        insert.Models = codes;
                    }
                }
                // True means at least one line of the invoice could not be discharged; false means
                // none were reported.
                resultado = true;
            }
            else
                resultado = false;

            return resultado;
        }

        public void DeleteDischarges(int IdFactura)
        {
            // The object only carries the invoice id used to list all of that invoice's detail
            // ids.
            FacturaDetalle idDetalleFacturaDevuelta = new FacturaDetalle() { IdFactura = IdFactura };
            FacturaBLL facturaBLL = new FacturaBLL(li);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
            ResultDischargeBLL resultDischargeBLL = new ResultDischargeBLL(li);
            IList<ResultDischarge> listResults = new List<ResultDischarge>();

            ResultNotDischargeBLL resultNotDischargeBLL = new ResultNotDischargeBLL(li);
            IList<ResultNotDischarge> listResultsND = new List<ResultNotDischarge>();

            IList<FacturaDetalle> idsFacturaDetalleBLL = new List<FacturaDetalle>();

            //Obtengo todos los id detalles de las facturas
            foreach (FacturaDetalle idFacturaDetalle in facturaDetalleBLL.SelectIdInvoiceDetailbyInvoice(idDetalleFacturaDevuelta))
            {
                //Tabla ResultDischarge Que elimina el descargue que se haya creado
                listResults = resultDischargeBLL.SelectResultDischarge(idFacturaDetalle.IdDetalleFactura);
                if (listResults.Count > 0)
                {
                    // Discharge results are deleted only for lines not yet sent to the ERP; lines
                    // already sent keep their rows.
                    if (!facturaBLL.CheckIfSentERP(idFacturaDetalle.IdDetalleFactura))
                    {
                        foreach (ResultDischarge dischargeEntity in listResults)
                        {
                            resultDischargeBLL.DeleteResultDischarge(dischargeEntity);
                        }
                    }
                }
                //Tabla ResultNotDischarge Que elimina el descargue que se haya creado
                listResultsND = resultNotDischargeBLL.SelectResultNotDischarge(idFacturaDetalle.IdDetalleFactura);
                if (listResultsND.Count > 0)
                {
                    // The same ERP check guards the not-discharged rows, so both tables stay in
                    // step for each line.
                    if (!facturaBLL.CheckIfSentERP(idFacturaDetalle.IdDetalleFactura))
                    {
                        foreach (ResultNotDischarge notDischargeEntity in listResultsND)
                        {
                            resultNotDischargeBLL.DeleteResultNotDischarge(notDischargeEntity);
                        }
                    }
                }
            }

            // The invoice's discharge state is updated after the loop even if some lines were
            // skipped because they were sent to the ERP.
            facturaBLL.UpdateDischargedInvoice(IdFactura);
        }

        public IList<FacturaVenta> GetFacturasCFDI(FacturaFinder finder)
        {
            FacturaVentaDAL m_FacturaDAL = new FacturaVentaDAL();
            // Returns the invoices matching the finder from the DAL's CFDI query.
            return m_FacturaDAL.GetFacturasCFDI(finder);
        }

        public bool IsRelatedToAInvoice(FacturaVenta obj)
        {
            // Reports through the DAL, in the shared session, whether this invoice is related to
            // another invoice.
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            facturaVentaDAL.Map = mapper;
            return facturaVentaDAL.IsRelatedToAInvoice(obj);
        }

        public void UpdateUUIDFromCFDI(FacturaVenta param)
        {
            // Saves the UUID carried on the given invoice.
            FacturaVentaDAL m_FacturaVentaDAL = new FacturaVentaDAL();
            m_FacturaVentaDAL.UpdateUUIDFromCFDI(param);
        }

        public FacturaVenta SelectStatusAndCove(int IdFactura)
        {
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            // Reads the invoice's status together with its COVE, in the shared session.
            facturaVentaDAL.Map = mapper;
            return facturaVentaDAL.SelectStatusAndCove(IdFactura);
        }
        public IList<FacturaVenta> SelectUltimasFacturas(FacturaFinder facturaFinder)
        {
            IList<FacturaVenta> facturas = new List<FacturaVenta>();
            FacturaVentaDAL facturaDAL = new FacturaVentaDAL();
            facturaDAL.Map = mapper;
            // The finder takes the BLL's culture before the query so the DAL can return
            // culture-dependent text.
            facturaFinder.Culture = culture;
            try
            {
                // The read runs inside its own transaction; on failure it is rolled back and the
                // error is thrown again with a location prefix.
                mapper.BeginTransaction();
                facturas = facturaDAL.SelectUltimasFacturas(facturaFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
            return facturas;
        }

        public void TaskAutomaticDischarges(TaskControl control)
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings settings = new Settings();
            IList<Settings> listSettings = new List<Settings>();
            // An empty Settings filter is passed, so each settings row returned is checked in turn
            // and each enabled company gets its own pass.
            listSettings = settingsBLL.Select(settings);
            foreach (Settings setting in listSettings)
            {
                if (setting.EnableDischargeOnline)
                {
                    // A company is processed only when online discharge is enabled in its
                    // settings.
                    PendingDischargeFinder pendingDischargeFinder = new PendingDischargeFinder();
                    PendingDischargeBLL pendingDischargeBLL = new PendingDischargeBLL();
                    IList<PendingDischarge> lstPendingDischarges = new List<PendingDischarge>();
                    pendingDischargeFinder.IdCompany = setting.IdCompany;
                    lstPendingDischarges = pendingDischargeBLL.selectPendingDischarge(pendingDischargeFinder);

                    foreach (PendingDischarge pendingDischarge in lstPendingDischarges)
                    {
                        //{IdPendingDischarges = 3} es igual a preparado
                        try
                        {
                            // The row is marked and saved with its start time before the engine
                            // runs, so the stored status shows the discharge was taken up before
                            // any work is done.
                            pendingDischarge.IdProcessStatusType = 3;
                            pendingDischarge.StartDate = System.DateTime.Now;
                            pendingDischargeBLL.UpdatePendingDischarge(pendingDischarge);
                            DischargeByConsumptions(pendingDischarge);
                            // Rows with Origin "W" also record, per reason, the models that could
                            // not be discharged.
                            if (pendingDischarge.Origin == "W")
                            {
                                Discharges(pendingDischarge.IdInvoice);
                            }
                        }
                        catch (Exception ex)
                        {
                            //{idProcessStatusType = 1} Se obtiene de la tabla ProcessStatusType: "Sin iniciar",
                            pendingDischargeBLL.OpenSyncWindowUpdate(pendingDischarge.IdCompany);
                            pendingDischarge.IdProcessStatusType = 1;
                            pendingDischarge.Message = pendingDischarge.Message + ex.Message;
                            pendingDischargeBLL.UpdatePendingDischarge(pendingDischarge);
                            // The error is also written to the task's log, and other pending rows
                            // still run.
                            control.Log.AddMessage(ex.Message);
                        }
                    }
                }
            }
        }

        public string GetBalanceStatus(SupplyTrack.Objects.Factura factura)
        {
            //Valor por default de la variable, se estable cuando la factura nunca a sido descargada
            string status = "NOT STARTED";

            // A null invoice reports "NOT STARTED" without any lookup.
            if (factura != null)
            {
                PendingDischargeFinder finderPendingDischarge = new PendingDischargeFinder();
                PendingDischargeBLL pendingDischargeBLL = new PendingDischargeBLL();

                finderPendingDischarge.IdInvoice = factura.IdFactura;
                finderPendingDischarge.IdCompany = factura.IdCompania;

                // Only codes 1, 3 and 6 change the text; code 2 and any other value leave the
                // default, so a result of 2 still returns "NOT STARTED".
                switch (pendingDischargeBLL.CheckDischargeStatus(finderPendingDischarge))
                {
                    //{IdPendingDischarges = 1} es igual a S/I por lo tanto esta sin iniciar
                    case 1:
                        status = "NOT STARTED";
                        break;

                    //{IdPendingDischarges = 2} es igual a R
                    case 2:
                        break;

                    //{IdPendingDischarges = 3} es igual a P
                    case 3:
                        status = "RUNNING";
                        break;

                    //{IdPendingDischarges = 6} es igual a F
                    case 6:
                        status = "FINISHED";
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Método que selecciona las facturas de venta que tienen pendiente el cierre.
        /// </summary>
        /// <returns>Lista con las facturas de venta que estan pendientes el cierre.</returns>
        public IList<FacturaVenta> selectCloseInvoice()
        {
            FacturaVentaDAL m_closeCustomsDAL = new FacturaVentaDAL();
            m_closeCustomsDAL.Map = mapper;
            try
            {
                // Returns the sales invoices the DAL reports as pending close, read in the shared
                // session.
                return m_closeCustomsDAL.selectCloseInvoice();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int selectIncompleteCloseSaleInvoice()
        {
            FacturaVentaDAL m_closeCustomsDAL = new FacturaVentaDAL();
            // Returns the DAL's count of sales invoices whose close is incomplete.
            return m_closeCustomsDAL.selectIncompleteCloseSaleInvoice();
        }

        public void DetailInvoiceHazmat(int IdFactura, int idParte)
        {
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
            ParteModelo par = parteModeloBLL.Select(idParte);

            // Only parts flagged as hazmat produce a record; a missing part or a non-hazmat part
            // does nothing.
            if (par != null && par.Hazmat)
            {
                // The record is filled with the invoice id inside a using block and disposed at
                // its end.
                using (var hazmin = new PartModelHazmatSaleInvoice())
                {
                    hazmin.IdSalesInvoice = IdFactura;
                }
            }
        }

        /// <summary>
        /// Este método calcula los totales de la factura.
        /// </summary>
        /// <param name="idInvoice">Representa el identificar de la factura a facturar.</param>
        public void CalculateInvoiceDelivery(int idInvoice)
        {
            FacturaVenta currentInvoice = new FacturaVenta();
            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;

            try
            {
                // The header is read through the shared session; if the read fails, any open
                // transaction is rolled back before the error is thrown again.
                currentInvoice = invoiceDAL.Select(idInvoice);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + ex.Message);
            }

            // Product and service lines must be loaded onto the header before the private overload
            // runs, because every total it computes is built from them.
            currentInvoice.Detalles = SelectModelDetails(idInvoice);
            currentInvoice.DetallesServicios = SelectServiceDetails(idInvoice);
            CalculateInvoiceDelivery(currentInvoice);
        }

        /// <summary>
        /// Método que calcula los valores de fletes, seguros, otros incrementales Segun 
        /// la forma de prorrateo seleccionado.
        /// </summary>
        /// <param name="currentInvoice"></param>
        private void CalculateInvoiceDelivery(FacturaVenta currentInvoice)
        {
            FacturaBLL m_FacturaBLL = new FacturaBLL(li);
            //Llama grupo de valores
            Factura m_Factura = new Factura();
            // Freight, insurance, packing, other increments and withholdings come from the stored
            // invoice values and overwrite the ones loaded with the header.
            m_Factura = m_FacturaBLL.SelectValoresFacturas(currentInvoice.IdFactura);

            currentInvoice.Fletes = m_Factura.Fletes;
            currentInvoice.Seguros = m_Factura.Seguros;
            currentInvoice.OtrosIncrementables = m_Factura.OtrosIncrementables;
            currentInvoice.Embalajes = m_Factura.Embalajes;
            currentInvoice.ValorSeguros = m_Factura.ValorSeguros;

            FacturaVentaDAL invoiceDAL = new FacturaVentaDAL();
            invoiceDAL.Map = mapper;

            currentInvoice.Retenciones = m_Factura.Retenciones;
            // CalculateModelDetailsDelivery returns line totals with taxes included and saves each
            // line, so taxes and taxes over taxes are taken back out to leave the goods value.
            currentInvoice.ValorMateriales = CalculateModelDetailsDelivery(currentInvoice.Detalles) - CalculateTaxs(currentInvoice.Detalles, null) - CalculateTaxsOverTaxs(currentInvoice.Detalles, null);
            // Services follow the same rule: service line totals minus their taxes and taxes over
            // taxes.
            currentInvoice.ValorServicios = CalculateServicesDetails(currentInvoice.DetallesServicios) - CalculateTaxs(null, currentInvoice.DetallesServicios) - CalculateTaxsOverTaxs(null, currentInvoice.DetallesServicios);
            currentInvoice.Subtotal = currentInvoice.ValorMateriales + currentInvoice.ValorServicios;
            currentInvoice.Impuestos = CalculateTaxs(currentInvoice.Detalles, currentInvoice.DetallesServicios);
            // Both tax figures are built from product and service lines together.
            currentInvoice.ImpuestoSobreImpuesto = CalculateTaxsOverTaxs(currentInvoice.Detalles, currentInvoice.DetallesServicios);
            //Se le resta las retenciones y los anticipos al total.
            currentInvoice.Total = currentInvoice.ValorMateriales + currentInvoice.ValorServicios + currentInvoice.Impuestos - (currentInvoice.Retenciones + currentInvoice.Anticipos) + (currentInvoice.Seguros + currentInvoice.Fletes + currentInvoice.Embalajes + currentInvoice.OtrosIncrementables + currentInvoice.ValorSeguros);
            // Impuestos is widened to include tax over tax only after Total is set, so reordering
            // these two lines would change the saved Total.
            currentInvoice.Impuestos = currentInvoice.Impuestos + currentInvoice.ImpuestoSobreImpuesto;
            //Dolares
            currentInvoice.ValorDolar = currentInvoice.Total * currentInvoice.FactorMoneda;

            try
            {
                // With no session open the header update gets its own transaction; inside a
                // caller's session it joins that transaction, which the caller commits.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    invoiceDAL.Update(currentInvoice);
                    mapper.CommitTransaction();
                }
                else
                {
                    invoiceDAL.Update(currentInvoice);
                }
            }
            catch (Exception ex)
            {
                // A failure rolls back the open session, including a transaction started by the
                // caller, before the error is thrown again.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Recomputes each product line from its tax rates, saves it, and returns the sum of the
        /// line totals with taxes included.
        /// </summary>
        private decimal CalculateModelDetailsDelivery(IList<FacturaDetalleVenta> lstInvoicePartsDetails)
        {
            FacturaDetalleVentaDAL InvoicePartsDetailDAL = new FacturaDetalleVentaDAL();
            InvoicePartsDetailDAL.Map = mapper;
            decimal total = 0;
            decimal amountTax = 0;
            decimal amountTaxOverTax = 0;

            // A null or empty list returns zero and saves nothing.
            if (lstInvoicePartsDetails != null && lstInvoicePartsDetails.Count > 0)
            {
                SettingsDAL settingsDAL = new SettingsDAL();
                foreach (FacturaDetalleVenta invoicePartsDetail in lstInvoicePartsDetails)
                {
                    amountTax = 0;
                    amountTaxOverTax = 0;
                    // Each line needs its Impuestos list loaded; rates flagged TaxOverTax are
                    // summed apart from the plain tax rates.
                    foreach (Tax tax in invoicePartsDetail.Impuestos)
                    {
                        if (!tax.TaxOverTax)
                            amountTax += tax.Rate;
                        else
                            amountTaxOverTax += tax.Rate;
                    }
                    // The company setting is read for each line; when it is off, the stored
                    // Importe is kept and only taxes and total are recomputed.
                    bool calculateAmountDelivery = settingsDAL.SelectCalculateAmountDelivery(idCompany);
                    if (calculateAmountDelivery)
                    {
                        invoicePartsDetail.Importe = invoicePartsDetail.PrecioUnitario * invoicePartsDetail.CantidadUMC;
                    }
                    // Rates are percentages applied in sequence: Importe 50 with a 16 rate gives
                    // Impuesto 8, a 10 tax-over-tax rate gives 0.8 on top, and Total is 58.8.
                    invoicePartsDetail.Impuesto = invoicePartsDetail.Importe * (amountTax / 100);
                    invoicePartsDetail.ImpuestoSobreImpuesto = invoicePartsDetail.Impuesto * (amountTaxOverTax / 100);
                    invoicePartsDetail.Total = invoicePartsDetail.Importe + invoicePartsDetail.Impuesto + invoicePartsDetail.ImpuestoSobreImpuesto;
                    total += invoicePartsDetail.Total;

                    try
                    {
                        // Each line is saved as it is computed, in its own transaction when no
                        // session is open or in the caller's when one is.
                        if (!mapper.IsSessionStarted)
                        {
                            mapper.BeginTransaction();
                            InvoicePartsDetailDAL.Update(invoicePartsDetail);
                            mapper.CommitTransaction();
                        }
                        else
                        {
                            InvoicePartsDetailDAL.Update(invoicePartsDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A save failure rolls back the open session and stops the loop, so lines
                        // saved in earlier passes of the loop are kept only when each had its own
                        // committed transaction.
                        if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Update;\n" + ex.Message);
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// Recomputes and saves one invoice line from its stored price, quantity and tax rows.
        /// </summary>
        public void CalculateModelDetail(int IdDetalleFactura)
        {
            FacturaDetalleVentaDAL m_InvoiceDetailDAL = new FacturaDetalleVentaDAL();
            FacturaDetalleVenta m_InvoiceDetail = new FacturaDetalleVenta();
            TaxDAL m_TaxDAL = new TaxDAL();
            TaxFinder m_TaxFinder = new TaxFinder();
            m_InvoiceDetailDAL.Map = mapper;

            decimal amountTax = 0;
            decimal amountTaxOverTax = 0;
            m_InvoiceDetail = m_InvoiceDetailDAL.Select(IdDetalleFactura);

            amountTax = 0;
            amountTaxOverTax = 0;

            m_TaxFinder.IdFacturaDetalle = IdDetalleFactura;
            try
            {
                // Tax rows are reloaded for the line by its id, so the calculation uses the stored
                // taxes rather than any list held in memory.
                m_InvoiceDetail.Impuestos = m_TaxDAL.Select(m_TaxFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            foreach (Tax tax in m_InvoiceDetail.Impuestos)
            {
                if (!tax.TaxOverTax)
                    amountTax += tax.Rate;
                else
                    amountTaxOverTax += tax.Rate;
            }

            // Unlike the delivery calculation, Importe is always rebuilt as unit price times
            // CantidadUMC, with no company setting involved.
            m_InvoiceDetail.Importe = m_InvoiceDetail.PrecioUnitario * m_InvoiceDetail.CantidadUMC;
            m_InvoiceDetail.Impuesto = m_InvoiceDetail.Importe * (amountTax / 100);
            m_InvoiceDetail.ImpuestoSobreImpuesto = m_InvoiceDetail.Impuesto * (amountTaxOverTax / 100);
            m_InvoiceDetail.Total = m_InvoiceDetail.Importe + m_InvoiceDetail.Impuesto + m_InvoiceDetail.ImpuestoSobreImpuesto;

            try
            {
                // The save follows the same rule as the other updates: its own transaction when no
                // session is open, otherwise the caller's.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    m_InvoiceDetailDAL.Update(m_InvoiceDetail);
                    mapper.CommitTransaction();
                }
                else
                {
                    m_InvoiceDetailDAL.Update(m_InvoiceDetail);
                }
            }
            catch (Exception ex)
            {
                // On failure any open session is rolled back before the error is thrown again with
                // a location prefix.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Update;\n" + ex.Message);
            }
        }

        #endregion
    }
}
