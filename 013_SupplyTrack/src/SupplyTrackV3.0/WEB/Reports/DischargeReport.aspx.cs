/*
 * Builds a discharge report as pipe-separated text from the choices made on a web form. On first
 * load, Page_Load fills the discharge-type and period dropdowns and the year box. GetFieldValues
 * packs the current selections into a dictionary, and the static GenerateDataSource passes that
 * dictionary to GenerateDataSet. GenerateDataSet looks up the company, the discharge type and the
 * period, and turns the period code into month and fortnight or bimonthly flags through
 * GetVariablesOfTime. It then queries pedimentos and emits one DataTable per record type: 02 and
 * 03 always, 04 and 05 when they apply. CustomTextPreparedReport renders that DataSet as
 * headerless '|' separated text, which is the only format offered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;

using SupplyTrack.Controls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.FileFormats.TextWriters;

using CrystalDecisions.Shared;

namespace SupplyTrack.WEB.Reports
{
    public partial class DischargeReport : ReportPage
    {
        /// <summary>
        /// Per-instance cache of active catalog lists keyed by domain id, created lazily by
        /// GetListCatalogosXDominioCache. Because it is an instance field, it lasts only as long as
        /// this page object.
        /// </summary>
        private Dictionary<Int32, IList<Catalogo>> dirListCatalogosXDominio;
        #region Public Methods 

        /// <summary>
        /// Wraps a DataSet from GenerateDataSource in a text report: values separated by '|', with
        /// both trailing-output flags turned off.
        /// </summary>
        public static TextPreparedReport CustomTextPreparedReport(DataSet dataSet)
        {
            FileFormats.DSVTable tableTextFormat     = new FileFormats.DSVTable();
            tableTextFormat.Separator                = '|';
            tableTextFormat.write_empty_row_at_end_table = false;
            tableTextFormat.write_line_at_last_line  = false;

            // Headers are off, so each output line holds only values, and its first field is the
            // record's Tipo code (02, 03, 04 or 05). The lowercased resource title becomes the
            // report name.
            return new TextPreparedReport(GetReportTitle().ToLower(), dataSet, tableTextFormat) { IncludeHeaders = false };
        }
        public static String GetReportTitle() { return Resources.SupplyTrack.DischargeReport; }

        /// <summary>
        /// Returns a new empty dictionary whatever fields are passed, so this report supplies no
        /// report parameters.
        /// </summary>
        public static Dictionary<String, Object> GenerateParameters(Dictionary<String, Object> fields)
        {
            Dictionary<String, Object> prms = new Dictionary<string,object>();
            return prms;
        }

        /// <summary>
        /// Returns null; with Text as the only available format, no report template path is given.
        /// </summary>
        public static String GetReportVirtualPath()
        {
            return null;
        }

        /// <summary>
        /// Collects the form selections under the keys GenerateDataSet reads: IdDischargeType,
        /// IdDischargePeriod, YearOfPayment, OriginalFolio and ReportBy. Dropdown values are the
        /// ids bound in LoadReportType and LoadDischargePeriod.
        /// </summary>
        public override Dictionary<String, Object> GetFieldValues(ReportFormat format)
        {
            Dictionary<String, Object> fields = new Dictionary<string, object>();
            fields.Add("IdDischargeType"  ,ddlReportType.SelectedValue);
            // Keeps the second '/'-separated segment of the selected type's display text; for
            // example, text "x/y" yields "y".
            fields.Add("DischargeType"    ,ddlReportType.SelectedItem.Text.Split('/')[1] == null ? "" : ddlReportType.SelectedItem.Text.Split('/')[1]);
            fields.Add("IdDischargePeriod",ddlPeriod.SelectedValue);
            fields.Add("YearOfPayment"    ,txtEjercicio.Text);
            fields.Add("OriginalFolio"    ,txtFolioOriginal.Text);
            fields.Add("ReportBy", rdbReportBy.SelectedValue);
            
            return fields;
        }

        /// <summary>
        /// Static entry point: builds the whole multi-table DataSet from the fields dictionary,
        /// with no access to page controls.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<String, Object> fields)
        {
            DataSet result = GenerateDataSet(fields);
            return result;
        }

        public override void ClearFields()
        {
        }
        #endregion

        #region Page Events 
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps postbacks from rebinding the lists, which
            // would reset the user's selections.
            if (!IsPostBack)
            {
                LoadReportType();
                LoadDischargePeriod();
                LoadDateExcercise();
            }
        }
        #endregion
        #region Private Methods

        private void LoadDateExcercise() 
        {
            // Defaults the year box to the server's current calendar year.
            txtEjercicio.Text = DateTime.Now.Year.ToString();
        }

        private void LoadDischargePeriod()
        {
            LoginInfo info = LoginInfo.CurrentLoginInfo;
            DischargePeriodBLL bll = new DischargePeriodBLL(info);

            // Only active periods are listed. Each period's Code is later parsed by
            // GetVariablesOfTime to derive the month and fortnight or bimonthly flags.
            DischargePeriodModel modelWhereLike = new DischargePeriodModel();
            modelWhereLike.Active = true;

            IList<DischargePeriodModel> items = bll.Select(modelWhereLike);

            this.ddlPeriod.DataSource      = items;
            this.ddlPeriod.DataTextField =  "Code_Period";
            this.ddlPeriod.DataValueField = "IdDischargePeriod";
            ddlPeriod.DataBind();
            // The placeholder is inserted after DataBind, which replaces the item list; inserting
            // it before the bind would lose it.
            ddlPeriod.Items.Insert(0, new ListItem("(-----)", "-1"));

        }

        /// <summary>
        /// Returns the active catalogs for a domain id, querying CatalogoBLL only the first time
        /// each id is requested on this page instance. Later calls return the same list object from
        /// dirListCatalogosXDominio.
        /// </summary>
        public IList<Catalogo> GetListCatalogosXDominioCache(int IdDominio)
        {
            if (dirListCatalogosXDominio == null)
            {
                    dirListCatalogosXDominio     = new Dictionary<int, IList<Catalogo>>();
            }

            // The key check before Add means a repeated id never triggers a second query and never
            // throws a duplicate-key error.
            if (!dirListCatalogosXDominio.ContainsKey(IdDominio))
            {
                LoginInfo info                   = LoginInfo.CurrentLoginInfo;
                CatalogoBLL bll                  = new CatalogoBLL(info);
                IList<Catalogo> list             = bll.Select(new CatalogoFinder{ IdDominio = IdDominio, Activo = true });
                dirListCatalogosXDominio.Add(IdDominio, list); 
            }

            return dirListCatalogosXDominio[IdDominio];
        }

        /// <summary>
        /// Fills the discharge-type dropdown with active types, shown by their formatted text and
        /// valued by IdDischargeType, then adds the "(-----)" / -1 placeholder at the top.
        /// </summary>
        private void LoadReportType()
        {
            LoginInfo info                                 = LoginInfo.CurrentLoginInfo;
            DischargeTypeBLL bll                           = new DischargeTypeBLL(info);
            DischargeTypeModel modelWhereLike              = new DischargeTypeModel();
            modelWhereLike.Active                          = true;
            IList<DischargeTypeModel> items                = bll.Select(modelWhereLike);

            this.ddlReportType.DataSource = items;
            this.ddlReportType.DataTextField = "RowNumberFormat_Code_CustomDestination";
            this.ddlReportType.DataValueField = "IdDischargeType";
            this.ddlReportType.DataBind();
            this.ddlReportType.Items.Insert(0, new ListItem("(-----)", "-1"));
        }
        #endregion
        #region Variables y Enumeracion
        /// <summary>
        /// Month abbreviations numbered 1 to 12, the same range GetVariablesOfTime assigns to
        /// InitialMonth.
        /// </summary>
        private enum MonthNumber
        {
            ENE = 1
            ,FEB = 2
            ,MAR = 3
            ,ABR = 4
            ,MAY = 5
            ,JUN = 6
            ,JUL = 7
            ,AGO = 8
            ,SEP = 9
            ,OCT = 10
            ,NOV = 11
            ,DIC = 12
        }
        #endregion

        /// <summary>
        /// Text is the only format listed, matching the text-only rendering in
        /// CustomTextPreparedReport.
        /// </summary>
        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Text };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Text;
        }

        protected void chkComplementario_CheckedChanged(object sender, EventArgs e)
        {
            // The original folio can be typed only while the complementary box is checked.
            // GenerateDataSet adds the 02 folio column whenever the folio text is non-empty, not
            // according to the checkbox.
            txtFolioOriginal.Enabled = chkComplementario.Checked;
        }

        /// <summary>
        /// Produces two to four tables in fixed order: 02 report header, 03 goods rows, 04
        /// pedimento rows (skipped for DES and CTM), and 05 unique folios (skipped when none
        /// exist). Any lookup or query failure propagates to the caller.
        /// </summary>
        private static DataSet GenerateDataSet(Dictionary<String, Object> fields)
        {

            DataSet ds = new DataSet();

            LoginInfo info = LoginInfo.CurrentLoginInfo;

            //Entidad
            EntidadBLL bllEntity = new EntidadBLL(info);
            // The company entity is loaded only to supply its RFC as the tax id in the search
            // model.
            Entidad entidad = bllEntity.Select(info.IdCompany);
            // Tipo del Reporte
            Int32 IdDischargeType = GetInt32(fields, "IdDischargeType");
            DischargeTypeBLL tipoBLL = new DischargeTypeBLL(info);
            DischargeTypeModel tipoModel = tipoBLL.Select(IdDischargeType);
            String Code = tipoModel.Code;
            // The type code chooses the output shape: DES drops table 04 and takes folios from
            // FolioDestruction; CTM drops table 04 but, like other types, takes folios from
            // TransferProofNumber.
            bool isDES = Code == "DES";
            bool isCTM = Code == "CTM";
            // Periodo del Reporte
            Int32 IdDischargePeriod = GetInt32(fields, "IdDischargePeriod");
            DischargePeriodBLL periodoBLL = new DischargePeriodBLL(info);
            DischargePeriodModel periodoModel = periodoBLL.Select(IdDischargePeriod);

            Int32 InitialMonth; 
            Boolean Bimonthly, FirstFortnight, SecondFortnight;
            // Converts the period code into search criteria; for example, code "14" gives
            // InitialMonth 1 with SecondFortnight set.
            GetVariablesOfTime(periodoModel.Code, out InitialMonth, out Bimonthly, out FirstFortnight, out SecondFortnight);
            // Año del Reporte
            String YearOfPayment = GetString(fields, "YearOfPayment");
            // Folio para el Complementario
            String FolioOriginal = GetString(fields, "OriginalFolio");


            // The same search model drives both pedimento queries, the main one for 03 and 05 and
            // the one for 04, so both cover the same company, type, year and period.
            DischargeReportModelFinder findermodel = new DischargeReportModelFinder();
            findermodel.IdCompany          = info.IdCompany;
            findermodel.TaxID              = entidad.RFC;
            findermodel.ReportBy           = GetString(fields, "ReportBy");
            findermodel.CustomCode         = Code;
            findermodel.YearPayment        = YearOfPayment;
            findermodel.InitialMonth       = InitialMonth.ToString();
            findermodel.Bimonthly          = Bimonthly;
            findermodel.FirstFortnight     = FirstFortnight;
            findermodel.SecondFortnight    = SecondFortnight;

            PedimentoBLL pedimentoBLL      = new PedimentoBLL(info);

            IList<Pedimento> pedimentos = pedimentoBLL.SelectImportExportFormForDischargeReport(findermodel);
            //Valida que exista información antes de generar el archivo
            if (pedimentos.Count == 0)
            {
                // Throws before any table is built, so an empty result never yields a file with
                // just a 02 header.
                throw new Exception(Resources.SupplyTrack.ThereIsNoInformationRelatedForDischargeReport);
            }

            #region Registro Tipo 02: Informe de Descargo
            DataTable dt = new DataTable();
            dt.Columns.Add("Tipo");
            dt.Columns.Add("TipoInformeDescargo");
            dt.Columns.Add("EjercicioDescargo");
            dt.Columns.Add("PeriodoDescargo");
            // The extra column exists only for a complementary report; the matching condition
            // before the assignment below guarantees the column is present when it is written.
            if (!String.IsNullOrEmpty(FolioOriginal))
            {
                dt.Columns.Add("InformeDescargoModificado");
            }
            DataRow row;
            row = dt.NewRow();
            row["Tipo"] = "02";
            row["TipoInformeDescargo"] = tipoModel.Code;
            row["EjercicioDescargo"] = YearOfPayment;
            row["PeriodoDescargo"] = periodoModel.Code;
            if (!String.IsNullOrEmpty(FolioOriginal))
            {
                row["InformeDescargoModificado"] = FolioOriginal;
            }
            dt.Rows.Add(row);
            ds.Tables.Add(dt);
            #endregion
            #region Registro Tipo 03: Mercancia Descargada
            dt = new DataTable();
            dt.Columns.Add("Tipo");
            dt.Columns.Add("FraccionArancelaria");
            dt.Columns.Add("ValorComercial");
            dt.Columns.Add("Identificador");
            // One 03 row per returned pedimento, in query order, with no deduplication.
            foreach (Pedimento item in pedimentos)
            {
                Pedimento p = item;
                row = dt.NewRow();
                row["Tipo"] = "03";
                row["FraccionArancelaria"] = p.Fraccion;
                row["ValorComercial"] = p.ValorComercial;
                row["Identificador"] = p.Identificador;
                dt.Rows.Add(row);
            }
            ds.Tables.Add(dt);
            #endregion
            #region Registros Tipo 04: Pedimentos (excepto DES y CTM)
            // Table 04 comes from a separate query, so its row count does not depend on the number
            // of 03 rows.
            if (!isDES && !isCTM)
            {
                dt = new DataTable();
                dt.Columns.Add("Tipo");
                dt.Columns.Add("Patente");
                dt.Columns.Add("NumeroPedimento");
                dt.Columns.Add("ClaveSeccionAduana");
                IList<Pedimento> ContadorPatente = pedimentoBLL.SelectImportExportFormForA31(findermodel);
                foreach (Pedimento item in ContadorPatente)
                {
                    Pedimento p = item;
                    row = dt.NewRow();
                    row["Tipo"] = "04";
                    row["Patente"] = p.Patente;
                    row["NumeroPedimento"] = p.NumeroPedimento;
                    row["ClaveSeccionAduana"] = p.AduanaDespacho;
                    dt.Rows.Add(row);
                }
                ds.Tables.Add(dt);
            }
            #endregion
            #region Registros Tipo 05: Folios
            dt = new DataTable();
            dt.Columns.Add("Tipo");
            dt.Columns.Add("Folio");
            // Listo los folios unicos
            IList<Pedimento> FoliosUnicos = new List<Pedimento>();
            // Each branch keeps the first pedimento for every distinct non-empty folio, in
            // original order. For example, folios A, B, A produce rows A and B. The inner linear
            // scan makes the cost grow with the square of the number of folios.
            if (isDES)
            {
                // Destruccion
                IList<Pedimento> Destrucciones = pedimentos.Where(x => !String.IsNullOrEmpty(x.FolioDestruction)).ToList();
                foreach (Pedimento destruction in Destrucciones)
                {
                    Pedimento d = destruction;
                    Boolean Existe = false;
                    foreach (Pedimento folios in FoliosUnicos)
                    {
                        Pedimento f = folios;
                        if (f.FolioDestruction == d.FolioDestruction)
                        {
                            // Ya Existe, no agrego
                            Existe = true; break;
                        }
                    }
                    if (!Existe)
                    {
                        FoliosUnicos.Add(d);
                    }
                }
            }
            else
            {
                // Transferencia
                IList<Pedimento> folios = pedimentos.Where(w => !String.IsNullOrEmpty(w.TransferProofNumber)).ToList();
                foreach (Pedimento folio in folios)
                {
                    Pedimento p = folio;
                    Boolean Existe = false;
                    foreach (Pedimento Folios in FoliosUnicos)
                    {
                        Pedimento f = Folios;
                        if (f.TransferProofNumber == p.TransferProofNumber)
                        {
                            // Ya Existe, no agrego
                            Existe = true; break;
                        }
                    }
                    if (!Existe)
                    {
                        FoliosUnicos.Add(p);
                    }
                }
            }
            // Ya tengo los folios unicos
            if (FoliosUnicos.Count > 0)
            {
                // The folio field that is emitted matches the field used for deduplication above.
                // The 05 table is added to the DataSet only when at least one folio was found.
                foreach (Pedimento item in FoliosUnicos)
                {
                    Pedimento p = item;
                    row = dt.NewRow();
                    row["Tipo"] = "05";
                    if (isDES)
                    {
                        row["Folio"] = p.FolioDestruction;
                    }
                    else
                    {
                        row["Folio"] = p.TransferProofNumber;
                    }
                    dt.Rows.Add(row);
                }
                ds.Tables.Add(dt);
            }
            #endregion

            // Tables appear in record-type order, which is the line order of the text output.
            return ds;
        }

        /// <summary>
        /// Decodes a numeric period code. Codes 1 to 12 are whole months, 13 to 36 are fortnights,
        /// with the first and second half of each month alternating (code 2n+11 is the first half
        /// of month n, code 2n+12 the second), and 37 to 42 are bimonthly periods starting at odd
        /// months.
        /// </summary>
        private static void GetVariablesOfTime(String Code, out Int32 InitialMonth, out Boolean Bimonthly, out Boolean FirstFortnight, out Boolean SecondFortnight)
        {
            InitialMonth = 0;
            FirstFortnight = Bimonthly = SecondFortnight = false;
            Int32 pCode;
            // A failed parse leaves pCode at 0, so non-numeric, null, zero or negative codes, like
            // codes above 42, keep the defaults: InitialMonth 0 and all flags false.
            Int32.TryParse(Code, out pCode);
            if (pCode > 0)
            {
                switch (pCode)
                {
                    // A plain month sets only InitialMonth; both fortnight flags and Bimonthly
                    // stay false.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        InitialMonth = pCode;
                        break;
                    // Example trace: month n's first half is code 2n+11, so code 17 maps to month
                    // 3 with FirstFortnight set.
                    case 13:
                        /* "1ra Q ENE" */
                        InitialMonth = 1;
                        FirstFortnight = true;
                        break;
                    case 14:
                        /* "2da Q ENE" */
                        InitialMonth = 1;
                        SecondFortnight = true;
                        break;
                    case 15:
                        /* "1ra Q FEB" */
                        InitialMonth = 2;
                        FirstFortnight = true;
                        break;
                    case 16:
                        /* "2da Q FEB" */
                        InitialMonth = 2;
                        SecondFortnight = true;
                        break;
                    case 17:
                        /* "1ra Q MAR" */
                        InitialMonth = 3;
                        FirstFortnight = true;
                        break;
                    case 18:
                        /* "2da Q MAR" */
                        InitialMonth = 3;
                        SecondFortnight = true;
                        break;
                    case 19:
                        /* "1ra Q ABR" */
                        InitialMonth = 4;
                        FirstFortnight = true;
                        break;
                    case 20:
                        /* "2da Q ABR" */
                        InitialMonth = 4;
                        SecondFortnight = true;
                        break;
                    case 21:
                        /* "1ra Q MAY" */
                        InitialMonth = 5;
                        FirstFortnight = true;
                        break;
                    case 22:
                        /* "2da Q MAY" */
                        InitialMonth = 5;
                        SecondFortnight = true;
                        break;
                    case 23:
                        /* "1ra Q JUN" */
                        InitialMonth = 6;
                        FirstFortnight = true;
                        break;
                    case 24:
                        /* "2da Q JUN" */
                        InitialMonth = 6;
                        SecondFortnight = true;
                        break;
                    case 25:
                        /* "1ra Q JUL" */
                        InitialMonth = 7;
                        FirstFortnight = true;
                        break;
                    case 26:
                        /* "2da Q JUL" */
                        InitialMonth = 7;
                        SecondFortnight = true;
                        break;
                    case 27:
                        /* "1ra Q AGO" */
                        InitialMonth = 8;
                        FirstFortnight = true;
                        break;
                    case 28:
                        /* "2da Q AGO" */
                        InitialMonth = 8;
                        SecondFortnight = true;
                        break;
                    case 29:
                        /* "1ra Q SEP" */
                        InitialMonth = 9;
                        FirstFortnight = true;
                        break;
                    case 30:
                        /* "2da Q SEP" */
                        InitialMonth = 9;
                        SecondFortnight = true;
                        break;
                    case 31:
                        /* "1ra Q OCT" */
                        InitialMonth = 10;
                        FirstFortnight = true;
                        break;
                    case 32:
                        /* "2da Q OCT" */
                        InitialMonth = 10;
                        SecondFortnight = true;
                        break;
                    case 33:
                        /* "1ra Q NOV" */
                        InitialMonth = 11;
                        FirstFortnight = true;
                        break;
                    case 34:
                        /* "2da Q NOV" */
                        InitialMonth = 11;
                        SecondFortnight = true;
                        break;
                    case 35:
                        /* "1ra Q DIC" */
                        InitialMonth = 12;
                        FirstFortnight = true;
                        break;
                    case 36:
                        /* "2da Q DIC" */
                        InitialMonth = 12;
                        SecondFortnight = true;
                        break;
                    // Bimonthly periods set InitialMonth to the first month of the pair: code 37+k
                    // starts at month 2k+1, so 42 starts at month 11.
                    case 37:
                        /* "1er BIM ENE/FEB" */
                        Bimonthly = true;
                        InitialMonth = 1;
                        break;
                    case 38:
                        /* "2do BIM MAR/ABR" */
                        Bimonthly = true;
                        InitialMonth = 3;
                        break;
                    case 39:
                        /* "3er BIM MAY/JUN" */
                        Bimonthly = true;
                        InitialMonth = 5;
                        break;
                    case 40:
                        /* "4to BIM JUL/AGO" */
                        Bimonthly = true;
                        InitialMonth = 7;
                        break;
                    case 41:
                        /* "5to BIM SEP/OCT" */
                        Bimonthly = true;
                        InitialMonth = 9;
                        break;
                    case 42:
                        /* "6to BIM NOV/DIC" */
                        Bimonthly = true;
                        InitialMonth = 11;
                        break;
                }
            }
        }
    }
}
