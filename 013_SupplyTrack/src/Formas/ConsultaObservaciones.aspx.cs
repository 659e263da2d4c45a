/*
 * Lists observation catalog entries so one can be picked, and lets permitted users create a new
 * one. Page_Load checks permissions, localizes texts and queries the entries filtered by the query
 * string's search text, document type and active flag. It binds them to grdObservaciones and keeps
 * the table and the sort order in view state. Paging and sorting rebuild a DataView from that
 * saved table instead of querying again. Selecting a row or saving a new entry registers a startup
 * script that calls the client function SetValue with id, name and description.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Formas
{
    public partial class ConsultaObservaciones : SupplyTrackPage
    {
        #region Variables
            protected System.Web.UI.WebControls.DataGrid grdParte;
            /// <summary>
            /// Rebuilt in Page_Load on each request; the item-bound handler checks it for null
            /// before use.
            /// </summary>
            protected ResourceManager LocRM;
            protected System.Web.UI.HtmlControls.HtmlGenericControl h1Titulo;
            protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
            protected System.Web.UI.HtmlControls.HtmlTable tblNuevo;
            protected System.Web.UI.WebControls.TextBox txtNombre;
            protected System.Web.UI.WebControls.RequiredFieldValidator reqNombre;
            protected System.Web.UI.WebControls.TextBox txtDescripcion;
            protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
            protected System.Web.UI.WebControls.TextBox txtName;
            protected System.Web.UI.WebControls.RequiredFieldValidator reqName;
            protected System.Web.UI.WebControls.TextBox txtDescription;
            protected System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
            protected System.Web.UI.WebControls.Button btnAplicar;
            protected System.Web.UI.WebControls.DataGrid grdObservaciones;
            protected System.Web.UI.WebControls.Button Nuevo;
            protected System.Web.UI.WebControls.CustomValidator custError;
            protected System.Web.UI.WebControls.ValidationSummary valError;
        #endregion
        #region Page_Load       
            protected void Page_Load(object sender, System.EventArgs e)
            {
                try
                {
                    // The new-entry table is hidden on every request, so it shows only in the
                    // response to a Nuevo click: Page_Load runs before the click handler, which
                    // turns it back on.
                    tblNuevo.Visible = false;
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                    LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                    if (!this.IsPostBack)
                    {
                        // The user is redirected unless they hold both permissions; missing either
                        // one is enough.
                        if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ConsultarObservacionesSecuencia).ToString()) == false || new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.TOARefusalCodes).ToString()) == false)
                        {
                            Response.Redirect("noacceso.aspx?OcultarMenu=1");
                        }
                        // Without the creation permission, both the new and the apply buttons stay
                        // disabled; the list can still be browsed.
                        if (new BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.CreacionObservacionesSecuencia).ToString()) == false)
                        {
                            btnAplicar.Enabled = false;
                            Nuevo.Enabled = false;
                        }
                        reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");				
                        reqNombre.ToolTip = LocRM.GetString("reqRequerido1");
                        reqName.ErrorMessage = LocRM.GetString("reqRequerido");				
                        reqName.ToolTip = LocRM.GetString("reqRequerido1");
                        reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");				
                        reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                        reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");				
                        reqDescription.ToolTip = LocRM.GetString("reqRequerido1");
                        // Column 1 gets no header here; on selection its cell text is sent as the
                        // first SetValue argument, the same position that carries the new id after
                        // a save.
                        grdObservaciones.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                        grdObservaciones.Columns[2].HeaderText = LocRM.GetString("Nombre");
                        grdObservaciones.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                        btnAplicar.Text = LocRM.GetString("Aplicar");
                        Nuevo.Text = LocRM.GetString("Nuevo");
                        // An empty sort expression leaves a DataView in table order, so paging
                        // before any sort keeps the query's order.
                        this.ViewState.Add("Orden", string.Empty);
                        // The null entry is replaced with the bound table once the query has run.
                        this.ViewState.Add("tblObservaciones",null);
                        string stringConexion = ApplicationSettings.ConnectionString;
                        string culture = Session["culture"].ToString();
                        string buscar = string.Empty;
                        if (Request.QueryString["text2Consult"] != null)
                            buscar = Request.QueryString["text2Consult"];
                        string tipoDocumento = string.Empty;
                        if (Request.QueryString["tipoDocumento"] != null)
                            tipoDocumento = Request.QueryString["tipoDocumento"];
                        bool activo = true;
                        // Only the exact text "false" turns the filter to inactive; "False", "0"
                        // or any other value keeps it true.
                        if (Request.QueryString["Activo"] != null)
                            if (Request.QueryString["Activo"].ToString().Equals("false"))
                                activo = false;
                        DataTable tblObservaciones = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarObservaciones(stringConexion, buscar, tipoDocumento, activo, culture).Tables[0];
                        grdObservaciones.DataSource = tblObservaciones;
                        grdObservaciones.DataBind();
                        // Keeping the table in view state lets later postbacks page and sort
                        // without a new query; the table travels with the page on every round
                        // trip.
                        this.ViewState["tblObservaciones"] = tblObservaciones;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }
        #endregion

        protected void grdObservaciones_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Cells 1 to 3 are read from the selected row and passed as id, name and
                // description.
                string js = "<script>javascript:SetValue('" + grdObservaciones.SelectedItem.Cells[1].Text + "', '" + grdObservaciones.SelectedItem.Cells[2].Text + "', '" + grdObservaciones.SelectedItem.Cells[3].Text + "');</script>";
                // With the same type and key "my", only one startup script is registered per
                // request.
                ClientScript.RegisterStartupScript(this.GetType(), "my", js);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.IsValid = false;
                custError.ErrorMessage = ex.Message;
            }
        }
        #region Eventos del datagrid

            private void grdObservaciones_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
            {
                try
                {
                    // The new page is bound through a DataView with the saved sort, so the page
                    // reflects the last sort the user chose.
                    grdObservaciones.CurrentPageIndex = e.NewPageIndex;
                    DataView dvSorted = new DataView((DataTable)this.ViewState["tblObservaciones"]);
                    dvSorted.Sort = this.ViewState["Orden"].ToString();
                    grdObservaciones.DataSource = dvSorted;
                    grdObservaciones.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }

            private void grdObservaciones_SortCommand(object source, DataGridSortCommandEventArgs e)
            {
                try
                {
                    // Sorting clears the selection and saves the expression for later paging; the
                    // current page index is kept as it is.
                    grdObservaciones.SelectedIndex = -1;
                    DataView dvSorted = new DataView((DataTable)this.ViewState["tblObservaciones"]);
                    dvSorted.Sort = e.SortExpression;
                    this.ViewState["Orden"] = e.SortExpression;
                    grdObservaciones.DataSource = dvSorted;
                    grdObservaciones.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }

            #endregion

            protected void btnAplicar_Click(object sender, System.EventArgs e)
            {
                try
                {
                    // The Spanish name gets the document type in parentheses, e.g. "Daño" with
                    // tipoDocumento "OC" is saved as "Daño (OC)", while the English name and both
                    // trimmed descriptions are saved as typed; a missing tipoDocumento makes
                    // ToString throw, outside the caught exception type.
                    int idObservacion = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Aplicar(ApplicationSettings.ConnectionString, Int32.MinValue, 4, txtNombre.Text + " (" + Request.QueryString["tipoDocumento"].ToString() + ")", txtName.Text, txtDescripcion.Text.Trim(), txtDescription.Text.Trim(), true, null, string.Empty, Request.QueryString["tipoDocumento"].ToString());
                    string nom = "", desc = "";
                    // The first two letters of the session culture choose which texts go back:
                    // "es-MX" returns the Spanish fields, "en-US" the English ones.
                    if (Session["culture"].ToString().Substring(0, 2) == "es")
                    {
                        nom = txtNombre.Text.Trim();
                        desc = txtDescripcion.Text.Trim();
                    }
                    else
                    {
                        nom = txtName.Text.Trim();
                        desc = txtDescription.Text.Trim();
                    }
                    // The returned name and description are the trimmed texts without the
                    // document-type suffix, escaped for a JavaScript string literal.
                    string js = "<script>javascript:SetValue('" + idObservacion.ToString() + "', '" + HttpUtility.JavaScriptStringEncode(nom) + "', '" + HttpUtility.JavaScriptStringEncode(desc) + "');</script>";
                    ClientScript.RegisterStartupScript(this.GetType(), "my", js);
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }

            protected void Nuevo_Click(object sender, System.EventArgs e)
            {
                try
                {
                    // The table appears only for this response, because the next Page_Load hides
                    // it again.
                    tblNuevo.Visible = true;
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }

            private void grdObservaciones_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
            {
                try
                {
                    // Only data rows get the localized "Seleccionar" caption; headers, footers and
                    // pager rows are left alone.
                    switch (e.Item.ItemType)
                    {
                        case ListItemType.Item:
                        case ListItemType.AlternatingItem:
                        case ListItemType.SelectedItem:
                            // Column 0 must render a LinkButton as its first control, or the cast
                            // throws.
                            if (LocRM != null)
                                ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                            break;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    custError.IsValid = false;
                    custError.ErrorMessage = ex.Message;
                }
            }

            private void VerificarSesion()
            {
                if (Session["IdCompania"] == null)
                    Response.Write(LocRM.GetString("SesionCaducada"));
            }
        
        #region Código generado por el Diseñador de Web Forms

            ///		Método necesario para admitir el Diseñador. No se puede modificar
            ///		el contenido del método con el editor de código.
            override protected void OnInit(EventArgs e)
            {
                InitializeComponent();
                base.OnInit(e);
            }
		
            /// <summary>
            /// These handlers are private, so they have to be attached here in code; markup cannot
            /// bind to private methods.
            /// </summary>
            private void InitializeComponent()
            {    
                this.grdObservaciones.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdObservaciones_PageIndexChanged);
                this.grdObservaciones.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdObservaciones_SortCommand);
                this.grdObservaciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdObservaciones_ItemDataBound);
            }
        #endregion      
    }
}
