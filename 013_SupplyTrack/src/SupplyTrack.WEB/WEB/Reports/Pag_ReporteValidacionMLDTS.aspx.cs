/*
 * Collects filters for an MLDTS validation report, builds its Excel data and header parameters,
 * and carries the form values across an error round trip. Page_Load rebuilds the document key list
 * on every request. On a first load it also refills fields from session keys that GetFieldValues
 * stores when the URL carries an error parameter, removing each key once used. GetFieldValues sets
 * the static li that GenerateParameters reads, so it must run first. GenerateDataSource maps the
 * field dictionary to ten SQL parameters, calls clsPrepedimento.GetValidacionMLDTSReport and
 * renames the returned tables in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using MELTEMEX.SupplyTrack.Clases;
using Brimelor.Logic;
using Ionic.Zip;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteValidacionMLDTS : SupplyTrack.Controls.ReportPage
    {
        /// <summary>
        /// Static, so shared across requests; assigned in GetFieldValues and read by
        /// GenerateParameters.
        /// </summary>
        private static SupplyTrack.Objects.LoginInfo li;
        protected ResourceManager LocRM;
        protected void Page_Init(object sender, EventArgs e)
        {
            // Registered at Init, so BindEvents() runs in the browser on every load of the page,
            // postbacks included.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "Mask", "BindEvents();", true);
        }

        private string clk;
        /// <summary>
        /// Set to "false" on every load and to "true" only when the saved quantity tolerance is
        /// restored from session.
        /// </summary>
        public string Download
        {
            get
            {
                return clk;
            }
            set
            {
                clk = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //////******* Multi-Language ********//////
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            SupplyTrack.BLL.DischargeScenarioBLL c_ScenarioBLL = new SupplyTrack.BLL.DischargeScenarioBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            SupplyTrack.Objects.DischargeScenarioItemFinder l_ScenarioFinder = new SupplyTrack.Objects.DischargeScenarioItemFinder();
            IList<SupplyTrack.Objects.DischargeScenarioItem> l_Scenario = c_ScenarioBLL.SelectItemFormCodes(l_ScenarioFinder);
            // The list is rebuilt on every request, so the selection is taken by index before
            // clearing and put back after binding; a posted selection survives only while the item
            // order stays the same.
            int selectedIndex = ddlClavePedimento.SelectedIndex;
            ddlClavePedimento.Items.Clear();
            ddlClavePedimento.ClearSelection();
            // AppendDataBoundItems keeps this "-----" entry, with value "0", at index 0 ahead of
            // the bound codes.
            ddlClavePedimento.Items.Add(new ListItem("-----", "0"));
            ddlClavePedimento.AppendDataBoundItems = true;
            ddlClavePedimento.DataSource = l_Scenario;
            // IdCode is the value and CodeView the visible text; GetFieldValues sends the text,
            // not the id.
            ddlClavePedimento.DataValueField = "IdCode"; //En este caso uso el mismo para la busqueda.
            ddlClavePedimento.DataTextField = "CodeView";
            ddlClavePedimento.DataBind();
            // The item whose text is R1 is dropped from the choices after binding.
            ddlClavePedimento.Items.Remove(ddlClavePedimento.Items.FindByText("R1"));
            ddlClavePedimento.SelectedIndex = selectedIndex;
            // A value in the error query parameter is shown by the report control; without one the
            // message is empty.
            AbstractReport1.ErrorMessage = Request.QueryString["error"] != null ? Request.QueryString["error"].ToString() : string.Empty;
            Download = "false";
            // Saved values are applied only on a first load, and each key is removed after use so
            // they are restored only once.
            if (!IsPostBack)
            {
                if (Session["MLDTSNumPed"] != null)
                {
                    this.txtNumeroPedimento.Text = this.Session["MLDTSNumPed"].ToString();
                    this.Session.Remove("MLDTSNumPed");
                }
                if (Session["MLDTSClave"] != null)
                {
                    this.ddlClavePedimento.SelectedValue = this.Session["MLDTSClave"].ToString();
                    this.Session.Remove("MLDTSClave");
                }
                if (Session["MLDTSFechaInicio"] != null)
                {
                    this.dtpFechaInicio.Text = this.Session["MLDTSFechaInicio"].ToString();
                    this.Session.Remove("MLDTSFechaInicio");
                }
                if (Session["MLDTSFechaFinal"] != null)
                {
                    this.dtpFechaFinal.Text = this.Session["MLDTSFechaFinal"].ToString();
                    this.Session.Remove("MLDTSFechaFinal");
                }
                if (Session["MLDTSTipoOp"] != null)
                {
                    // 1 checks import, 2 checks export, and any other number checks all; the value
                    // must be integer text or int.Parse throws.
                    var op = int.Parse(this.Session["MLDTSTipoOp"].ToString());
                    if (op == 1)
                    {
                        this.rdbImpo.Checked = true;
                        this.rdbExpo.Checked = false;
                        this.rdbAll.Checked = false;
                    }
                    else if (op == 2)
                    {
                        this.rdbImpo.Checked = false;
                        this.rdbExpo.Checked = true;
                        this.rdbAll.Checked = false;
                    }
                    else
                    {
                        this.rdbImpo.Checked = false;
                        this.rdbExpo.Checked = false;
                        this.rdbAll.Checked = true;
                    }
                    this.Session.Remove("MLDTSTipoOp");
                }
                if (Session["MLDTSAduan"] != null)
                {
                    this.txtAduanaSeccion.Text = this.Session["MLDTSAduan"].ToString();
                    this.Session.Remove("MLDTSAduan");
                }
                if (Session["MLDTSPat"] != null)
                {
                    this.txtPatente.Text = this.Session["MLDTSPat"].ToString();
                    this.Session.Remove("MLDTSPat");
                }
                if (Session["MLDTSTolVal"] != null)
                {
                    this.txtToleranciaVal.Text = this.Session["MLDTSTolVal"].ToString();
                    this.Session.Remove("MLDTSTolVal");
                }
                if (Session["MLDTSTolCant"] != null)
                {
                    this.txtToleranciaUMC.Text = this.Session["MLDTSTolCant"].ToString();
                    this.Session.Remove("MLDTSTolCant");
                    // Download turns "true" only when this last saved value is present.
                    Download = "true";
                }
            }
        }

        #region Report

        #region Constants

        #endregion

        #region Public Methods

        /// <summary>
        /// Static description of the report: title, rdlc path, and Excel as the only and default
        /// format.
        /// </summary>
        public static string GetReportTitle()
        {
            return "ValidacionMLDTS";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReporteValidacionMLDTS.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Excel };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Each of the ten keys must be present in fields or the indexer throws; the "N" and "0"
        /// values for empty filters come from GetFieldValues.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            String vCnnStr = ApplicationSettings.ConnectionString;
            SqlParameter[] parametros = new SqlParameter[10];
            parametros[0] = new SqlParameter("@NumPedimento", fields["NumPedimento"]);
            parametros[1] = new SqlParameter("@TipoOperacion", fields["TipoOperacion"]);
            parametros[2] = new SqlParameter("@StartDate", fields["FechaInicial"]);
            parametros[3] = new SqlParameter("@EndDate", fields["FechaFinal"]);
            parametros[4] = new SqlParameter("@Patent", fields["Patent"]);
            parametros[5] = new SqlParameter("@Aduan", fields["Aduan"]);
            parametros[6] = new SqlParameter("@ClaveDoc", fields["ClaveDoc"]);
            parametros[7] = new SqlParameter("@ToleranceValor", fields["ToleranceValor"]);
            parametros[8] = new SqlParameter("@ToleranceCantidad", fields["ToleranceCantidad"]);
            parametros[9] = new SqlParameter("@IdCompany", fields["IdCompany"]);

            DataSet vDS = clsPrepedimento.GetValidacionMLDTSReport(vCnnStr, parametros);

            // An empty DataSet fails here; the count below also rejects a result in which 42 or
            // more of the returned tables have no rows.
            if (DataSetHelper.IsEmpty(vDS))
                throw new Exception(global::Resources.SupplyTrack.NoInformationToCreateTheReport);

            int cont = 0;
            foreach (System.Data.DataTable table in vDS.Tables)
            {
                if (table.Rows.Count == 0)
                    cont++;
            }

            if (cont >= 42)
            {
                throw new Exception(global::Resources.SupplyTrack.NoInformationToCreateTheReport);
            }
            int i = 0;
            // Tables are renamed by position regardless of their names: the first becomes DataSet1
            // and the third DataSet3, with a matching namespace.
            foreach (System.Data.DataTable table in vDS.Tables)
            {
                
                    vDS.Tables[i].TableName = "DataSet" + (i+1);
                    vDS.Tables[i].Namespace = "DataSet" + (i + 1);
                    i++;
              
            }

            return vDS;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Both dates are formatted dd/MM/yyyy and joined with a hyphen for PeriodoReporte.
            DateTime dFI = Convert.ToDateTime(fields["FechaInicial"]);
            string dFechaInicio = string.Format("{0:dd/MM/yyyy}", dFI);
            DateTime dFF = Convert.ToDateTime(fields["FechaFinal"]);
            string dFechaFinal = string.Format("{0:dd/MM/yyyy}", dFF);
            // Relies on li having been set by GetFieldValues; its IdCompany selects the company
            // name shown in NombreCompania.
            EntidadBLL c_Entidad = new EntidadBLL(li);
            string dEnti = c_Entidad.selectNombreEntidadByIdEntidad(li.IdCompany);

            parameters.Add("Compania", global::Resources.SupplyTrack.Company);
            parameters.Add("ReportTitle", global::Resources.SupplyTrack.ValidacionMLDTS);
            parameters.Add("Periodo", global::Resources.SupplyTrack.Period);
            parameters.Add("PeriodoReporte", (dFechaInicio + "-" + dFechaFinal));
            parameters.Add("NombreCompania", dEnti);

            return parameters;
        }

        public override void ClearFields()
        {
            // Restores defaults: empty texts, placeholder index 0, minimum calendar dates, all
            // operations, zero tolerances and no error message.
            txtNumeroPedimento.Text = string.Empty;
            ddlClavePedimento.SelectedIndex = 0;
            dtpFechaFinal.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            dtpFechaInicio.Text = string.Empty;
            CalFinalDate.SelectedDate = DateTime.MinValue;
            txtAduanaSeccion.Text = string.Empty;
            txtPatente.Text = string.Empty;
            rdbAll.Checked = true;
            txtToleranciaVal.Text = "0";
            txtToleranciaUMC.Text = "0";
            AbstractReport1.ErrorMessage = string.Empty;
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> vFields = new Dictionary<string, object>();

            li = LoginInfo.CurrentLoginInfo;

            // Starts at 3 (all); the checks run in order, so if several radios read checked, the
            // last one tested wins.
            int tipoOpe = 3;

            if (rdbImpo.Checked)
                tipoOpe = 1;
            if (rdbExpo.Checked)
                tipoOpe = 2;
            if (rdbAll.Checked)
                tipoOpe = 3;


            vFields.Add("IdCompany", li.IdCompany);
            // Empty text filters are sent as "N" and empty tolerances as "0"; the placeholder key
            // is also sent as "N".
            vFields.Add("NumPedimento", (!string.IsNullOrEmpty(txtNumeroPedimento.Text) ? txtNumeroPedimento.Text : "N"));
            // Both date boxes must hold text that Convert.ToDateTime can parse; an empty string
            // throws FormatException.
            vFields.Add("FechaInicial", Convert.ToDateTime(dtpFechaInicio.Text));
            vFields.Add("FechaFinal", Convert.ToDateTime(dtpFechaFinal.Text));
            vFields.Add("TipoOperacion", tipoOpe);
            vFields.Add("Patent", (!string.IsNullOrEmpty(txtPatente.Text) ? txtPatente.Text : "N"));
            // The visible text of the chosen code goes to @ClaveDoc, not its IdCode value.
            vFields.Add("ClaveDoc", (ddlClavePedimento.SelectedValue != "0" ? ddlClavePedimento.SelectedItem.Text : "N"));
            vFields.Add("Aduan", (!string.IsNullOrEmpty(txtAduanaSeccion.Text) ? txtAduanaSeccion.Text : "N"));
            vFields.Add("ToleranceValor", (!string.IsNullOrEmpty(txtToleranciaVal.Text) ? txtToleranciaVal.Text : "0"));
            vFields.Add("ToleranceCantidad", (!string.IsNullOrEmpty(txtToleranciaUMC.Text) ? txtToleranciaUMC.Text : "0"));

            string URL = HttpContext.Current.Request.Url.AbsoluteUri;
            // When the current URL already carries an error parameter, the raw field texts are
            // saved in session under the keys Page_Load reads and removes, so the next first load
            // refills the form.
            if (URL.Contains("?error"))
            {
                this.Session["MLDTSNumPed"] = txtNumeroPedimento.Text;
                this.Session["MLDTSClave"] = ddlClavePedimento.SelectedValue;
                this.Session["MLDTSFechaInicio"] = dtpFechaInicio.Text;
                this.Session["MLDTSFechaFinal"] = dtpFechaFinal.Text;
                this.Session["MLDTSTipoOp"] = tipoOpe.ToString();
                this.Session["MLDTSAduan"] = txtAduanaSeccion.Text;
                this.Session["MLDTSPat"] = txtPatente.Text;
                this.Session["MLDTSTolVal"] = txtToleranciaVal.Text;
                this.Session["MLDTSTolCant"] = txtToleranciaUMC.Text;
            }

            return vFields;
        }

        #endregion Public Methods

        #endregion
    }
}
