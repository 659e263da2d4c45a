/*
 * Lists, searches and edits the codes of one catalog, driven by the query-string values
 * IdCatalogo, Tipo (I, A or O) and an optional Codigo to preselect. Page_Load localizes texts on
 * every request. On the first request it also sets up the country row, the language columns and
 * the country list, then runs a search. The same textboxes serve as search filters in
 * DesplegarCodigos and as the edit form in btnAplicar_Click. ViewState holds the last result
 * table, reused for paging and sorting without a new query, along with the sort expression and
 * IdCodigo, the selected code's id, where null means a new code. Grid cells are HTML-encoded when
 * bound and decoded when copied back into the form.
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
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Xml.XPath;

namespace SupplyTrack.Forms
{
    public class Codigos : SupplyTrackPage
    {
        /// <summary>
        /// Grid column index of the OfficialAnnex22 flag. The column order, as btnAplicar_Click
        /// writes it back, is 0 select link, 1 country id, 2 country name, 3 code, 4 Nombre, 5
        /// Descripcion, 6 Name, 7 Description, 8 active, and 9 this flag.
        /// </summary>
        const int grdCodigos_OfficialAnnex22 = 9;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager scriptManager1;
        protected System.Web.UI.WebControls.Label lblCodigos;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected System.Web.UI.UpdatePanel udpFields;
        protected System.Web.UI.WebControls.Label lblCatalogo;
        protected System.Web.UI.WebControls.Label lblNombreCatalogo;
        protected System.Web.UI.HtmlControls.HtmlTableRow trPais;
        protected System.Web.UI.WebControls.DropDownList cboPais;
        protected System.Web.UI.WebControls.CompareValidator compPais;
        protected System.Web.UI.WebControls.TextBox txtCodigo;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqCodigo;
        protected System.Web.UI.WebControls.TextBox txtNombre;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqNombre;
        protected System.Web.UI.WebControls.TextBox txtDescripcion;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqName;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqDescription;
        protected System.Web.UI.WebControls.CheckBox chkActivo;
        protected System.Web.UI.WebControls.Label lblOfficialAnnex22;
        protected System.Web.UI.WebControls.CheckBox chkOfficialAnnex22;
        protected System.Web.UI.UpdatePanel udpMessages;
        protected System.Web.UI.WebControls.ValidationSummary valCatalogos;
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.Label lblResultado;
        protected System.Web.UI.WebControls.DataGrid grdCodigos;
        protected System.Web.UI.WebControls.Label lblMsg;
        protected System.Web.UI.WebControls.Label lblTipo;
        protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator2;

        protected System.Resources.ResourceManager LocRM;  // Variable del Resource Manager para acceder al archivo properties

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Inicializa la variable que maneja los resource del archivo de configuracion regional

                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]); //for cultureinfo
                // CurrentUICulture decides which resource set LocRM reads, so it is set before any
                // GetString call. Session["culture"] must hold a culture name such as "es-MX".
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]); //for resourcemanager
                // LocRM is rebuilt on each request, postbacks included, because page fields do not
                // survive between requests. The event handlers that run after Page_Load rely on
                // it.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()); // Configuración del recurso del archivo properties

                reqCodigo.ErrorMessage = LocRM.GetString("reqRequerido");
                reqCodigo.ToolTip = LocRM.GetString("reqRequerido1");	

                compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                compPais.ToolTip = LocRM.GetString("reqRequerido1");	

                reqNombre.ErrorMessage = LocRM.GetString("reqRequerido");
                reqNombre.ToolTip = LocRM.GetString("reqRequerido1");	

                reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
                reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");

                reqName.ErrorMessage = LocRM.GetString("reqRequerido");
                reqName.ToolTip = LocRM.GetString("reqRequerido1");

                reqDescription.ErrorMessage = LocRM.GetString("reqRequerido");
                reqDescription.ToolTip = LocRM.GetString("reqRequerido1");

                btnAplicar.Text = LocRM.GetString("Aplicar");
                btnBuscar.Text = LocRM.GetString("Buscar");				
				
                // Columns 4 and 6 share a header, as do 5 and 7, because only one pair is visible
                // at a time: 4 and 5 hold the Spanish texts, 6 and 7 the English ones.
                grdCodigos.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                grdCodigos.Columns[2].HeaderText = LocRM.GetString("Pais");
                grdCodigos.Columns[3].HeaderText = LocRM.GetString("Codigo");
                grdCodigos.Columns[4].HeaderText = LocRM.GetString("Nombre");
                grdCodigos.Columns[5].HeaderText = LocRM.GetString("Descripcion");
                grdCodigos.Columns[6].HeaderText = LocRM.GetString("Nombre");
                grdCodigos.Columns[7].HeaderText = LocRM.GetString("Descripcion");

                if (!IsPostBack)
                {				
                    btnCerrar.Attributes.Add("onclick", "window.close()");

                    switch (Request.QueryString["Tipo"].ToString())
                    {
                        case ("I"):
                            lblCodigos.Text = LocRM.GetString("CodigosEstandar");
                            trPais.Visible = false;
                            break;

                        case ("A"):
                            lblCodigos.Text = LocRM.GetString("CodigosAduana");
                            trPais.Visible = true;
                            break;

                        case ("O"):
                            lblCodigos.Text = LocRM.GetString("OtrosCodigos");
                            trPais.Visible = true;
                            break;
                    }

                    // Se delimita el ancho de la columna dependiendo del idioma seleccionado
                    if (Session["culture"].ToString().Substring(0, 2).Equals("es"))
                    {
                        // Example: culture "es-MX" gives "es", so Spanish columns 4 and 5 are
                        // shown; "en-US" shows 6 and 7 instead.
                        grdCodigos.Columns[4].Visible = true;
                        grdCodigos.Columns[5].Visible = true;
                        grdCodigos.Columns[6].Visible = false;
                        grdCodigos.Columns[7].Visible = false;
                    }
                    else
                    {
                        grdCodigos.Columns[4].Visible = false;
                        grdCodigos.Columns[5].Visible = false;
                        grdCodigos.Columns[6].Visible = true;
                        grdCodigos.Columns[7].Visible = true;
                    }

                    DataRow drCatalogo;
                    // Takes the first row of the catalog query, so IdCatalogo must exist, because
                    // an empty table throws on Rows[0]. That row's IdDominio then selects the
                    // domain row.
                    drCatalogo = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCatalogo"]),
                    Session["culture"].ToString()).Tables[0].Rows[0];
                    lblNombreCatalogo.Text = drCatalogo["Nombre"].ToString();

                    drCatalogo = clsCatalogos.ConsultarDominio(ApplicationSettings.ConnectionString, int.Parse(drCatalogo["IdDominio"].ToString())).Tables[0].Rows[0];
                    // The domain's EtiquetaSingular value is used as a resource key, not as
                    // display text.
                    lblCatalogo.Text = LocRM.GetString(drCatalogo["EtiquetaSingular"].ToString()) + ':';

                    if (trPais.Visible)
                    {
                        // int.MinValue is the value this page passes when no id applies. The list
                        // is requested for the country domain and sorted by name before binding.
                        DataView dvCatalogo = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue,
                        (int)Dominios.Pais, true, Session["culture"].ToString()).Tables[0].DefaultView;
                        dvCatalogo.Sort = " nombre asc ";

                        cboPais.DataTextField = "Nombre";
                        cboPais.DataValueField = "IdCatalogo";
                        cboPais.DataSource = dvCatalogo;
                        cboPais.DataBind();
                    }
   				
                    // The placeholder is appended after binding, so it is the last item. It is
                    // added even when the country row is hidden, so the "-1" value that
                    // LimpiarControles and Seleccionar select always exists.
                    cboPais.Items.Add("(------)");
                    cboPais.Items[cboPais.Items.Count -1].Value = "-1";
                    cboPais.SelectedValue = "-1";
                    // The comparison validator is enabled only while the row is visible, so a
                    // hidden dropdown left at "-1" does not fail validation.
                    compPais.Enabled = trPais.Visible;
                    cboPais.CssClass = compPais.Enabled ? "ComboObligatorio" : string.Empty;

                    grdCodigos.Columns[2].Visible = trPais.Visible;
                    
                    // Seeds the cached result table, the selected id (null for a new code) and an
                    // empty sort expression, which leaves the DataView unsorted.
                    ViewState.Add("tblCodigos", null);
                    ViewState.Add("IdCodigo", null);
                    ViewState.Add("Orden", string.Empty);
                    DesplegarCodigos();

                    // With a Codigo in the query string, the search runs again filtered by that
                    // code. If anything matches, the first row is selected and loaded into the
                    // form.
                    if (Request.QueryString["Codigo"] != null)
                    {
                        txtCodigo.Text = Request.QueryString["Codigo"].ToString().Trim();
                        DesplegarCodigos();

                        if(grdCodigos.Items.Count > 0)
                        {
                            grdCodigos.SelectedIndex = 0;
                            Seleccionar();
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors are shown through the custom validator. VerificarSesion then
                // swaps in the expired-session text if the session is gone.
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                VerificarSesion();
            }
        }
        protected void grdCodigos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                VerificarSesion();
            }
        }
        private void grdCodigos_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                // Paging discards the current selection and form contents, then rebinds from the
                // table cached in ViewState with the saved sort, without querying again.
                LimpiarControles();
                this.grdCodigos.CurrentPageIndex = e.NewPageIndex;
                
                DataView dv = new DataView((DataTable)ViewState["tblCodigos"]);
                dv.Sort = ViewState["Orden"].ToString();
                grdCodigos.DataSource = dv;
                grdCodigos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        } 


        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }

        }
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblMsg.Text = string.Empty;

                if (!Page.IsValid) return;

                bool canbeapply = true;

                // Without a selected row, the id starts as int.MinValue.
                int IdCodigo = int.MinValue;
                if (ViewState["IdCodigo"] != null)
                    IdCodigo = int.Parse(ViewState["IdCodigo"].ToString());
                
                Catalogo ObjCatRetorno = new Catalogo();
                ObjCatRetorno.IdCatalogo = int.Parse(Request.QueryString["IdCatalogo"]);

                CatalogoBLL ObjectBLL = new CatalogoBLL(getLoginInfo());

                // The catalog is reloaded through the business layer to supply IdDominio for the
                // lookups below.
                ObjCatRetorno = ObjectBLL.selectObjCatalogo(ObjCatRetorno);

                // With no row selected, an existing code is looked up with the same catalog,
                // country, code text, domain, flag and culture. If one is found, its id replaces
                // int.MinValue for the save.
                if(ViewState["IdCodigo"] == null)
                {
                    DataTable dtCodigos = clsCodigo.Consultar(
                        ApplicationSettings.ConnectionString,
                        ObjCatRetorno.IdCatalogo,
                        int.Parse(cboPais.SelectedValue),
                        txtCodigo.Text.Trim(),
                        ObjCatRetorno.IdDominio,
                        chkOfficialAnnex22.Checked,
                        Session["culture"].ToString()
                        ).Tables[0];

                    if(dtCodigos.Rows.Count > 0)
                        IdCodigo = dtCodigos.Rows[0].Field<int>("IdCodigo");
                }

                // When the Annex 22 box is ticked, codes with the same country, code text and
                // domain are queried through an overload that takes no catalog id. Any returned
                // row whose OfficialAnnex22 is true sets canbeapply to false, and the code is not
                // saved.
                if (chkOfficialAnnex22.Checked)
                {
                    DataTable dtCodigos = clsCodigo.Consultar(
                        ApplicationSettings.ConnectionString,
                        int.Parse(cboPais.SelectedValue),
                        txtCodigo.Text.Trim(),
                        ObjCatRetorno.IdDominio,
                        chkOfficialAnnex22.Checked,
                        Session["culture"].ToString()
                        ).Tables[0];

                    for (int i = 0; i < dtCodigos.Rows.Count; i++)
                    {
                        Boolean bOfficilaAnnex = dtCodigos.Rows[i].Field<Boolean>("OfficialAnnex22");
                        if (bOfficilaAnnex)
                        {
                            canbeapply = false;
                        }
                    }
                }

                // The country is passed exactly as parsed, so the placeholder arrives as -1 here,
                // whereas DesplegarCodigos turns it into int.MinValue.
                if (canbeapply)
                {
                    // Aplica los datos a la base de datos
                    IdCodigo = clsCodigo.Aplicar(
                    ApplicationSettings.ConnectionString,
                    IdCodigo, 
                    int.Parse(Request.QueryString["IdCatalogo"].ToString()),
                    int.Parse(cboPais.SelectedValue),
                    txtCodigo.Text.Trim(),
                    txtNombre.Text.Trim(),
                    txtName.Text.Trim(),
                    txtDescripcion.Text.Trim(),
                    txtDescription.Text.Trim(),
                    Request.QueryString["Tipo"].ToString(),
                    chkActivo.Checked,
                    chkOfficialAnnex22.Checked);

                    // Keeping the returned id means another click on Aplicar saves against the
                    // same code without the lookup.
                    ViewState["IdCodigo"] = IdCodigo;
                }
                else
                {
                    // The resource text has {1} replaced by the typed code.
                    lblMsg.Text = Resources.SupplyTrack.ExistsOfficialUMCode.Replace("{1}", txtCodigo.Text.Trim());
                }

                // Runs whether the save happened or was refused. With no selection, the search is
                // rerun using the form values as filters. With a selection, the selected row's
                // cells are rewritten in place, HTML-encoded as ItemDataBound does, so Seleccionar
                // can decode them later.
                if (grdCodigos.SelectedIndex == -1)
                {
                    DesplegarCodigos();
                }
                else
                {
                    grdCodigos.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdCodigos.SelectedItem.Cells[2].Text = HttpUtility.HtmlEncode(cboPais.SelectedItem.Text.Trim());
                    grdCodigos.SelectedItem.Cells[3].Text = HttpUtility.HtmlEncode(txtCodigo.Text.Trim());
                    grdCodigos.SelectedItem.Cells[4].Text = HttpUtility.HtmlEncode(txtNombre.Text.Trim());
                    grdCodigos.SelectedItem.Cells[5].Text = HttpUtility.HtmlEncode(txtDescripcion.Text.Trim());
                    grdCodigos.SelectedItem.Cells[6].Text = HttpUtility.HtmlEncode(txtName.Text.Trim());
                    grdCodigos.SelectedItem.Cells[7].Text = HttpUtility.HtmlEncode(txtDescription.Text.Trim());
                    // bool.ToString writes "True" or "False", which is the form Seleccionar parses
                    // back.
                    grdCodigos.SelectedItem.Cells[8].Text = chkActivo.Checked.ToString();
                    grdCodigos.SelectedItem.Cells[9].Text = chkOfficialAnnex22.Checked.ToString();
                }
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                        // The exception message is first tried as a resource key. A missing key
                        // leaves ErrorMessage empty, because the validator returns an empty string
                        // for null, so the raw message is used instead.
                        cust.ErrorMessage = LocRM.GetString(ex.Message);
                        if(cust.ErrorMessage.Equals(string.Empty)) cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
                VerificarSesion();
            }
        }
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                lblMsg.Text = string.Empty;
                // A new search clears the selection and goes back to page 0, so a shorter result
                // list is never shown from a page past its end.
                grdCodigos.SelectedIndex = -1;
                this.grdCodigos.CurrentPageIndex = 0;
                DesplegarCodigos();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void grdCodigos_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            try
            {
                LimpiarControles();
                
                // The expression is stored so that later paging keeps this order; the current page
                // index is left as it is.
                DataView dv = new DataView((DataTable)ViewState["tblCodigos"]);
                dv.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdCodigos.DataSource = dv;
                grdCodigos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        private void grdCodigos_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows are processed; header, footer and pager rows carry no select link
                // or data cells.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    LinkButton lb = (LinkButton)e.Item.Cells[0].Controls[0];
                    if (LocRM != null) lb.Text = LocRM.GetString("Seleccionar");

                    // Cells 2 to 7 are the text columns. They are encoded so that stored text
                    // containing markup characters appears literally.
                    for (int i = 2; i <= 7; i++)
                        CodificarCelda(e.Item.Cells[i]);

                    // Normalizes the flag, which may arrive as "True" or "1", to "True" and
                    // everything else, such as "0" or an empty cell, to "False". Seleccionar can
                    // then compare it with bool.TrueString.
                    if (e.Item.Cells[grdCodigos_OfficialAnnex22].Text.Trim() == bool.TrueString || e.Item.Cells[grdCodigos_OfficialAnnex22].Text.Trim() == "1")
                    {
                        e.Item.Cells[grdCodigos_OfficialAnnex22].Text = "True";

                    }
                    else
                    {
                        e.Item.Cells[grdCodigos_OfficialAnnex22].Text = "False";
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void udpGrid_Load(object sender, EventArgs e)
        {

            // Registered on every load of the grid panel, partial postbacks included, so the
            // client function Formato runs again after each grid refresh.
            try
            {
                //Reemplaza los caracteres con acento en el grid view
                System.Web.UI.ScriptManager.RegisterStartupScript((sender as System.Web.UI.Control),
                    GetType(), "updateGrid", "Formato();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        protected void grdCodigos_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Copies the pager cell's ColumnSpan into an explicit colspan attribute.
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = ex.Message;
                cust.IsValid = false;
            }
        }

        // ************************************************************************
        // Metodos propios de la forma
        // ************************************************************************
        private void Seleccionar()
        {
            // Asigna los valores de los renglones seleccionados a los controles
            ViewState["IdCodigo"] = grdCodigos.DataKeys[grdCodigos.SelectedIndex].ToString();

            // IdCodigo is kept as the row's data key in string form, and btnAplicar_Click parses
            // it back. A country id not found in the dropdown, as when no countries were bound for
            // type I, falls back to the placeholder, because setting a nonexistent SelectedValue
            // throws.
            if (cboPais.Items.FindByValue(grdCodigos.SelectedItem.Cells[1].Text) == null) cboPais.SelectedValue = "-1";
            else cboPais.SelectedValue = grdCodigos.SelectedItem.Cells[1].Text; // Id del País
            txtCodigo.Text = DecodificarCelda(grdCodigos.SelectedItem.Cells[3]);
            txtNombre.Text = DecodificarCelda(grdCodigos.SelectedItem.Cells[4]);
            txtDescripcion.Text = DecodificarCelda(grdCodigos.SelectedItem.Cells[5]);
            txtName.Text = DecodificarCelda(grdCodigos.SelectedItem.Cells[6]);
            txtDescription.Text = DecodificarCelda(grdCodigos.SelectedItem.Cells[7]);
            // Cell 8 must read "True" or "False"; bool.Parse throws on anything else.
            chkActivo.Checked = bool.Parse(grdCodigos.SelectedItem.Cells[8].Text);

            // Relies on ItemDataBound or btnAplicar_Click having written exactly "True".
            if (grdCodigos.SelectedItem.Cells[grdCodigos_OfficialAnnex22].Text.Trim() == bool.TrueString)
            {
                chkOfficialAnnex22.Checked = true;
            }
            else
            {
                chkOfficialAnnex22.Checked = false;
            }

        }

        private static void CodificarCelda(TableCell celda)
        {
            // DataGrid fills empty cells with "&nbsp;". Leaving it unencoded keeps the cell blank
            // instead of showing the entity as text.
            if (celda.Text != "&nbsp;") celda.Text = HttpUtility.HtmlEncode(celda.Text);
        }

        private static string DecodificarCelda(TableCell celda)
        {
            // Decodes cell text for the textboxes and returns the "&nbsp;" placeholder unchanged.
            return celda.Text == "&nbsp;" ? celda.Text : HttpUtility.HtmlDecode(celda.Text);
        }

        // Limpia los controles
        private void LimpiarControles()
        {
            // Prepares the form for a new code: active is checked, the annex flag is cleared, and
            // IdCodigo becomes null, so the next save takes the lookup path in btnAplicar_Click.
            // The result label is cleared only when the grid is hidden, so a visible list keeps
            // its count.
            cboPais.SelectedValue = "-1";
            txtCodigo.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtDescripcion.Text = string.Empty;
            txtName.Text = string.Empty;
            txtDescription.Text = string.Empty;
            chkActivo.Checked = true;
            ViewState["IdCodigo"] = null;
            grdCodigos.SelectedIndex = -1;
            if (!grdCodigos.Visible) lblResultado.Text = string.Empty;

            chkOfficialAnnex22.Checked = false;
            lblMsg.Text = string.Empty;
        }

        // Despliega los codigos 

        private void DesplegarCodigos()
        {
            try
            {
                // The "-1" placeholder is sent as int.MinValue.
                int idPais = int.MinValue;
                if (!cboPais.SelectedValue.Equals("-1")) idPais = int.Parse(cboPais.SelectedValue);
                
                // Every text box, the Tipo and the active checkbox are passed as filters, so the
                // form's current contents shape the result.
                DataTable dt = clsCodigo.Consultar(
                    ApplicationSettings.ConnectionString,
                    int.Parse(Request.QueryString["IdCatalogo"].ToString()),
                    idPais,
                    txtCodigo.Text.Trim(),
                    txtNombre.Text.Trim(),
                    txtName.Text.Trim(),
                    txtDescripcion.Text.Trim(),
                    txtDescription.Text.Trim(),
                    Request.QueryString["Tipo"].ToString(),
                    chkActivo.Checked,
                    Session["culture"].ToString()
                    ).Tables[0];

                if (dt.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    grdCodigos.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dt.Rows.Count.ToString();
                    grdCodigos.Visible = true;
                }
                lblResultado.Visible = true;
                
                // The table is cached for paging and sorting even when it is empty.
                ViewState["tblCodigos"] = dt;
                grdCodigos.DataSource = dt;
                grdCodigos.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                // Unlike the other handlers, this one prefixes an error icon to the message.
                cust.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                cust.IsValid = false;
            }
        }

        private void VerificarSesion()
        {
            // A missing IdCompania is treated as an expired session. The expired text then
            // replaces both the validator message and the catalog label.
            if (Session["IdCompania"] == null)
            {
                cust.ErrorMessage = LocRM.GetString("SesionCaducada");
                lblCatalogo.Text = LocRM.GetString("SesionCaducada");
            }
        }


        #region Web Form Designer generated code
        /// <summary>
        /// Handlers are attached before base.OnInit. Only the grid's paging, sorting and data-bound
        /// events are wired here.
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
            this.grdCodigos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdCodigos_PageIndexChanged);
            this.grdCodigos.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdCodigos_SortCommand);
            this.grdCodigos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdCodigos_ItemDataBound);
        }
        #endregion

        
     
    }

}
