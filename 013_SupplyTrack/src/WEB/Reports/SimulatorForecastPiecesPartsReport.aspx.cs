/*
 * Runs a simulated discharge of parts and turns the results into a two-table DataSet for an RDLC
 * report with Pdf, Excel and Word output. The user sets an end date, a list of pedimento keys and
 * a list of parts with quantities. GetFieldValues packs these into a dictionary, and
 * GenerateDataSource reads that dictionary back. GenerateDataSource calls
 * DischargeEngine.PartDischarge once per part inside a simulation, then GeneraDataSet turns each
 * discharged result into one row, fetching pedimento, invoice, supplier, part and UMT data through
 * static lazily filled dictionaries. Both repeaters work the same way on every command: rows are
 * read back into lists (only rows with a positive id), edited, and rebound with a trailing blank
 * row, and ItemDataBound renders saved rows as locked rows with a delete button.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data;
using SupplyTrack.InventoryEngine;
using System.Text;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
using SupplyTrack.Objects.Discharge;
using SupplyTrack.WEB.Sections;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Reports
{
    /// <summary>
    /// Clase que controla las interacciones UI del reporte de Simulador de Pronostico de Piezas de Partes
    /// </summary>
    public partial class SimulatorForecastPiecesPartsReport : ReportPage
    {

        #region Caches

        /// <summary>
        /// Lookup caches keyed by database id. Because they are static they live for the whole
        /// application domain and are shared by every request and page instance. The Get*Cache
        /// methods fill them lazily, and this class never removes an entry once it is added.
        /// </summary>
        private static IDictionary<int, Entidad> dicEntidadesCache;
        private static IDictionary<int, ParteUMT> dicParteUMTCache;
        private static IDictionary<int, FacturaDetalle> dicFacturaDetalleCache;
        private static IDictionary<int, Parte> dicParteCache;
        /// <summary>
        /// These two caches are public, so code outside this class can read or replace them. The
        /// other caches are private.
        /// </summary>
        public static IDictionary<int, Pedimento> dicPedimentoCache;
        public static IDictionary<int, Factura> dicInvoicesCache;
        /// <summary>
        /// Holds the ids of keys already chosen in the key repeater. It is rebuilt on each key
        /// command and read in RepeaterCodePedimentos_ItemDataBound to filter the dropdown of the
        /// new blank row. It is reset to null only on the first, non-postback load.
        /// </summary>
        private static List<int> lstIdClavesPedimentoAlreadyUsed;
        /// <summary>
        /// Holds the active import pedimento keys sorted by Clave. It is loaded once by
        /// GetClavesPedimentoImportacionCache and then reused.
        /// </summary>
        private static IList<ClavePedimento> lstClavesPedimentoCache;

        #endregion Caches

        /// <summary>
        /// Formats offered to the user for this report; GetDefaultFormat picks Pdf among them.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[]
            {
                ReportFormat.Pdf,
                ReportFormat.Excel,
                ReportFormat.Word
            };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Pdf;
        }

        public static string GetReportTitle()
        {
            return "ReportSimulatorForecastPiecesParts";
        }

        /// <summary>
        /// The form fields are ignored here; the only report parameter is the company text taken
        /// from the resource file.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            return new Dictionary<string, object>{
                    {"Company", Resources.SupplyTrack.Company}};
        }

        /// <summary>
        /// Ruta Virtual del Reporte <ID,Rdlc>
        /// </summary>
        /// <returns>Ruta Virtual del Reporte Rdlc</returns>
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReportSimulatorForecastPiecesParts.rdlc";
        }

        #region Clear form

        public override void ClearFields()
        {

        }

        #endregion Clear form

        #region Get form values

        /// <summary>
        /// Obtiene el Diccionario de la pagina <PageName,Value>
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {

            // These keys must match the names GenerateDataSource reads. IdsClavesPedimentos is a
            // comma-joined id string, or null when no key row was saved, and lstModelRepeater
            // holds only rows that have a part selected.
            return new Dictionary<string, object>
            {
                {"txtEndDate", this.txtEndDate.Text.Trim()},
                { "IdsClavesPedimentos", GetStringIdsClavesPedimentos(VirtualSaveClavePedimentoRepeaterItems(this.RepeaterCodePedimentos.Items)) }, 
                {"lstModelRepeater", this.SaveVirtualItems(this.RepeaterPartModel.Items)}

            };
        }

        #endregion Get form values

        #region Generate Data

        /// <summary>
        /// Runs the discharge simulation for every part row and hands the accumulated summary to
        /// GeneraDataSet. The form dictionary is the one built by GetFieldValues, so it relies on
        /// the same three keys being present.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {

            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            string EndDate = GetString(fields, "txtEndDate");
            string ClavesPedimentoSelected = GetString(fields, "IdsClavesPedimentos");
            List<ModelRepeater> lstModelRepeater = GetObject(fields, "lstModelRepeater") as List<ModelRepeater>;

            // An empty end date leaves DateTime.MinValue, which is passed to every PartDischarge
            // call. A non-empty value goes through DateTime.Parse, which uses the current culture
            // and throws FormatException on text it cannot read.
            DateTime endDate = DateTime.MinValue;
            if (!string.IsNullOrEmpty(EndDate))
            {
                endDate = DateTime.Parse(EndDate);
            }

            ServerSession session = new ServerSession();
            SyncWindowBLL syncWindowBLL = new SyncWindowBLL(session);
            int idCompany = loginInfo.IdCompany;
            string login = loginInfo.Login;
            DischargesOnlineBLL dischargeOnlineBLL = new DischargesOnlineBLL(loginInfo);
            // The scenario id comes from the discharge configuration of the logged-in company. Its
            // Value is read below without a HasValue check.
            int? idScenarioUsed = dischargeOnlineBLL.selectIdScenarioForDischarge(loginInfo.IdCompany);

            DSummary objDSummary = new DSummary();
            // The express sync window is disposed when the using block ends. Successful is set
            // only after the simulation block finishes, so any exception from a part discharge
            // leaves it unset.
            using (Objects.SyncWindow.Express syncWindow = syncWindowBLL.CreateExpressWindow(idCompany, login))
            {
                DischargeEngine objDischargeEngine = new DischargeEngine(loginInfo.IdCompany, idScenarioUsed.Value, syncWindow.IdSyncWindow);
                // Every part is discharged inside the single disposable simulation returned here,
                // and all results accumulate into the same objDSummary.
                using (objDischargeEngine.CreateSimulation())
                {
                    foreach (ModelRepeater model in lstModelRepeater)
                    {
                        // Quantity is still the raw text of the row's text box, so decimal.Parse
                        // throws on empty or non-numeric input and stops the whole report. The
                        // same end date, the fixed 'F' flag and the same key string are passed for
                        // every part.
                        objDischargeEngine.PartDischarge(objDSummary, model.IdParte, decimal.Parse(model.Quantity), model.IdUMP, endDate, 'F', ClavesPedimentoSelected);
                    }
                }
                syncWindow.Successful = true;
            }

            DataSet resultData = GeneraDataSet(objDSummary);

            return resultData;
        }

        /// <summary>
        /// Builds DataSet1, which holds one row with the company name, and DataSet2, which holds
        /// one row per discharged result. Reference data comes through the static caches. Each
        /// cache hits the database only the first time an id is seen.
        /// </summary>
        private static DataSet GeneraDataSet(DSummary objDSummary)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            Type typeString = typeof(string);
            Type typeDate = typeof(DateTime);
            DataSet dsReporte = new DataSet();

            DataTable dt1 = new DataTable();
            dt1.TableName = "DataSet1";
            string CompanyName = "CompanyName";
            dt1.Columns.Add(CompanyName, typeString);
            DataRow drDataRow1 = dt1.NewRow();
            drDataRow1[CompanyName] = GenerateCompanyName(loginInfo.IdCompany);

            dt1.Rows.Add(drDataRow1);
            dsReporte.Tables.Add(dt1);

            // Date columns are typed DateTime and all others are typed string. Any column whose
            // source record is missing or has a non-positive id stays DBNull in that row.
            DataTable dt2 = new DataTable();
            dt2.TableName = "DataSet2";
            string PedimentoNumber = "PedimentoNumber";
            string PatentNumber = "PatentNumber";
            string CustomsSection = "CustomsSection";
            string ClavePedimento = "ClavePedimento";
            string PaymentDate = "PaymentDate";
            string PresentationDate = "PresentationDate";
            string InvoiceNumber = "InvoiceNumber";
            string Supplier = "Supplier";
            string InvoiceDate = "InvoiceDate";
            string ExpirationDate = "ExpirationDate";

            string PartNumber = "PartNumber";
            string PartDescription = "PartDescription";
            string UMCCodePart = "UMCCodePart";
            string UnitPrice = "UnitPrice";
            string HTSCode = "HTSCode";
            string UMTCodePart = "UMTCodePart";
            string HTSDescription = "HTSDescription";
            string UMPQuantity = "UMPQuantity";
            string UMPCodePart = "UMPCodePart";
            string USDValue = "USDValue";
            string CommercialValue = "CommercialValue";
            string CustomsValue = "CustomsValue";

            dt2.Columns.Add(PedimentoNumber, typeString);
            dt2.Columns.Add(PatentNumber, typeString);
            dt2.Columns.Add(CustomsSection, typeString);
            dt2.Columns.Add(ClavePedimento, typeString);
            dt2.Columns.Add(PaymentDate, typeDate);
            dt2.Columns.Add(PresentationDate, typeDate);
            dt2.Columns.Add(InvoiceNumber, typeString);
            dt2.Columns.Add(Supplier, typeString);
            dt2.Columns.Add(InvoiceDate, typeDate);
            dt2.Columns.Add(ExpirationDate, typeDate);
            dt2.Columns.Add(PartNumber, typeString);
            dt2.Columns.Add(PartDescription, typeString);
            dt2.Columns.Add(UMCCodePart, typeString);
            dt2.Columns.Add(UnitPrice, typeString);
            dt2.Columns.Add(HTSCode, typeString);
            dt2.Columns.Add(UMTCodePart, typeString);
            dt2.Columns.Add(HTSDescription, typeString);
            dt2.Columns.Add(UMPQuantity, typeString);
            dt2.Columns.Add(UMPCodePart, typeString);
            dt2.Columns.Add(USDValue, typeString);
            dt2.Columns.Add(CommercialValue, typeString);
            dt2.Columns.Add(CustomsValue, typeString);

            // When the summary is null, DataSet2 is never added, so the returned DataSet then
            // contains only DataSet1.
            if (objDSummary != null)
            {
                DataRow drDataRow;
                DStockInput stockInput;
                Pedimento objPedimento;
                Factura objInvoice;
                Entidad entidad;
                Parte parte;
                ParteUMT parteUMT;
                FacturaDetalle partInvoice;

                foreach (DResultDischarged discharge in objDSummary.DischargedResults)
                {
                    drDataRow = dt2.NewRow();

                    stockInput = discharge.Input;

                    // Pedimento columns are filled only for a positive IdPedimento and a record
                    // the cache could find.
                    if (stockInput.IdPedimento > 0)
                    {
                        objPedimento = GetPedimentoCache(stockInput.IdPedimento);
                        if (objPedimento != null)
                        {
                            drDataRow[PedimentoNumber] = objPedimento.NumeroPedimento;
                            drDataRow[PatentNumber] = objPedimento.Patente;
                            drDataRow[CustomsSection] = objPedimento.AduanaDespacho;
                            drDataRow[ClavePedimento] = objPedimento.ClavePedimento;
                            drDataRow[PaymentDate] = objPedimento.FechaPago;
                            drDataRow[PresentationDate] = objPedimento.FechaPresentacion;
                            drDataRow[ExpirationDate] = objPedimento.FechaVencimiento;
                        }
                    }
                    // Invoice, supplier and all part columns, including UMT, are filled only when
                    // the input has a positive IdInvoice. A result without an invoice shows no
                    // part data even if IdMaterial is set.
                    if (stockInput.IdInvoice > 0)
                    {
                        objInvoice = GetInvoiceCache(stockInput.IdInvoice);
                        if (objInvoice != null)
                        {
                            drDataRow[InvoiceNumber] = objInvoice.NumeroFactura;
                            // The supplier column shows the entity number of the invoice's
                            // IdProveedor, not its name.
                            entidad = GetEntidadCache(objInvoice.IdProveedor);
                            if (entidad != null)
                            {
                                drDataRow[Supplier] = entidad.NumeroEntidad;
                            }
                            drDataRow[InvoiceDate] = objInvoice.FechaFactura;
                        }
                        // IdMaterial of the stock input is used as the part id for both the part
                        // and UMT lookups.
                        parte = GetParteCache(stockInput.IdMaterial);
                        if (parte != null)
                        {
                            drDataRow[PartNumber] = parte.NumeroCompania;
                            drDataRow[PartDescription] = parte.DescParte;
                            drDataRow[UMCCodePart] = parte.UMC;
                            drDataRow[HTSCode] = parte.HTSPlant;
                            drDataRow[HTSDescription] = parte.HTSDescription;
                            drDataRow[UMPCodePart] = parte.UMP;

                            // This stays null unless exactly one UMT record exists for the part,
                            // as GetParteUMTCache decides.
                            parteUMT = GetParteUMTCache(stockInput.IdMaterial);
                            if (parteUMT != null)
                            {
                                drDataRow[UMTCodePart] = parteUMT.UMT;
                            }
                        }
                    }
                    if (stockInput.IdInvoiceDetail > 0)
                    {
                        partInvoice = GetFacturaDetalleCache(stockInput.IdInvoiceDetail);
                        if (partInvoice != null)
                        {
                            drDataRow[UnitPrice] = partInvoice.PrecioUnitario;
                        }
                    }

                    // The discharged quantity is written as-is into the UMP quantity column and is
                    // also passed to the value calculation below.
                    double totalQuantity = discharge.TotalQuantity;
                    drDataRow[UMPQuantity] = totalQuantity;

                    // Dollar, commercial and customs values are computed per row by PedimentoBLL
                    // from the pedimento detail and the discharged quantity. These calls are not
                    // cached, so each result with a positive detail id causes one call.
                    if (stockInput.IdPedimentoDetail > 0)
                    {
                        RegularizationByModelForecast rbmf = StaticSelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(new RegularizationByModelForecast
                        {
                            IdPedimentoDetail = stockInput.IdPedimentoDetail,
                            TotalQuantity = totalQuantity
                        });

                        if (rbmf != null)
                        {
                            drDataRow[USDValue] = rbmf.ValorDolares;
                            drDataRow[CommercialValue] = rbmf.ValorComercial;
                            drDataRow[CustomsValue] = rbmf.ValorAduana;
                        }
                    }

                    dt2.Rows.Add(drDataRow);
                }

                dsReporte.Tables.Add(dt2);
            }
            return dsReporte;
        }

        /// <summary>
        /// Builds a new PedimentoBLL for the current login on each call and returns whatever its
        /// calculation returns, which the caller checks for null.
        /// </summary>
        private static RegularizationByModelForecast StaticSelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(RegularizationByModelForecast finder)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            PedimentoBLL objDischargesOnlinePedimentosBLL = new PedimentoBLL(loginInfo);
            return objDischargesOnlinePedimentosBLL.SelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(finder);
        }

        /// <summary>
        /// The lookup uses lazy creation and then a fill on first miss. A null result from
        /// EntidadBLL.Select is stored too, so a missing entity is not queried again. For example,
        /// a first call with id 5 selects and stores the entity, and a second call with id 5
        /// returns the stored value without a query.
        /// </summary>
        private static Entidad GetEntidadCache(int IdEntidad)
        {
            if (dicEntidadesCache == null)
            {
                dicEntidadesCache = new Dictionary<int, Entidad>();
            }

            if (!dicEntidadesCache.ContainsKey(IdEntidad))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                EntidadBLL objEntidadBLL = new EntidadBLL(loginInfo);
                Entidad objEntidad = objEntidadBLL.Select(IdEntidad);
                dicEntidadesCache.Add(IdEntidad, objEntidad);
            }
            return dicEntidadesCache[IdEntidad];
        }

        /// <summary>
        /// Stores the UMT record only when SelectUMTGeneric returns exactly one match. With zero
        /// matches or two or more matches, null is stored, and that null is then reused for the
        /// part.
        /// </summary>
        private static ParteUMT GetParteUMTCache(int IdParte)
        {
            if (dicParteUMTCache == null)
            {
                dicParteUMTCache = new Dictionary<int, ParteUMT>();
            }
            if (!dicParteUMTCache.ContainsKey(IdParte))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                ParteUMTBLL objParteUMTBLL = new ParteUMTBLL(loginInfo);
                ParteUMT finder = new ParteUMT();
                finder.IdParte = IdParte;
                IList<ParteUMT> lstParteUMT = objParteUMTBLL.SelectUMTGeneric(finder);
                if (lstParteUMT.Count == 1)
                {
                    dicParteUMTCache.Add(IdParte, lstParteUMT[0]);
                }
                else
                {
                    dicParteUMTCache.Add(IdParte, null);
                }

            }
            return dicParteUMTCache[IdParte];
        }

        /// <summary>
        /// This follows the same lazy fill-on-miss pattern as GetEntidadCache, keyed by invoice
        /// detail id, and a null result is cached as well.
        /// </summary>
        private static FacturaDetalle GetFacturaDetalleCache(int IdInvoiceDetail)
        {
            if (dicFacturaDetalleCache == null)
            {
                dicFacturaDetalleCache = new Dictionary<int, FacturaDetalle>();
            }

            if (!dicFacturaDetalleCache.ContainsKey(IdInvoiceDetail))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
                FacturaDetalle objFacturaDetalle = objFacturaDetalleBLL.Select(IdInvoiceDetail);
                dicFacturaDetalleCache.Add(IdInvoiceDetail, objFacturaDetalle);
            }
            return dicFacturaDetalleCache[IdInvoiceDetail];
        }

        /// <summary>
        /// This follows the same lazy fill-on-miss pattern, keyed by part id. GeneraDataSet calls
        /// it with the stock input's IdMaterial.
        /// </summary>
        private static Parte GetParteCache(int IdParte)
        {
            if (dicParteCache == null)
            {
                dicParteCache = new Dictionary<int, Parte>();
            }
            if (!dicParteCache.ContainsKey(IdParte))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                ParteBLL objParteBLL = new ParteBLL(loginInfo);
                Parte objParte = objParteBLL.Select(IdParte);
                dicParteCache.Add(IdParte, objParte);
            }
            return dicParteCache[IdParte];
        }

        /// <summary>
        /// GeneraDataSet calls this with stockInput.IdPedimento. It caches whatever
        /// PedimentoBLL.Select returns, including null.
        /// </summary>
        public static Pedimento GetPedimentoCache(int IdPrepedimento)
        {
            if (dicPedimentoCache == null)
            {
                dicPedimentoCache = new Dictionary<int, Pedimento>();
            }
            if (!dicPedimentoCache.ContainsKey(IdPrepedimento))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(loginInfo);
                Pedimento objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                dicPedimentoCache.Add(IdPrepedimento, objPedimento);
            }
            return dicPedimentoCache[IdPrepedimento];
        }

        /// <summary>
        /// This follows the same lazy fill-on-miss pattern, keyed by invoice id, and is public like
        /// its cache.
        /// </summary>
        public static Factura GetInvoiceCache(int IdInvoice)
        {
            if (dicInvoicesCache == null)
            {
                dicInvoicesCache = new Dictionary<int, Factura>();
            }
            if (!dicInvoicesCache.ContainsKey(IdInvoice))
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                FacturaBLL objFacturaBLL = new FacturaBLL(loginInfo);
                Factura objFactura = objFacturaBLL.Select(IdInvoice);
                dicInvoicesCache.Add(IdInvoice, objFactura);
            }
            return dicInvoicesCache[IdInvoice];
        }

        /// <summary>
        /// Looks up the company id as an entity through the entity cache and formats it as
        /// "NumeroEntidad / RazonSocial". When no entity is found, the result is an empty string.
        /// </summary>
        private static string GenerateCompanyName(int IdEntidad)
        {
            StringBuilder sbCompanyName = new StringBuilder();
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            Entidad objEntidad = GetEntidadCache(IdEntidad);
            if (objEntidad != null)
            {
                sbCompanyName.Append(objEntidad.NumeroEntidad);
                sbCompanyName.Append(" / ");
                sbCompanyName.Append(objEntidad.RazonSocial);
            }
            return sbCompanyName.ToString();
        }

        #endregion Generate Data

        #region Page load

        /// <summary>
        /// On the first request this clears the shared list of used keys and binds one blank row to
        /// each repeater. On postbacks the repeaters are rebuilt from view state and changed only
        /// by their command handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                lstIdClavesPedimentoAlreadyUsed = null;
                Initialize_RepeaterPartModel();
                Initialize_RepeaterCodePedimentos();
            }
        }

        private void Initialize_RepeaterPartModel()
        {
            List<ModelRepeater> lstModelRepeater = new List<ModelRepeater>();
            lstModelRepeater.Add(new ModelRepeater());
            this.RepeaterPartModel.DataSource = lstModelRepeater;
            this.RepeaterPartModel.DataBind();
        }

        private void Initialize_RepeaterCodePedimentos()
        {
            List<ClavePedimentoRepeater> lstClavesPedimentoRepeater = new List<ClavePedimentoRepeater>();

            lstClavesPedimentoRepeater.Add(new ClavePedimentoRepeater());

            this.RepeaterCodePedimentos.DataSource = lstClavesPedimentoRepeater;
            this.RepeaterCodePedimentos.DataBind();
        }

        /// <summary>
        /// One row of the part repeater. Quantity is kept as entered text and parsed only in
        /// GenerateDataSource. VirtualAdded marks a row already committed, which ItemDataBound
        /// renders locked with a delete button.
        /// </summary>
        [Serializable]
        public class ModelRepeater
        {
            public string PartModelNumber { get; set; }
            public int IdParte { get; set; }

            public string Quantity { get; set; }

            public int IdUMP { get; set; }
            public string UMP { get; set; }

            public bool VirtualAdded { get; set; }
        }

        #region Methods

        /// <summary>
        /// Reads every row of RepeaterPartModel and marks each one VirtualAdded. It keeps only rows
        /// whose part id is positive, so the trailing blank row is dropped. Each kept row also
        /// triggers a ParteBLL.Select inside GetModelFromRepeater.
        /// </summary>
        public List<ModelRepeater> SaveVirtualItems(RepeaterItemCollection repeaterItemCollection)
        {
            List<ModelRepeater> lstModelRepeater = new List<ModelRepeater>();
            ModelRepeater objModel;

            foreach (RepeaterItem item in this.RepeaterPartModel.Items)
            {
                objModel = this.GetModelFromRepeater(item);
                objModel.VirtualAdded = true;

                if (objModel.IdParte > 0)
                {
                    lstModelRepeater.Add(objModel);
                }
            }

            return lstModelRepeater;
        }

        /// <summary>
        /// The part id comes from the autocomplete's valueID, and TryParse leaves 0 for empty or
        /// non-numeric text. The unit of measure is loaded from the part only for a positive id, so
        /// otherwise IdUMP stays 0 and UMP stays null.
        /// </summary>
        private ModelRepeater GetModelFromRepeater(RepeaterItem item)
        {
            SupplyTrackAutocompleteAdd ucErasePartModel = item.FindControl("autoPartModelNumber") as SupplyTrackAutocompleteAdd;
            TextBox txtQuantity = item.FindControl("txtQuantity") as TextBox;
            ModelRepeater ModelRepeater = new ModelRepeater();

            int intValue;
            int.TryParse(ucErasePartModel.valueID, out intValue);
            ModelRepeater.IdParte = intValue;
            ModelRepeater.PartModelNumber = ucErasePartModel.Text;
            ModelRepeater.Quantity = txtQuantity.Text;

            if (intValue > 0)
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                ParteBLL objParteBLL = new ParteBLL(loginInfo);
                Parte objParte = objParteBLL.Select(ModelRepeater.IdParte);
                if (objParte != null)
                {
                    ModelRepeater.IdUMP = objParte.IdUMP;
                    ModelRepeater.UMP = objParte.UMP;
                }
            }

            return ModelRepeater;
        }

        /// <summary>
        /// Removes only the first row whose IdParte matches. If the same part appears twice, the
        /// later copy stays.
        /// </summary>
        public void DeleteElementModelRepeater(List<ModelRepeater> lstModelRepeater, ModelRepeater itemToDelete)
        {
            for (int index = 0; index < lstModelRepeater.Count; index++)
            {
                if (lstModelRepeater[index].IdParte == itemToDelete.IdParte)
                {
                    lstModelRepeater.RemoveAt(index);
                    break;
                }
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Every command rebuilds the list from the posted rows. A part picked in the blank row
        /// therefore becomes a saved, locked row when the list is rebound. For example, saved row A
        /// plus a blank row with B chosen becomes A and B locked, plus a new blank row after
        /// AddRow. Any exception is shown through the custom validator instead of propagating.
        /// </summary>
        public void RepeaterPartModel_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            try
            {
                List<ModelRepeater> lstDetalles = this.SaveVirtualItems(this.RepeaterPartModel.Items);
                ModelRepeater objModel;

                switch (e.CommandName)
                {
                    case "AddRow":
                        lstDetalles.Add(new ModelRepeater());
                        this.RepeaterPartModel.DataSource = lstDetalles;
                        this.RepeaterPartModel.DataBind();
                        break;
                    // The deleted row is identified by its part id. A fresh blank row is appended
                    // afterward, because SaveVirtualItems dropped the old one.
                    case "Delete":
                        objModel = this.GetModelFromRepeater(e.Item);
                        DeleteElementModelRepeater(lstDetalles, objModel);
                        lstDetalles.Add(new ModelRepeater());
                        this.RepeaterPartModel.DataSource = lstDetalles;
                        this.RepeaterPartModel.DataBind();
                        break;
                }
            }
            catch (Exception ex)
            {
                this.cusErrorPartModel.ErrorMessage = ex.Message;
                this.cusErrorPartModel.IsValid = false;
            }
        }

        public void RepeaterPartModel_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no ModelRepeater and are skipped.
            if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
            {
                ModelRepeater objModel = e.Item.DataItem as ModelRepeater;
                if (objModel != null)
                {
                    SupplyTrackAutocompleteAdd autoPartModelNumber = e.Item.FindControl("autoPartModelNumber") as SupplyTrackAutocompleteAdd;
                    if (autoPartModelNumber != null)
                    {
                        autoPartModelNumber.valueID = objModel.IdParte.ToString();
                        autoPartModelNumber.Text = objModel.PartModelNumber;
                    }

                    // A saved row's add button is turned into a delete button that skips
                    // validation, and the part box is locked. The unit of measure loaded by
                    // GetModelFromRepeater is then shown in the label and hidden field.
                    if (objModel.VirtualAdded)
                    {
                        Button btnAddPartModel = e.Item.FindControl("btnAddPartModel") as Button;
                        btnAddPartModel.CssClass = "LinkDeleteGrid";
                        btnAddPartModel.CommandName = "Delete";
                        btnAddPartModel.CausesValidation = false;
                        autoPartModelNumber.Enabled(false);

                        Label lblUMP = e.Item.FindControl("lblUMP") as Label;
                        lblUMP.Text = objModel.UMP;

                        HiddenField hdnIdUMP = e.Item.FindControl("hdnIdUMP") as HiddenField;
                        hdnIdUMP.Value = objModel.IdUMP.ToString();
                    }
                }
            }
        }

        #endregion Events

        #endregion Page load

        #region Codigos Pedimento

        /// <summary>
        /// One row of the pedimento key repeater. VirtualAdded marks a committed key whose dropdown
        /// is shown locked.
        /// </summary>
        [Serializable]
        public class ClavePedimentoRepeater
        {
            public string PedimentoCode { get; set; }
            public int IdClave { get; set; }
            public bool VirtualAdded { get; set; }
        }

        #region Events

        /// <summary>
        /// Both branches rebuild the list from the posted dropdowns and then rebind with a trailing
        /// blank row. The used-id list is recomputed before binding, so the new blank row's
        /// dropdown omits keys already chosen.
        /// </summary>
        public void RepeaterCodePedimentos_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            List<ClavePedimentoRepeater> lstClavePedimentoRepeater = this.VirtualSaveClavePedimentoRepeaterItems(this.RepeaterCodePedimentos.Items);
            ClavePedimentoRepeater objModelClavePedimento;
            switch (e.CommandName)
            {
                case "AddClavePedimento":
                    // On add, the used ids come from the rows just read, including the key picked
                    // in the former blank row.
                    lstIdClavesPedimentoAlreadyUsed = GetIdsClavesPedimentoAlreadyUsed(lstClavePedimentoRepeater);

                    lstClavePedimentoRepeater.Add(new ClavePedimentoRepeater());
                    this.RepeaterCodePedimentos.DataSource = lstClavePedimentoRepeater;
                    this.RepeaterCodePedimentos.DataBind();
                    break;
                case "DeleteClavePedimento":
                    objModelClavePedimento = this.GetClavePedimentoFromRepeater(e.Item);
                    DeleteElementClavePedimentoRepeater(lstClavePedimentoRepeater, objModelClavePedimento);
                    
                    // On delete, the used ids are taken from the repeater's items as posted,
                    // before this rebind.
                    lstIdClavesPedimentoAlreadyUsed = GetIdsClavesPedimentoAlreadyUsed(VirtualSaveClavePedimentoRepeaterItems(this.RepeaterCodePedimentos.Items));
                    
                    lstClavePedimentoRepeater.Add(new ClavePedimentoRepeater());

                    this.RepeaterCodePedimentos.DataSource = lstClavePedimentoRepeater;
                    this.RepeaterCodePedimentos.DataBind();
                    break;
            }
        }

        /// <summary>
        /// Every row's dropdown shows Clave and posts IdClave.
        /// </summary>
        public void RepeaterCodePedimentos_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
            {                
                DropDownList ddlClavesPedimento = e.Item.FindControl("ddlClavesPedimento") as DropDownList;
                ddlClavesPedimento.DataTextField = "Clave";
                ddlClavesPedimento.DataValueField = "IdClave";

                ClavePedimentoRepeater objModelClavePedimento = e.Item.DataItem as ClavePedimentoRepeater;
                if (objModelClavePedimento != null)
                {
                    // A saved row gets the full key list with its own key selected and the
                    // dropdown disabled, so its choice is kept while other rows hide it.
                    if (objModelClavePedimento.VirtualAdded)
                    {
                        Button btnAddClavePedimento = e.Item.FindControl("btnAddClavePedimento") as Button;
                        if (btnAddClavePedimento != null)
                        {
                            btnAddClavePedimento.CausesValidation = false;
                            btnAddClavePedimento.CssClass = "LinkDeleteGrid";
                            btnAddClavePedimento.CommandName = "DeleteClavePedimento";
                        }

                        ddlClavesPedimento.DataSource = GetClavesPedimentoImportacionCache();
                        ddlClavesPedimento.DataBind();

                        FillObjects.BuscarEnCombo(ddlClavesPedimento, objModelClavePedimento.IdClave.ToString());
                        ddlClavesPedimento.Enabled = false;
                    }
                    else
                    {
                        // The blank row lists only keys not in the used-id list. A "-1"
                        // placeholder is inserted first, and
                        // VirtualSaveClavePedimentoRepeaterItems discards it because it is not
                        // positive.
                        IList<ClavePedimento> lstClavesPedimentosWithOutRepeat = GetListClavesPedimentoWithOutRepeat(GetClavesPedimentoImportacionCache(), lstIdClavesPedimentoAlreadyUsed);
                        ddlClavesPedimento.DataSource = lstClavesPedimentosWithOutRepeat;
                        ddlClavesPedimento.DataBind();

                        ddlClavesPedimento.Items.Insert(0,new ListItem("-------------","-1"));

                    }   
                }
            }  
        }

        /// <summary>
        /// Joins the ids with commas in row order; for example, ids 3, 7 and 12 give "3,7,12". An
        /// empty list returns null rather than an empty string, and that null reaches PartDischarge
        /// as the key filter.
        /// </summary>
        protected string GetStringIdsClavesPedimentos(List<ClavePedimentoRepeater> lstClavesPedimentoRepeater)
        {
            if (lstClavesPedimentoRepeater.Count == 0)
            {
                return null;
            }

            StringBuilder sbClavesPedimentoId = new StringBuilder();
            for (int index = 0; index < lstClavesPedimentoRepeater.Count; index++)
            {
                sbClavesPedimentoId.Append(lstClavesPedimentoRepeater[index].IdClave);
                if ((index + 1) < lstClavesPedimentoRepeater.Count)
                {
                    sbClavesPedimentoId.Append(",");
                }
            }

            return sbClavesPedimentoId.ToString();
        }

        /// <summary>
        /// Removes only the first row whose IdClave matches the deleted row's key.
        /// </summary>
        public void DeleteElementClavePedimentoRepeater(List<ClavePedimentoRepeater> lstClavePedimentoRepeater, ClavePedimentoRepeater itemToDelete)
        {
            for (int index = 0; index < lstClavePedimentoRepeater.Count; index++)
            {
                if (lstClavePedimentoRepeater[index].IdClave == itemToDelete.IdClave)
                {
                    lstClavePedimentoRepeater.RemoveAt(index);
                    break;
                }
            }
        }

        #endregion Events

        #endregion Codigos Pedimento

        #region Codigos Pedimento
        #region Caches

        /// <summary>
        /// Loads only active keys with operation type '1' and sorts them by Clave. The result is
        /// kept in the static list and reused by every later call.
        /// </summary>
        public IList<ClavePedimento> GetClavesPedimentoImportacionCache()
        {
            if (lstClavesPedimentoCache == null)
            {
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(loginInfo);

                ClavePedimento filter = new ClavePedimento();
                filter.TipoOperacion = '1';
                filter.ActivoFilter = true;
                lstClavesPedimentoCache = (objPedimentoBLL.SelectClavesPedimento(filter)).OrderBy(x => x.Clave).ToList();
            }

            return lstClavesPedimentoCache;
        }

        #endregion Caches

        #region Methods

        /// <summary>
        /// Copies the key ids in row order and keeps any duplicates.
        /// </summary>
        private List<int> GetIdsClavesPedimentoAlreadyUsed(List<ClavePedimentoRepeater> lstClavePedimentoRepeater)
        {
            List<int> lstIdsClavesPedimento = new List<int>();
            foreach (ClavePedimentoRepeater objClavePedimentoRepeater in lstClavePedimentoRepeater)
            {
                lstIdsClavesPedimento.Add(objClavePedimentoRepeater.IdClave);
            }

            return lstIdsClavesPedimento;
        }

        /// <summary>
        /// Keeps every key whose IdClave is absent from the used list, preserving the input order.
        /// For example, all keys {1, 2, 3} with used {2} give {1, 3}. A null used list returns
        /// every key.
        /// </summary>
        private IList<ClavePedimento> GetListClavesPedimentoWithOutRepeat(IList<ClavePedimento> lstAllClavesPedimentos, List<int> lstIdsClavesPedimentoUsed)
        {
            IList<ClavePedimento> lstClavesPedimentoTemp = new List<ClavePedimento>();
            bool isUsed;

            foreach (ClavePedimento objClavePedimento in lstAllClavesPedimentos)
            {
                isUsed = false;
                if (lstIdsClavesPedimentoUsed != null)
                {
                    for (int index = 0; index < lstIdsClavesPedimentoUsed.Count; index++)
                    {
                        if (objClavePedimento.IdClave == lstIdsClavesPedimentoUsed[index])
                        {
                            isUsed = true;
                            break;
                        }
                    }
                }

                if (isUsed == false)
                {
                    lstClavesPedimentoTemp.Add(objClavePedimento);
                }
            }

            return lstClavesPedimentoTemp;
        }

        /// <summary>
        /// Only rows with a positive key id are kept and marked VirtualAdded. This drops the "-1"
        /// placeholder and any value that fails to parse as 0.
        /// </summary>
        public List<ClavePedimentoRepeater> VirtualSaveClavePedimentoRepeaterItems(RepeaterItemCollection pedimentoRepeaterItems)
        {
            List<ClavePedimentoRepeater> lstClavesPedimentoRepeater = new List<ClavePedimentoRepeater>();
            ClavePedimentoRepeater objModelRepeater;
            foreach (RepeaterItem item in pedimentoRepeaterItems)
            {
                objModelRepeater = GetClavePedimentoFromRepeater(item);
                if (objModelRepeater.IdClave > 0)
                {
                    objModelRepeater.VirtualAdded = true;
                    lstClavesPedimentoRepeater.Add(objModelRepeater);
                }
            }

            return lstClavesPedimentoRepeater;
        }

        /// <summary>
        /// Reads the dropdown's selected item. TryParse leaves 0 when its value is not an integer,
        /// and the item text is kept as PedimentoCode.
        /// </summary>
        private ClavePedimentoRepeater GetClavePedimentoFromRepeater(RepeaterItem item)
        {
            ClavePedimentoRepeater objModelRepeater = new ClavePedimentoRepeater();            
            DropDownList ddlClavesPedimento = item.FindControl("ddlClavesPedimento") as DropDownList;

            int intValue;
            int.TryParse(ddlClavesPedimento.SelectedItem.Value, out intValue);
            objModelRepeater.IdClave = intValue;
            objModelRepeater.PedimentoCode = ddlClavesPedimento.SelectedItem.Text;          

            return objModelRepeater;
        }

        #endregion Methods

        #endregion Codigos Pedimento
    }
}
