/*
 * Manages the transport-service contacts of one entity, whose id comes from the IdEntidad query
 * string, with a form for transport type, executive, phone, email and an active flag over a paged
 * DataGrid. Page_Load sets the culture and resources on every request, but it only checks
 * permissions, fills the combo and lists services on the first load. The hidden txtBusqueda flag
 * decides whether DesplegarServicios filters by the form fields or lists everything, and the
 * buttons set it before they rebind. Selecting a row copies its cells into the form, and
 * btnAplicar_Click saves the form and reloads the list. Each handler catches only
 * SupplyTrackValidationException and shows it through the custom validator.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Configuration;
using System.Web.Security;
using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Clase web para Servicios
    /// </summary>
	public class Servicios : SupplyTrackPage 
    {
        protected System.Web.UI.WebControls.ValidationSummary valServicios;
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.ScriptManager scriptManager;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
		protected System.Web.UI.UpdatePanel updData;
		protected System.Web.UI.WebControls.Label lblRazonSocial;
		protected System.Web.UI.WebControls.DropDownList cboTipoTransporte;
		protected System.Web.UI.WebControls.CompareValidator compTipoTransporte;
		protected System.Web.UI.WebControls.TextBox txtEjecutivo;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqEjecutivo;
		protected System.Web.UI.WebControls.TextBox txtTelefono;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqTelefono;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqEmail;
		protected System.Web.UI.WebControls.RegularExpressionValidator regEmail;
		protected System.Web.UI.WebControls.CheckBox chkActivo;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnBuscar;
		/// <summary>
		/// Holds the id of the row being edited. Empty means a new record, which btnAplicar_Click
		/// sends as Int32.MinValue.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdServicio;
        /// <summary>
        /// Every catch block sets this validator's message and marks it invalid, so validation
        /// errors from the business layer show up like field errors.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cust;
		/// <summary>
		/// Search-mode flag kept across postbacks: "1" means filter by the form fields, and any
		/// other value means the unfiltered list.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtBusqueda;
		protected System.Web.UI.WebControls.Label lblResultado;
		protected System.Web.UI.UpdatePanel updGrid;
		protected System.Web.UI.HtmlControls.HtmlTable tblServices;
		protected System.Web.UI.WebControls.DataGrid grdServicios;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            try
            {
                //Configuramos la cultura del hilo
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                // The culture is read from the session on every request. CreateSpecificCulture
                // makes a full culture for formatting, while the UI culture decides which resource
                // strings LocRM returns.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                // LocRM is rebuilt on postbacks too, because grdServicios_ItemDataBound reads it
                // whenever the grid rebinds. Without it the select links would keep no localized
                // text.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    grdServicios.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdServicios.Columns[1].HeaderText = LocRM.GetString("TipoTransporte");
                    grdServicios.Columns[2].HeaderText = LocRM.GetString("Ejecutivo");
                    grdServicios.Columns[3].HeaderText = LocRM.GetString("Telefono");
                    grdServicios.Columns[4].HeaderText = LocRM.GetString("Email");

                    chkActivo.Text = LocRM.GetString("Activo");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    compTipoTransporte.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqEjecutivo.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqTelefono.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqEmail.ErrorMessage = LocRM.GetString("reqRequerido");
                    regEmail.ErrorMessage = LocRM.GetString("regIncorrecto");

                    // Restricciones runs before any data is loaded, so a user without view
                    // permission is redirected before the database is queried.
                    Restricciones();

                    // Takes the first row of the entity lookup. A missing or non-numeric IdEntidad
                    // makes int.Parse throw, and that exception is not caught by the handler
                    // below.
                    DataRow dr = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"])).Tables[0].Rows[0];
                    lblRazonSocial.Text = dr["RazonSocial"].ToString();

                    DataView dvTipoTransporte = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue,
                        (int)EnumCatalogos.TIPOSTRANSPORTE, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    // The combo is bound to a DataView, so the sort by name applies to the items.
                    dvTipoTransporte.Sort = " nombre asc ";
                    cboTipoTransporte.DataTextField = "Nombre";
                    cboTipoTransporte.DataValueField = "IdCatalogo";
                    cboTipoTransporte.DataSource = dvTipoTransporte;
                    cboTipoTransporte.DataBind();
                    // A placeholder item with value "-1" is appended after binding and selected.
                    // Elsewhere "-1" means no transport type, both for clearing and for search
                    // filtering.
                    cboTipoTransporte.Items.Add("(------)");
                    cboTipoTransporte.Items[cboTipoTransporte.Items.Count - 1].Value = "-1";
                    cboTipoTransporte.SelectedValue = "-1";

                    // txtBusqueda has not been set to "1" on the first load, so this takes the
                    // unfiltered branch.
                    DesplegarServicios();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//Page_Load

		protected void grdServicios_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            try
            {
                // Cells 5 to 7 come after the five columns whose headers Page_Load localizes, and
                // they hold the service id, the transport type id and the active flag.
                txtIdServicio.Value = grdServicios.SelectedItem.Cells[5].Text;
                cboTipoTransporte.SelectedValue = grdServicios.SelectedItem.Cells[6].Text;
                txtEjecutivo.Text = grdServicios.SelectedItem.Cells[2].Text;
                txtTelefono.Text = grdServicios.SelectedItem.Cells[3].Text;
                txtEmail.Text = grdServicios.SelectedItem.Cells[4].Text;
                // bool.Parse needs the cell text to be "True" or "False". The checkbox is shown
                // only when an existing row is being edited.
                chkActivo.Checked = bool.Parse(grdServicios.SelectedItem.Cells[7].Text);
                chkActivo.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//grdServicios_SelectedIndexChanged

		private void grdServicios_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
            try
            {
                LimpiarControles();
                // The fields are cleared before the page changes. In search mode the rebind then
                // filters by the cleared values: no transport type, an empty executive and active
                // checked.
                grdServicios.CurrentPageIndex = e.NewPageIndex;
                DesplegarServicios();
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//grdServicios_PageIndexChanged

        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid table is hidden for entering a new service. DesplegarServicios shows it
                // again on the next rebind that returns rows.
                tblServices.Visible = false;
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {

                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

		protected void btnAplicar_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Client-side validation may be skipped, so the validators are checked again on
                // the server before saving.
                if (!Page.IsValid)
                    return;

                // Permission 947 is checked again here, not only in Restricciones, because that
                // check runs only on the first load. A user without it gets the button disabled
                // and nothing is saved.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("947")))
                {
                    btnAplicar.Enabled = false;
                    return;
                }

                // Int32.MinValue is the id sent when nothing is selected, as for a new service.
                // Otherwise the hidden field's id is passed to update the existing one.
                Int32 idServicio = Int32.MinValue;
                if (!txtIdServicio.Value.Equals(string.Empty))
                    idServicio = Int32.Parse(txtIdServicio.Value);

                // Aplicar returns a record id, which is written back into the hidden field.
                // LimpiarControles below clears that field again after the rebind.
                txtIdServicio.Value = clsServiciosTransporte.Aplicar(
                    ApplicationSettings.ConnectionString,
                    idServicio,
                    Int32.Parse(Request.QueryString["IdEntidad"].ToString()),
                    Int32.Parse(cboTipoTransporte.SelectedValue),
                    txtEjecutivo.Text.Trim(),
                    txtTelefono.Text.Trim(),
                    txtEmail.Text.Trim(),
                    chkActivo.Checked).ToString();

                // After a save the page drops search mode, clears the selection and goes to the
                // first page, so the rebind shows the full list including the saved service.
                txtBusqueda.Value = "0";
                grdServicios.SelectedIndex = -1;
                grdServicios.CurrentPageIndex = 0;
                DesplegarServicios();
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//btnAplicar_Click

		protected void btnBuscar_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Search mode makes DesplegarServicios read the current form fields as filters.
                // The page index is reset because the filtered set may have fewer pages than the
                // current index.
                txtBusqueda.Value = "1";
                grdServicios.SelectedIndex = -1;
                grdServicios.CurrentPageIndex = 0;
                DesplegarServicios();
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//btnBuscar_Click


        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so the paging and item-bound handlers
            // are attached before any grid events are raised.
            base.OnInit(e);
        }
		
		/// <summary>
		///		Método requerido para admitir el Diseñador, no se puede modificar
		///		el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
        {
            this.grdServicios.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdServicios_PageIndexChanged);
            this.grdServicios.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdServicios_ItemDataBound);
        }
		#endregion

		/// <summary>
		/// Brings the form back to its new-record state: no id, the "-1" placeholder, empty text,
		/// and active checked but hidden. It also clears the grid selection.
		/// </summary>
		private void LimpiarControles()
		{
			txtIdServicio.Value = string.Empty;
			cboTipoTransporte.SelectedValue = "-1";
			txtEjecutivo.Text = string.Empty;
			txtTelefono.Text = string.Empty;
			txtEmail.Text = string.Empty;
			chkActivo.Checked = true;
			chkActivo.Visible = false;
			grdServicios.SelectedIndex = -1;
		}//LimpiarControles

		private void DesplegarServicios()
		{
            try
            {
                // Search mode passes the transport type, executive and active flag as filters. The
                // other branch calls an overload with two fixed true arguments.
                if (txtBusqueda.Value.Equals("1"))
                {
                    // Int32.MinValue is passed when the placeholder "-1" is selected. For example,
                    // with the placeholder chosen and executive "Ana", only the executive and
                    // active values narrow the search.
                    Int32 TT = Int32.MinValue;
                    if (!cboTipoTransporte.SelectedValue.Equals("-1"))
                        TT = Int32.Parse(cboTipoTransporte.SelectedValue);

                    grdServicios.DataSource = clsServiciosTransporte.Consultar(
                        ApplicationSettings.ConnectionString,
                        Int32.Parse(Request.QueryString["IdEntidad"].ToString()),
                        TT,
                        txtEjecutivo.Text.Trim(),
                        chkActivo.Checked, Session["culture"].ToString());
                }
                else
                {
                    grdServicios.DataSource = clsServiciosTransporte.Consultar(
                        ApplicationSettings.ConnectionString,
                        Int32.Parse(Request.QueryString["IdEntidad"].ToString()),
                        true,
                        true, Session["culture"].ToString());
                }
                grdServicios.DataBind();
                // The table is shown only when the current page has at least one row, so an empty
                // result hides it.
                tblServices.Visible = grdServicios.Items.Count > 0;
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//DesplegarServicios

		private void Restricciones()
		{
			// Permission 948 is needed to open the page at all. Response.Redirect(string) ends the
			// response, so the 947 check below runs only for users who pass.
			if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("948")))
				Response.Redirect("noacceso.aspx?OcultarMenu=1");
			if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("947")))
				btnAplicar.Enabled = false;

		}//Restricciones

		private void grdServicios_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
            try
            {
                // Only data rows have a select link in cell 0. Header, footer and pager items are
                // skipped, because their first cell holds no LinkButton.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem ||
                    e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // The null guard skips relabeling when the grid binds before LocRM has been
                    // created on this request.
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
		}//grdServicios_ItemDataBound
	}//Servicios
}
