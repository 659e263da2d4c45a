/*
 * Code-behind for a page that edits one per-company web service setting, the Pagados flag. On
 * every request Page_Load sets the thread cultures from the session and builds a resource manager
 * for localized text. On the first load only, it checks the user's role, labels the controls,
 * restores the flag from the stored configuration and fills the location list. btnAplicar_Click
 * writes the checkbox back for the session company. Both handlers catch
 * SupplyTrackValidationException and show its message through the custom validator.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public class ConfigurarServicioWeb : SupplyTrackPage
    {
        /// <summary>
        /// These protected fields are bound by ID to the controls declared in the page markup.
        /// </summary>
        protected HtmlTableCell tdCeldaIzq;
        protected DropDownList cmbUbicacionesCompania;
        protected CheckBox chkSAAIM3;
        protected CheckBox chkAutorizados;
        protected CheckBox chkPagados;
        protected Button btnAplicar;
        protected ValidationSummary ValidationSummary;
        protected CustomValidator cust;
        protected HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Page_Load creates this on each request from the resource base name in the AppStrings
        /// setting.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both cultures come from Session["culture"] and are set before any resource
                // lookup, on postbacks too, so localized text follows the user's session language.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    // Role "995" gates the page; Response.Redirect ends the request by throwing
                    // ThreadAbortException, so the rest of the block does not run for denied users
                    // and the catch below does not intercept it.
                    if (!new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("995"))
                        Response.Redirect("noacceso.aspx");

                    chkSAAIM3.Text = LocRM.GetString("PedimentosConSAAIM3");
                    chkAutorizados.Text = LocRM.GetString("PedimentosAutorizados");
                    chkPagados.Text = LocRM.GetString("PedimentosPagados");
                    btnAplicar.Text = LocRM.GetString("Aplicar");

                    // Row 0 must exist and its Pagados column must parse as a Boolean; otherwise
                    // the exception thrown is not a SupplyTrackValidationException and escapes the
                    // catch.
                    DataTable dtPedimentos = clsPrepedimento.ConsultarConfiguracionServicioWeb(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()));

                    // This only turns the checkbox on and never clears it.
                    if (bool.Parse(dtPedimentos.Rows[0]["Pagados"].ToString()))
                    {
                        chkPagados.Checked = true;
                    }

                    llenarcmbUbicacion(int.Parse(Session["IdCompania"].ToString()));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Marking the CustomValidator invalid with the exception text lets the
                // ValidationSummary show it on the page.
                cust.ErrorMessage = ex.Message as string;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Sends only chkPagados.Checked for the session company; because Page_Load skips its
        /// first-load block on postback, the checkbox keeps the value the user chose.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                clsPrepedimento.AplicarConfiguracionServicioWeb(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), chkPagados.Checked);
                  
               
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message as string;
                cust.IsValid = false;
            }
        }


        /// <summary>
        /// Binds the company's locations, queried with the session culture, from the first table of
        /// the returned data set.
        /// </summary>
        private void llenarcmbUbicacion(int IdCompania)
        {
            
                DataTable tblTabla;
                string strCadenaConexion = ApplicationSettings.ConnectionString;
                tblTabla = clsUbicacion.Consultar(ApplicationSettings.ConnectionString, IdCompania, true, Session["culture"].ToString()).Tables[0];
    
                LlenarCombo(cmbUbicacionesCompania, tblTabla, "DescripcionyCiudad", "IdUbicacion");

        }


        /// <summary>
        /// The text and value fields must be set before DataBind, which reads them when it builds
        /// the list items.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so anything it wires is in place when Init
        /// is raised.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion

    }
}
