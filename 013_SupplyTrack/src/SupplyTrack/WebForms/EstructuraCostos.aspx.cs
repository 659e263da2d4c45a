/*
 * Edits the cost structure of one historical cost record, whose id arrives as IdCostoHistorico in
 * the query string and is kept in ViewState for every data call. The grid lists that record's
 * concept rows plus a computed totals row. The user picks a type (VM or VA), a concept and an
 * amount, and Aplicar inserts or updates the row whose id is held in
 * ViewState["IdEstructuraCostos"]; checked rows can be deleted. After each change CargarGrid
 * reloads the rows, compares the computed total with the model value passed in the query string,
 * and sets the close button to post both totals back to the opening window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;


using System.Configuration;


namespace SupplyTrack.Formas
{
    public class EstructuraCostos : SupplyTrackPage
    {
        #region Forma Codigo

        #region Variables

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.DataGrid grdEstructuraCostos;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;

        /// <summary>
        /// Built fresh in each Page_Load, so it is null only if data binding happens before
        /// Page_Load has run; grdEstructuraCostos_ItemDataBound checks for that.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected System.Web.UI.WebControls.DropDownList cboTipo;
        protected System.Web.UI.WebControls.CompareValidator compTipo;
        protected System.Web.UI.WebControls.DropDownList cboConcepto;
        protected System.Web.UI.WebControls.CompareValidator compConcepto;
        protected System.Web.UI.WebControls.TextBox txtImporte;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqImporte;
        protected System.Web.UI.WebControls.CompareValidator compImporte;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.HtmlControls.HtmlTable tblEncabezado;
        protected System.Web.UI.WebControls.Label lblNumeroParte;
        protected System.Web.UI.WebControls.Label lblVigencia;
        protected System.Web.UI.WebControls.Label lblValorModelo;

        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        
        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {

                // CreateSpecificCulture sets a culture usable for formatting, so every float.Parse
                // and "{0:0.00000}" below follows the session's decimal separator. For example,
                // under a comma culture "12,5" parses as 12.5.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());          
              
                if (!IsPostBack)
                {

                    // The role check runs only on the first request, and Response.Redirect ends
                    // the response. Postbacks rely on having passed this check once.
                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("978"))
                        Response.Redirect("noacceso.aspx");

                    compTipo.ErrorMessage = LocRM.GetString("reqRequerido");
                    compConcepto.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqImporte.ErrorMessage = LocRM.GetString("reqRequerido");
                    compImporte.ErrorMessage = LocRM.GetString("regIncorrecto");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");

                    // Column indexes are fixed throughout the class: 1 holds the type code, 2 the
                    // concept id, 4 and 5 the VM and VA amounts, 6 the model total and 7 the
                    // chkEliminar checkbox.
                    grdEstructuraCostos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdEstructuraCostos.Columns[3].HeaderText = LocRM.GetString("Concepto");               
                    grdEstructuraCostos.Columns[4].HeaderText = LocRM.GetString("ValorMateriales");
                    grdEstructuraCostos.Columns[5].HeaderText = LocRM.GetString("ValorAgregado");
                    grdEstructuraCostos.Columns[6].HeaderText = LocRM.GetString("ValorModelo");               
                    grdEstructuraCostos.Columns[7].HeaderText = LocRM.GetString("Eliminar");

                    // The "-1" placeholder is added last and selected, so no concept list is
                    // loaded until the user chooses VM or VA.
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("ValorMateriales"), "VM"));
                    cboTipo.Items.Add(new ListItem(LocRM.GetString("ValorAgregado"), "VA"));            
                    cboTipo.Items.Add(new ListItem("(------)", "-1"));               
                    cboTipo.SelectedValue = "-1";

                    // A null id means the next Aplicar creates a new row rather than editing a
                    // selected one.
                    this.ViewState.Add("IdEstructuraCostos", null);                
                    this.ViewState.Add("IdCostoHistorico", Request.QueryString["IdCostoHistorico"]);

                    lblNumeroParte.Text = Request.QueryString["Parte"];
                    lblVigencia.Text = Request.QueryString["Vigencia"];
                    // The model value is reformatted to five decimals, so "12.3" shows as
                    // "12.30000". CargarGrid parses this label text again to compare it with the
                    // computed total.
                    lblValorModelo.Text = string.Format("{0:0.00000}", float.Parse(Request.QueryString["ValorModelo"]));                
                    // The header stays hidden until CargarGrid finds at least one row.
                    tblEncabezado.Visible = false;
                    CargarGrid();
                    
                }
            }
            catch (SupplyTrackValidationException err)
            {
                // Only SupplyTrackValidationException is caught; its message is shown through the
                // custom validator, and any other exception propagates.
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }

        #region Event Handlers

        protected void cboTipo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reloading the concepts also resets the concept selection to the "-1"
                // placeholder.
                CargarConceptos(cboTipo.SelectedValue);
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }

        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }

        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The validators must pass before anything is saved; the page then renders
                // unchanged with their messages.
                if (!this.Page.IsValid ) return;

                string strConexion;
                // Int32.MinValue stands for "no row selected" when it is passed to
                // AplicarEstructuraCostos.
                int idEstructuraCostos = System.Int32.MinValue;

                strConexion = ApplicationSettings.ConnectionString;

                if (this.ViewState["IdEstructuraCostos"] != null)
                    idEstructuraCostos = int.Parse(this.ViewState["IdEstructuraCostos"].ToString());

                // The call returns the row id. For a new row this is the id just created; for an
                // edited row it is the existing id.
                idEstructuraCostos = MELTEMEX.SupplyTrack.Clases.clsPartes.AplicarEstructuraCostos(ApplicationSettings.ConnectionString,
                    idEstructuraCostos,
                    int.Parse(this.ViewState["IdCostoHistorico"].ToString()),
                    int.Parse(cboConcepto.SelectedValue),
                    float.Parse(txtImporte.Text));               
                           
                // Keeping the returned id means the next Aplicar passes that id instead of
                // Int32.MinValue, so repeated clicks act on the same row until LimpiarControles
                // clears it.
                this.ViewState["IdEstructuraCostos"] = idEstructuraCostos;             
                CargarGrid();
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }
     
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strChecks = string.Empty;
     
                // The loop stops before the last item because that item is the totals row appended
                // by CargarGrid. Its checkbox is hidden and it has no data key in the database.
                for (int i = 0; i < grdEstructuraCostos.Items.Count - 1; i++)
                {
                    if (((System.Web.UI.WebControls.CheckBox)grdEstructuraCostos.Items[i].Cells[7].
                        FindControl("chkEliminar")).Checked)
                    {
                        // DataKeys holds the row ids. If rows with ids 5 and 9 are checked, this
                        // builds "5,9," and the trim below turns it into "5,9".
                        strChecks = strChecks + grdEstructuraCostos.DataKeys[i].ToString() + ",";
                    }
                }

                if (strChecks.Length > 0)
                    strChecks = strChecks.Substring(0, strChecks.Length - 1);

                // When nothing is checked, no delete call is made and the form is left as it is.
                if (strChecks.Length > 0)
                {
                    MELTEMEX.SupplyTrack.Clases.clsPartes.EliminarEstructuraCostos(ApplicationSettings.ConnectionString,
                        int.Parse(this.ViewState["IdCostoHistorico"].ToString()), strChecks);

                    LimpiarControles();
                    CargarGrid();                    
                }
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Attached in InitializeComponent. It replaces the text of the select link in column 0
        /// with the localized word for data rows only; header and footer rows are skipped.
        /// </summary>
        private void grdEstructuraCostos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {        
           try
           {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        if (LocRM != null)
                            ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }
     
        protected void grdEstructuraCostos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The key is stored as a string; btnAplicar_Click parses it back with int.Parse.
                this.ViewState["IdEstructuraCostos"] = grdEstructuraCostos.DataKeys[grdEstructuraCostos.SelectedIndex].ToString();
                // The type must be set before the concepts are loaded, because the concept list
                // depends on the type. The totals row cannot reach this handler because its select
                // link is hidden.
                cboTipo.SelectedValue = grdEstructuraCostos.SelectedItem.Cells[1].Text;
                CargarConceptos(cboTipo.SelectedValue);

                // If the row's concept is no longer in the catalog for that type, the placeholder
                // is selected and the page does not fail.
                if (cboConcepto.Items.FindByValue(grdEstructuraCostos.SelectedItem.Cells[2].Text) == null)
                    cboConcepto.SelectedValue = "-1";
                else
                    cboConcepto.SelectedValue = grdEstructuraCostos.SelectedItem.Cells[2].Text;

                // The amount is read from the column that matches the row's type. DataGrid renders
                // empty cells as "&nbsp;", which is stripped so the text box is left empty.
                switch (grdEstructuraCostos.SelectedItem.Cells[1].Text)
                {
                    case "VM":
                        txtImporte.Text = grdEstructuraCostos.SelectedItem.Cells[4].Text.Replace("&nbsp;", string.Empty);
                        break;
                    case "VA":
                        txtImporte.Text = grdEstructuraCostos.SelectedItem.Cells[5].Text.Replace("&nbsp;", string.Empty);
                        break;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For "-1" this clears the concepts; otherwise DataBind replaces them with the catalog
        /// entries for the type, sorted by Nombre. In both cases the placeholder is appended and
        /// selected, so the list always ends on "-1".
        /// </summary>
        private void CargarConceptos(string tipo)
        {
            try
            {
                if (tipo == "-1")
                {
                    cboConcepto.Items.Clear();
                }
                else
                {
                    DataView dv = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString,
                        (int)DetallesTablasOrigen.CatalogoEstructuraCostos,
                        tipo, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    dv.Sort = "Nombre";

                    cboConcepto.DataValueField = "IdCatalogo";
                    cboConcepto.DataTextField = "Nombre";
                    cboConcepto.DataSource = dv;
                    cboConcepto.DataBind();
                }

                cboConcepto.Items.Add(new ListItem("(------)", "-1"));
                cboConcepto.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;

                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves cboTipo and the concept items as they are. Clearing the id makes the next Aplicar
        /// insert a new row.
        /// </summary>
        private void LimpiarControles()
        {

            cboConcepto.SelectedValue = "-1";
            txtImporte.Text = string.Empty;
            grdEstructuraCostos.SelectedIndex = -1;
            this.ViewState["IdEstructuraCostos"] = null;
            
        }

        private void CargarGrid()
        {
            try
            {
                DataTable dt;

                // The data row order is kept as returned, which is why the totals row appended
                // below is always the last grid item.
                dt = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarEstructuraCostos(ApplicationSettings.ConnectionString,
                    int.Parse(this.ViewState["IdCostoHistorico"].ToString())).Tables[0];

                if (dt.Rows.Count == 0)
                {
                    grdEstructuraCostos.Visible = false;
                    tblEncabezado.Visible = false;
                    
                    // With no rows, the opener receives zero totals in the same "VM|VA" form used
                    // below.
                    btnCerrar.Attributes.Add("onclick", "window.opener.__doPostBack('ConsultarCostos', '0.00000|0.00000');window.close();");
                }
                else
                {                   
                    // The column is added after the rows are loaded, so it is DBNull in every data
                    // row and set only on the totals row.
                    dt.Columns.Add("ValorModelo", typeof(double));   

                    DataRow dr = dt.NewRow();
                    dr["Concepto"] = LocRM.GetString("Totales");
                    // Compute sums only the rows whose Tipo matches. For example, VM rows of 10
                    // and 5 and a VA row of 3 give totals of 15 and 3, and a model value of 18. If
                    // no row matches, Compute returns DBNull, which is replaced with 0 below.
                    dr["ValorMateriales"] = dt.Compute("Sum(ValorMateriales)", "Tipo='VM'");
                    dr["ValorAgregado"] = dt.Compute("Sum(ValorAgregado)", "Tipo='VA'");

                    if (dr["ValorMateriales"] == System.DBNull.Value)
                        dr["ValorMateriales"] = 0;

                    if (dr["ValorAgregado"] == System.DBNull.Value)
                        dr["ValorAgregado"] = 0;

                    // The values go through ToString and float.Parse under the session culture, so
                    // the model total is a float sum.
                    dr["ValorModelo"] = (float.Parse(dr["ValorMateriales"].ToString()) + float.Parse(dr["ValorAgregado"].ToString()));
                
                    dt.Rows.Add(dr);
                                        
                    tblEncabezado.Visible = true;
                    grdEstructuraCostos.Visible = true;
                    grdEstructuraCostos.DataSource = dt;                    
                    grdEstructuraCostos.DataBind();

                    // The totals row was added last, so it binds as the last grid item.
                    int lastRow = grdEstructuraCostos.Items.Count - 1;

                    // The total is shown in red when it differs from the model value in the
                    // header. For example, a label of 18.00000 against a total of 18 shows black.
                    if (float.Parse(lblValorModelo.Text) != float.Parse(dr["ValorModelo"].ToString()))
                    {
                        lblValorModelo.ForeColor = Color.Red;

                        grdEstructuraCostos.Items[lastRow].Cells[4].ForeColor = Color.Red;
                        grdEstructuraCostos.Items[lastRow].Cells[5].ForeColor = Color.Red;
                        grdEstructuraCostos.Items[lastRow].Cells[6].ForeColor = Color.Red;
                    }
                    else
                    {
                        lblValorModelo.ForeColor = Color.Black;

                        grdEstructuraCostos.Items[lastRow].Cells[4].ForeColor = Color.Black;
                        grdEstructuraCostos.Items[lastRow].Cells[5].ForeColor = Color.Black;
                        grdEstructuraCostos.Items[lastRow].Cells[6].ForeColor = Color.Black;
                    }

                    // The totals row is made bold, and its select link and delete checkbox are
                    // hidden so it can be neither edited nor deleted.
                    grdEstructuraCostos.Items[lastRow].Font.Bold = true;
                    ((LinkButton)grdEstructuraCostos.Items[lastRow].Cells[0].
                            Controls[0]).Visible = false;
                    ((System.Web.UI.WebControls.CheckBox)grdEstructuraCostos.Items[lastRow].Cells[7].
                        FindControl("chkEliminar")).Visible = false;

                    // The rendered VM and VA total cells are posted to the opener's
                    // ConsultarCostos postback as "VM|VA" when the window closes.
                    btnCerrar.Attributes.Add("onclick", "window.opener.__doPostBack('ConsultarCostos', '" + grdEstructuraCostos.Items[lastRow].Cells[4].Text + "|" + grdEstructuraCostos.Items[lastRow].Cells[5].Text + "');window.close();");
                }
            }
            catch (SupplyTrackValidationException err)
            {
                cust.ErrorMessage = err.Message;
                cust.IsValid = false;
            }
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent must run before base.OnInit so that the ItemDataBound handler is
        /// attached before any data binding.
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
            this.grdEstructuraCostos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdEstructuraCostos_ItemDataBound);
        }
        #endregion

        #endregion

    }
}
