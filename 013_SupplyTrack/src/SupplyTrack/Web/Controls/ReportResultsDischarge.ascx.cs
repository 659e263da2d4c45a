/*
 * Builds an inventory discharge report from a set of radio-button and text filters. Page_Load
 * fills the company drop-down with the entities tied to the logged-in user, and the CheckedChanged
 * handlers switch the two groups of filter boxes on and off. getDataTableReport turns the current
 * control state into sixteen parameters for the ST_ResultDischargeReport stored procedure.
 * GenerateDataSource returns that table without its internal columns, while GeneratePreparedReport
 * puts the full table into a report object whose layout depends on the output format and the
 * movement buttons. Only enabled, non-empty boxes reach the query, so the enable state set by the
 * handlers decides which filters apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web;
using System.Data;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportResultDischarge : ReportControl
    {
        protected System.Web.UI.WebControls.RadioButton rdbCompany;
        protected System.Web.UI.WebControls.DropDownList ddlCompany;
        protected System.Web.UI.WebControls.RadioButton rdbRFC;
        protected System.Web.UI.WebControls.RadioButton rdbImportacion;
        protected System.Web.UI.WebControls.RadioButton rdbExportacion;
        protected System.Web.UI.WebControls.RadioButton rdbTransferProof;
        protected System.Web.UI.WebControls.RadioButton rdbDomesticSales;
        protected System.Web.UI.WebControls.RadioButton rdbDestruction;
        protected System.Web.UI.WebControls.RadioButton rdbGeneral;
        protected System.Web.UI.WebControls.RadioButton rdbListado;
        protected System.Web.UI.WebControls.RadioButton rdbEspecifico;
        protected System.Web.UI.WebControls.RadioButton rdbSistema;
        protected System.Web.UI.WebControls.RadioButton rdbRegularizacion;
        protected System.Web.UI.WebControls.TextBox dtpFechaInicio;
        protected DrameTec.Calendar2.Calendar calInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected System.Web.UI.WebControls.TextBox dtpFechaFin;
        protected DrameTec.Calendar2.Calendar calendar10;
        protected AjaxControlToolkit.MaskedEditExtender meeFinalUpcommingRelease;
        protected AjaxControlToolkit.MaskedEditValidator mevFinalUpcommingRelease;
        protected System.Web.UI.WebControls.TextBox txtClave;
        protected System.Web.UI.WebControls.TextBox txtFraccion;
        protected System.Web.UI.WebControls.TextBox txtPatente;
        protected System.Web.UI.WebControls.TextBox txtPedimento;
        protected System.Web.UI.WebControls.TextBox txtMaterial;
        protected System.Web.UI.WebControls.TextBox txtAduana;
        protected System.Web.UI.WebControls.TextBox txtFolioCTM;

        #region Properties

        /// <summary>
        /// Assigned from LoginInfo.CurrentLoginInfo in Page_Load, getRFC and getRazonsocial
        /// immediately before each of them reads it.
        /// </summary>
        private static LoginInfo li;
        #endregion
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;

            // The first load matches list mode, the same state rdbListado_OnCheckedChanged sets:
            // the date range, txtClave, txtFraccion and txtMaterial are on, and txtPatente,
            // txtPedimento, txtAduana and txtFolioCTM are off. Later postbacks keep whatever the
            // handlers set.
            if (!IsPostBack)
            {
                dtpFechaInicio.Enabled = true;
                dtpFechaFin.Enabled = true;
                txtClave.Enabled = true;
                txtFraccion.Enabled = true;
                txtMaterial.Enabled = true;
                txtPatente.Enabled = false;
                txtPedimento.Enabled = false;
                txtAduana.Enabled = false;
                txtFolioCTM.Enabled = false;


                // The entities come from SelectEntityByUser, filtered by the current login name,
                // and they are bound to ddlCompany only on the first load.
                EntidadBLL itemEntityEntidad = new EntidadBLL(new LoginInfo());
                EntidadFinder itemEntidadFinderEntidad = new EntidadFinder();
                IList<Entidad> ListEntity = new List<Entidad>();
                List<Entidad> ResultListEntity = new List<Entidad>();

                itemEntidadFinderEntidad.Login = li.Login;
                ListEntity = itemEntityEntidad.SelectEntityByUser(itemEntidadFinderEntidad);



                foreach (Entidad item in ListEntity)
                {
                    // Prefixes the display text with the entity number, so an entity numbered 12
                    // named "Example" shows as "12 / Example". The items returned by
                    // SelectEntityByUser are changed in place.
                    item.RazonSocial = item.NumeroEntidad + " / " + item.RazonSocial;
                    ResultListEntity.Add(item);
                }

                ddlCompany.DataSource = ResultListEntity;
                ddlCompany.DataTextField = "RazonSocial";
                // The selected value is the entity id. getRazonsocial and the @IdCompania
                // parameter both convert it with Convert.ToInt32.
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();


            }
        }
        public override SupplyTrack.Tools.ReportModule Module
        {
            get
            {
                return SupplyTrack.Tools.ReportModule.Inventories;
            }
        }
        public override string ReportTitle
        {
            get
            {
                return "Inventory movement report";
            }
        }
        public override String ReportVirtualPath
        {
            get
            {
                return null;
            }
        }
        #endregion

        protected void on_rdnBtnChangeC(object sender, System.EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }

        protected void on_rdnBtnChangeR(object sender, System.EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }

        #region Methods
        /// <summary>
        /// Resets the radio groups to import, general and list, blanks every text box and sets both
        /// calendars to DateTime.MinValue. The enabled state of the filter boxes is left as it was,
        /// because setting Checked here runs no CheckedChanged handler.
        /// </summary>
        public override void ClearFields()
        {
            rdbImportacion.Checked = true;
            rdbGeneral.Checked = true;
            rdbListado.Checked = true;
            dtpFechaInicio.Text = string.Empty;
            dtpFechaFin.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calendar10.SelectedDate = DateTime.MinValue;
            txtClave.Text = string.Empty;
            txtFraccion.Text = string.Empty;
            txtPatente.Text = string.Empty;
            txtPedimento.Text = string.Empty;
            txtMaterial.Text = string.Empty;
            txtAduana.Text = string.Empty;
            txtFolioCTM.Text = string.Empty;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            return null;
        }

        /// <summary>
        /// Runs the same query as the printed report, then drops the key, unit quantity, material
        /// name and "%"-prefixed columns listed below before returning the table inside a new
        /// DataSet.
        /// </summary>
        public override System.Data.DataSet GenerateDataSource()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            LoginInfo li = LoginInfo.CurrentLoginInfo;

            dt = getDataTableReport();
            string[] removeCols = { "H_Key", "H_CantidadUnidad", "D_MaterialNombre", "%COMERCIAL", "%ValorComercial", "%ValorAduana", "%Tasa", "%ADUANA", "%ADV", "%TOTALQTY", "%FREQUIRED", "%FSCRAP", "%FWASTE" };
            SupplyTrack.Tools.DataSetHelper.RemoveColumns(dt, removeCols);
            // DataSet.Tables.Add throws for a table that already belongs to another DataSet, so a
            // copy with no owner is added instead.
            System.Data.DataTable dt2 = dt.Copy();
            ds.Tables.Add(dt2);
            return ds;
        }

        public override ReportFormat[] GetAvailableFormats()
        {
            return base.GetAvailableFormats();
        }

        /// <summary>
        /// Picks the report layout, then fills it with the full table from getDataTableReport and
        /// with header data from the logged-in user's company. That company is loaded by IdCompany,
        /// not from the drop-down choice.
        /// </summary>
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(SupplyTrack.Tools.ReportFormat format)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            Entidad itemEntidadReporte = new Entidad();
            EntidadBLL itemEntidadBLLReporte = new EntidadBLL(loginInfo);
            System.Data.DataTable dt = new System.Data.DataTable();
            itemEntidadReporte = itemEntidadBLLReporte.Select(loginInfo.IdCompany);
            dt = getDataTableReport();

            string reportFormat = ReportTool.ReportFormatToPreparedReportFormat(format);


            global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive rep = null;

            // Excel output always uses the Excel layout, whatever movement is chosen. For other
            // formats, the transfer, domestic-sales and destruction buttons each pick their own
            // layout, and import or export fall through to the parameterless constructor. Example:
            // a non-Excel format with rdbDestruction checked takes the destruction layout.
            if (reportFormat == "Excel")
            {
                rep = new global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive("ReconciliationResultsPositive_ReportExcel.rdlc");
            }
            else if (reportFormat != "Excel" && rdbTransferProof.Checked)
            {
                rep = new global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive("ReconciliationResultSPositive_ReportCTM.rdlc");
            }
            else if (reportFormat != "Excel" && rdbDomesticSales.Checked)
            {
                rep = new global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive("ReconciliationResultSPositive_ReportSales.rdlc");
            }
            else if (reportFormat != "Excel" && rdbDestruction.Checked)
            {
                rep = new global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive("ReconciliationResultSPositive_ReportDestruction.rdlc");
            }
            else
            {
                rep = new global::InventoryEngine.Shared.Reports.ReconciliationResultsPositive();
            }
            string RFC_K63;
            string RazonSoial_J15;

            if (rdbCompany.Checked)
            {
                RazonSoial_J15 = getRazonsocial();  //Filtro por Compañia
                RFC_K63 = itemEntidadReporte.RFC;
            }
            else
            {
                RazonSoial_J15 = itemEntidadReporte.RazonSocial;    //Filtro por RFC (Representa una compañia)
                RFC_K63 = getRFC();
            }

            // MovementType is null if none of the five movement buttons is checked.
            string Movement_I17 = getMovementType();

            rep.Items = dt;
            rep.CompanyName = itemEntidadReporte.RazonSocial;
            rep.CompanyTaxID = itemEntidadReporte.RFC;
            rep.ReportDate = System.DateTime.Now;
            // OperationType is fixed at 1 here, independent of the import/export choice that sets
            // @TipoOperacion.
            rep.OperationType = 1;
            ((Brimelor.Shared.Reporting.PreparedReport)rep).ReportFormat = reportFormat;
            rep.MovementType = Movement_I17;
            return rep;
        }

        /// <summary>
        /// Looks up the logged-in user's own company by IdCompany, never the drop-down selection,
        /// and returns the RFC of the first result. It assumes the lookup returns at least one
        /// entity.
        /// </summary>
        public String getRFC()
        {
            String RFC = null;
            li = LoginInfo.CurrentLoginInfo;
            EntidadFinder itemfilterEntidad = new EntidadFinder();

            itemfilterEntidad.IdEntidad = li.IdCompany;

            EntidadBLL ItemEntityBLLExp = new EntidadBLL(li);
            IList<Entidad> EntityResultListExp = ItemEntityBLLExp.SelectentityById(itemfilterEntidad);

            RFC = EntityResultListExp[0].RFC;
            return RFC;
        }

        /// <summary>
        /// Same lookup as getRFC, but keyed by the drop-down's selected entity id and returning
        /// RazonSocial. Convert.ToInt32 throws FormatException when the selected value is an empty
        /// string, and the first result is assumed to exist.
        /// </summary>
        public String getRazonsocial()
        {
            String RazonSocial = null;
            li = LoginInfo.CurrentLoginInfo;
            EntidadFinder itemfilterEntidad = new EntidadFinder();

            itemfilterEntidad.IdEntidad = Convert.ToInt32(ddlCompany.SelectedValue);

            EntidadBLL ItemEntityBLLExp = new EntidadBLL(li);
            IList<Entidad> EntityResultListExp = ItemEntityBLLExp.SelectentityById(itemfilterEntidad);

            RazonSocial = EntityResultListExp[0].RazonSocial;
            return RazonSocial;
        }

        /// <summary>
        /// Translates the control state into the stored procedure's parameters and returns its
        /// result table. A filter box contributes only when it is both enabled and non-empty, so
        /// text left in a box that the list/specific toggle disabled is ignored.
        /// </summary>
        private System.Data.DataTable getDataTableReport()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            int type;
            int idCompañia = li.IdCompany;

            // Import maps to 1. Export, transfer, domestic sales and destruction all map to 2, and
            // the finer distinction travels in @TipoFiltro and @TypeD.
            if (rdbImportacion.Checked)
                type = 1;
            else
                type = 2;

            DateTime? dtpInic = null;
            DateTime? dtFin = null;

            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            if (dtpFechaInicio.Enabled && !string.IsNullOrEmpty(dtpFechaInicio.Text))
                dtpInic = System.DateTime.Parse(dtpFechaInicio.Text);
            if (dtpFechaFin.Enabled && !string.IsNullOrEmpty(dtpFechaFin.Text))
                dtFin = System.DateTime.Parse(dtpFechaFin.Text);

            string aduana = null;
            string numPedimento = null;
            string claveR = null;//Clave Referencia
            string fraccion = null;
            string material = null;
            string Patent = null;
            char TipoFiltro = '\0';
            string TypeDischarge = null;

            if (txtAduana.Enabled && !string.IsNullOrEmpty(txtAduana.Text))
                aduana = txtAduana.Text;
            if (txtPedimento.Enabled && !string.IsNullOrEmpty(txtPedimento.Text))
                numPedimento = txtPedimento.Text;
            if (txtClave.Enabled && !string.IsNullOrEmpty(txtClave.Text))
                claveR = txtClave.Text;
            if (txtFraccion.Enabled && !string.IsNullOrEmpty(txtFraccion.Text))
                fraccion = txtFraccion.Text;
            if (txtMaterial.Enabled && !string.IsNullOrEmpty(txtMaterial.Text))
                material = txtMaterial.Text;
            if (txtPatente.Enabled && !string.IsNullOrEmpty(txtPatente.Text))
                Patent = txtPatente.Text;



            // @TipoFiltro stays the null character unless transfer sets 'T' or domestic sales sets
            // 'F'.
            if (rdbTransferProof.Checked)
            {
                TipoFiltro = 'T';
            }
            else if (rdbDomesticSales.Checked)
            {
                TipoFiltro = 'F';
            }

            // Only destruction sets @TypeD; every other movement sends null.
            if (rdbDestruction.Checked)
            {
                TypeDischarge = "D";
            }
            else
            {
                TypeDischarge = null;
            }
            String Regula = null;
            // There are three outcomes. Regularization with import or export gives "R",
            // regularization unchecked gives null, and regularization with neither import nor
            // export checked gives "N". Example: rdbRegularizacion with rdbDestruction fails the
            // first test and the second, so the result is "N".
            if ((rdbRegularizacion.Checked) && (rdbImportacion.Checked || rdbExportacion.Checked))
            {
                Regula = "R";
            }
            else if (rdbRegularizacion.Checked == false)
            {
                Regula = null;
            }
            else
            {
                Regula = "N";
            }

            string FolioCTM = null;

            if (txtFolioCTM.Enabled && !string.IsNullOrEmpty(txtFolioCTM.Text))
                FolioCTM = txtFolioCTM.Text;

            String Culture = li.Culture;

            // The RFC comes from the logged-in user's company. It is sent only in RFC mode;
            // otherwise @RFC is null.
            String RFC = getRFC();//se envia por parametro el RFC de la compañia
            // Each row is a name/value pair, in the same order as the placeholders in the exec
            // text below. @IdCompania is -1 outside company mode.
            object[,] prms = new object[,]
            {
                {"@TipoOperacion",type},
                {"@TipoFiltro",TipoFiltro},
                {"@IdCompania"  ,rdbCompany.Checked?Convert.ToInt32(ddlCompany.SelectedValue) : -1},
                {"@RFC",rdbRFC.Checked ? RFC  : null},
                {"@TypeD",TypeDischarge},
                {"@Regula",Regula},
                {"@FechaInicio",dtpInic},
                {"@FechaFin",dtFin},
                {"@Patente",Patent},
                {"@NumeroPedimento",numPedimento},
                {"@Aduana",aduana},
                {"@FolioCTM",FolioCTM},
                {"@Clave",claveR},
                {"@Fraccion",fraccion},
                {"@Material",material},
                {"@Culture", Culture}
            };
            string storedProcedureName = @"exec [ST_ResultDischargeReport] @TipoOperacion, @TipoFiltro, @IdCompania,@RFC,@TypeD,@Regula,@FechaInicio,@FechaFin,@Patente,@NumeroPedimento,@Aduana,@FolioCTM,@Clave,@Fraccion,@Material,@Culture";
            dt = SupplyTrack.Tools.DataSetHelper.ExecuteDataTable(storedProcedureName, prms);
            return dt;
        }

        #endregion



        #region evenChangeGeneral
        /// <summary>
        /// List mode applies the date range and the txtClave, txtFraccion and txtMaterial filters.
        /// It disables txtPatente, txtPedimento, txtAduana and txtFolioCTM so getDataTableReport
        /// ignores them.
        /// </summary>
        protected void rdbListado_OnCheckedChanged(object sender, EventArgs e)
        {

            dtpFechaInicio.Enabled = true;
            dtpFechaFin.Enabled = true;
            txtClave.Enabled = true;
            txtFraccion.Enabled = true;
            txtMaterial.Enabled = true;

            txtPatente.Enabled = false;
            txtPedimento.Enabled = false;
            txtAduana.Enabled = false;
            txtFolioCTM.Enabled = false;
        }

        /// <summary>
        /// Specific mode is the mirror image: only txtPatente, txtPedimento, txtAduana and
        /// txtFolioCTM feed the query, and the date range is dropped.
        /// </summary>
        protected void rdbEspecifico_OnCheckedChanged(object sender, EventArgs e)
        {

            dtpFechaInicio.Enabled = false;
            dtpFechaFin.Enabled = false;
            txtClave.Enabled = false;
            txtFraccion.Enabled = false;
            txtMaterial.Enabled = false;

            txtPatente.Enabled = true;
            txtPedimento.Enabled = true;
            txtAduana.Enabled = true;
            txtFolioCTM.Enabled = true;
        }

        /// <summary>
        /// System mode makes specific mode selectable again without changing which filter boxes are
        /// enabled.
        /// </summary>
        protected void rdbSistema_OnCheckedChanged(object sender, EventArgs e)
        {
            rdbEspecifico.Enabled = true;
        }

        /// <summary>
        /// General mode forbids specific mode and forces list mode. The list handler is called
        /// directly because setting Checked from code does not raise CheckedChanged. Without that
        /// call, the specific-mode boxes would stay enabled.
        /// </summary>
        protected void rdbGeneral_OnCheckedChanged(object sender, EventArgs e)
        {
            rdbEspecifico.Enabled = false;
            rdbListado.Checked = true;
            rdbEspecifico.Checked = false;
            rdbListado_OnCheckedChanged(rdbListado, new EventArgs());
        }
        #endregion
        #region MovementD
        /// <summary>
        /// Checks the five movement buttons in this order and returns the label of the first one
        /// checked, or null when none is. The label becomes the report's MovementType.
        /// </summary>
        public String getMovementType()
        {
            String Tipo = null;
            if (rdbImportacion.Checked)
            {
                Tipo = "Importacion";
            }
            else if (rdbExportacion.Checked)
            {
                Tipo = "Exportacion";
            }
            else if (rdbTransferProof.Checked)
            {
                Tipo = "CTM";
            }
            else if (rdbDomesticSales.Checked)
            {
                Tipo = "DomesticSales";
            }
            else if (rdbDestruction.Checked)
            {
                Tipo = "Destruccion";
            }
            return Tipo;
        }
        #endregion
    }
}
