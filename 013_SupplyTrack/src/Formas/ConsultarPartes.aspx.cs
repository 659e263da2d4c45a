/*
 * Search page for parts, models and services. The user picks a type in radTipo and fills in
 * filters, then searchParts sends them through ParteModeloBLL and either binds up to 99 hits to
 * grdPartes or shows a refine or no-results message. Page_Load localizes the controls from the
 * session culture, locks the supplier filter to the logged-in entity for session types P, L and T,
 * and runs an initial search. A supplier can be chosen in a popup that posts back on udpFields,
 * which stores its id in IdSupplier and a hidden field, or checked by number with the validate
 * button. Selecting a grid row either opens the edit page or, in popup mode, sends the part number
 * back to the opening window.
 */
using Brimelor.Shared.Enums;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Sections;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using MELTEMEX.SupplyTrack.Clases;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Most handlers catch only SupplyTrackValidationException and put its message on the cusError
    /// validator marked invalid, so the valError summary can show it; other exception types
    /// propagate.
    /// </summary>
    public class ConsultarPartes : SupplyTrackPage
    {
        protected LinkButton lnkNuevo;
        protected LinkButton lnkConsulta;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        /// <summary>
        /// Built anew in each Page_Load from the AppSettings key AppStrings against this assembly;
        /// it stays null until then, which grdPartes_ItemDataBound checks for.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected PageLayout pageContent;
        protected System.Web.UI.ScriptManager scriptManager;
        protected System.Web.UI.HtmlControls.HtmlTable trInterface;
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;
        protected System.Web.UI.HtmlControls.HtmlTable tblContenido;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.UpdatePanel udpFields;
        protected System.Web.UI.WebControls.RadioButtonList radTipo;
        protected System.Web.UI.WebControls.Label lblNumeroParte;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroParte;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroParteProvedor;
        protected System.Web.UI.WebControls.TextBox txtDescripcionEspanol;
        protected System.Web.UI.WebControls.TextBox txtDescripcionIngles;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lbl1;
        protected System.Web.UI.WebControls.TextBox txtFraccionPlanta;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lbl2;
        protected System.Web.UI.WebControls.DropDownList cboPais;
        protected System.Web.UI.WebControls.Label lblProveedorCliente;
        /// <summary>
        /// Hidden field holding the chosen supplier or customer id, filled by
        /// buttonValidarEntidad_Click or udpFields_Load; searchParts falls back to it when
        /// IdSupplier is -1.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedorCliente;
        protected System.Web.UI.WebControls.TextBox txtProveedor;
        protected System.Web.UI.WebControls.Label lblProveedorNombre;
        protected System.Web.UI.WebControls.Button btnValidarProveedor;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnProveedores;
        protected CheckBox chkActivo;
        protected System.Web.UI.WebControls.Label lblMensajesEntidad;
        protected System.Web.UI.UpdatePanel udpMessages;
        protected System.Web.UI.WebControls.Button btnBusqueda;
        protected System.Web.UI.WebControls.CustomValidator custValidator;
        protected System.Web.UI.WebControls.CustomValidator cusError;
        protected System.Web.UI.WebControls.ValidationSummary valError;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.Label lblMensajes2;
        protected System.Web.UI.WebControls.DataGrid grdPartes;

        /// <summary>
        /// Supplier id picked through the lookup popup, kept in ViewState across postbacks. Reading
        /// gives -1 when nothing was stored or the stored value is not positive, and writing 0 or a
        /// negative value stores -1, so -1 always means no supplier chosen.
        /// </summary>
        protected int IdSupplier
        {

            get {
                int idtmp = (int)(ViewState["IdSupplier"] ?? -1);
                    return (idtmp > 0 ? idtmp : -1); }

            set { ViewState["IdSupplier"] = (value > 0 ? value : -1); }
        }

        #region Page Events
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Modifico la culture y load the resource file.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                // CurrentCulture above drives number and date formatting and must be a specific
                // culture, hence CreateSpecificCulture; the UI culture selects resource strings,
                // including those read through LocRM.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Cleared on every request so the count or message from a previous search does not
                // linger; searchParts sets it again when it runs.
                lblMensajes2.Text = String.Empty;

                if (!IsPostBack)
                {
                    // The lookup popup opens Entidades.aspx for type P entities with the typed
                    // supplier number and passes the client id of udpFields as CtlRetorno, the
                    // panel whose load handler reads the posted-back id.
                    // radTipo_SelectedIndexChanged rewrites this attribute with the entity type
                    // that matches the selected radio item.
                    btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultarPartes.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + (FindControl("udpFields") as UpdatePanel).ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                    // Applies role checks that disable creating and searching for users without
                    // the needed roles.
                    this.Restricciones();

                    chkActivo.Text = LocRM.GetString("Activo"); 

                    // Country catalog for cboPais, loaded here but bound by LlenarCombo only after
                    // the session-type setup below has run.
                    DataTable tbl = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];
                    btnBusqueda.Text = LocRM.GetString("Buscar");

                    // The three radio items are addressed by position, 0 part, 1 model and 2
                    // service, and every switch on radTipo.SelectedIndex in this class follows
                    // that order.
                    radTipo.Items[0].Text = LocRM.GetString("Parte");
                    radTipo.Items[1].Text = LocRM.GetString("Modelo");
                    radTipo.Items[2].Text = LocRM.GetString("Servicio");

                    // Column positions are fixed by the markup: 0 is the select link, 1 the part
                    // id, 2 the company number, 3 and 4 the descriptions, and 5 the image button.
                    // Later code reads cells 1 and 2 by index.
                    grdPartes.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdPartes.Columns[2].HeaderText = LocRM.GetString("NumeroParteCompania");
                    grdPartes.Columns[3].HeaderText = LocRM.GetString("DescEspanol");
                    grdPartes.Columns[4].HeaderText = LocRM.GetString("DescIngles");
                    grdPartes.Columns[5].HeaderText = LocRM.GetString("Imagen");
                    lblProveedorCliente.Text = Resources.SupplyTrack.Supplier;


                    // Session type P or L users see only their own entity: the supplier box, the
                    // type choice and the lookup button are disabled, and the box is filled with
                    // the entity's number looked up from Session IdEntidad.
                    if ((Session["Tipo"].ToString() == "P") || (Session["Tipo"].ToString() == "L"))
                    {
                        txtProveedor.Enabled = false;
                        radTipo.Enabled = false;
                        btnProveedores.Disabled = true;
                        // int.Parse throws if IdEntidad is not numeric; Trim tolerates surrounding
                        // spaces.
                        DataTable tblP = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString().Trim()), Session["culture"].ToString()).Tables[0];
                        if (tblP.Rows.Count > 0)
                        {
                            txtProveedor.Text = tblP.Rows[0]["NumeroEntidad"].ToString();                            
                        }

                        // Session type P maps to part (index 0) and L to model (index 1).
                        if (Session["Tipo"].ToString() == "P")
                            radTipo.SelectedIndex = 0;

                        if (Session["Tipo"].ToString() == "L")
                            radTipo.SelectedIndex = 1;

                        // Called directly because setting SelectedIndex in code raises no change
                        // event; this runs the search and sets field visibility for the forced
                        // type.
                        radTipo_SelectedIndexChanged(radTipo, EventArgs.Empty);

                    }

                    // Session type T is locked the same way but to services (index 2), which also
                    // hides the supplier, country and fraction fields.
                    if (Session["Tipo"].ToString() == "T")
                    {
                        txtProveedor.Enabled = false;
                        radTipo.Enabled = false;
                        btnProveedores.Disabled = true;
                        DataTable tblT = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Session["IdEntidad"].ToString().Trim()), Session["culture"].ToString()).Tables[0];
                        if (tblT.Rows.Count > 0)
                        {
                            txtProveedor.Text = tblT.Rows[0]["NumeroEntidad"].ToString();
                        }
                        radTipo.SelectedIndex = 2;
                        radTipo_SelectedIndexChanged(radTipo, EventArgs.Empty);
                    }


                    // Appends the -1 placeholder after the catalog rows and selects it.
                    this.LlenarCombo(cboPais, tbl, "Nombre", "IdCatalogo", true);

                    // Consultar in the query string means the page is a picker opened by another
                    // window: the layout switches to popup mode, the side cells are hidden, and
                    // grid selection later returns the part number to the opener instead of
                    // navigating.
                    if (Request.QueryString["Consultar"] != null)
                    {
                        pageContent.PopupMode = true;
                        (tdCeldaDer as System.Web.UI.HtmlControls.HtmlTableCell).Visible = false;
                        (tdCeldaIzq as System.Web.UI.HtmlControls.HtmlTableCell).Visible = false;

                        Consulta();
                    }

                    // ConsultarParte preselects the type from TipoBusqueda: P gives part, M gives
                    // model, and any other value gives service. Without TipoBusqueda the current
                    // selection stays.
                    if (Request.QueryString["ConsultarParte"] != null)
                    {
                        if (Request.QueryString["TipoBusqueda"] != null)
                        {
                            if (Request.QueryString["TipoBusqueda"].ToString() == "P")
                            {
                                radTipo.SelectedIndex = 0;
                            }
                            else if (Request.QueryString["TipoBusqueda"].ToString() == "M")
                            {
                                radTipo.SelectedIndex = 1;
                            }
                            else
                            {
                                radTipo.SelectedIndex = 2;
                            }
                        }
                        Consulta();
                    }

                    // Runs on every first load, whatever the query-string branches above have
                    // already done.
                    Consulta();
                }
                else
                {
                    // On postback, the messages and the validated supplier name from the previous
                    // round are cleared; handlers that run later in the cycle refill them.
                    lblMensajesEntidad.Text = String.Empty;
                    lblMensajes2.Text = String.Empty;
                    lblProveedorNombre.Text = string.Empty;
                }

                lblTitulo.Text = LocRM.GetString("PartesModelos");

                // Evaluated on every request after any type change above, so the number label and
                // the column 2 header match the selected type. With no item selected (index -1) no
                // case applies and the labels keep their earlier text.
                switch (radTipo.SelectedIndex)
                {
                    case 0:
                        lblNumeroParte.Text = LocRM.GetString("NumeroParteCompania");
                        grdPartes.Columns[2].HeaderText = LocRM.GetString("NumeroParteCompania");
                        break;
                    case 1:
                        lblNumeroParte.Text = Resources.SupplyTrack.CompanyModelNumber;
                        grdPartes.Columns[2].HeaderText = LocRM.GetString("CompanyModelNumber");
                        break;
                    case 2:
                        lblNumeroParte.Text = Resources.SupplyTrack.CompanyServiceNumber;
                        grdPartes.Columns[2].HeaderText = LocRM.GetString("CompanyServiceNumber");
                        break;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        protected void btnBusqueda_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new search starts on the first page, so a page index left from a larger
                // earlier result cannot exceed the page count of the new one.
                grdPartes.CurrentPageIndex = 0;
                // Passing true makes an empty filter set report a type-specific required-fields
                // message.
                searchParts(true);
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                txtDescripcionEspanol.Text = String.Empty;
                txtDescripcionIngles.Text = String.Empty;
                txtNumeroParte.Value = String.Empty;

                // Users locked to their own entity (session type P or L) keep the supplier number.
                // The hidden supplier id is left as it is here, unlike in limpia_campos.
                if ((Session["Tipo"].ToString() != "P") && (Session["Tipo"].ToString() != "L"))
                    txtProveedor.Text = String.Empty;

                // -1 selects the placeholder item that LlenarCombo appends.
                cboPais.SelectedValue = "-1";
                txtFraccionPlanta.Text = String.Empty;
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        private void lnkConsulta_Click(object sender, System.EventArgs e)
        {
            try
            {
                Consulta();
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        private void lnkNuevo_Click(object sender, System.EventArgs e)
        {
            // Opens the edit page with no query string.
            Response.Redirect("Partes.aspx");
        }

        protected void grdPartes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {

                // Type code passed to the edit page: P, M or S by radio position. P is also the
                // default when nothing is selected.
                String codigo = "P";
                switch (radTipo.SelectedIndex)
                {
                    case 0:
                        codigo = "P";
                        break;
                    case 1:
                        codigo = "M";
                        break;
                    case 2:
                        codigo = "S";
                        break;
                }

                // In picker mode, a startup script registered on udpGrid calls the opener's
                // __doPostBack with target NumeroParte and the company number from cell 2, then
                // closes this window. Otherwise the browser goes to the edit page with the id from
                // cell 1 and the type code.
                if (Request.QueryString["Consultar"] != null)
                {
                    //This section is used for doing postback to Sales Order page
                    ScriptManager.RegisterStartupScript((FindControl("udpGrid") as UpdatePanel), this.GetType(), "me", "javascript:window.opener.__doPostBack('NumeroParte','" + grdPartes.SelectedItem.Cells[2].Text + "');window.close();", true);
                }
                else
                    Response.Redirect("Partes.aspx?IdParte=" + grdPartes.SelectedItem.Cells[1].Text + "&Tipo=" + codigo);

            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        private void grdPartes_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                // Runs the query again for the new page instead of rebinding a stored list.
                // Clearing SelectedIndex keeps a row position from the old page from staying
                // highlighted on the new one.
                grdPartes.CurrentPageIndex = e.NewPageIndex;
                grdPartes.SelectedIndex = -1;

                searchParts(false);
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        private void grdPartes_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            try
            {
                // Sorts the table saved in ViewState tblPartes by the clicked column's expression,
                // stores that expression under Orden, and rebinds without querying again.
                DataView v1 = new DataView((DataTable)ViewState["tblPartes"]);
                v1.Sort = e.SortExpression;
                ViewState["Orden"] = e.SortExpression;
                grdPartes.DataSource = v1;
                grdPartes.DataBind();
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        private void grdPartes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows get a select link and an image button; header, footer and pager
                // rows are skipped.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
                {
                    // When LocRM is not yet built, the row texts are left unchanged. The image
                    // button opens the attachment page for the row's id (cell 1) under the
                    // part/model document type and returns false, so the click causes no postback.
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        ((Button)e.Item.Cells[5].FindControl("btnImage")).OnClientClick = "javascript:var w =window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.PartesModelos + "&Id=" + e.Item.Cells[1].Text + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                        ((Button)e.Item.Cells[5].FindControl("btnImage")).ToolTip = LocRM.GetString("Ver");
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        protected void radTipo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Searches first with the newly selected type and without a message, then adjusts
                // the form below.
                searchParts(false);
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }

            // Each case rewires the lookup popup with the entity type for the selection (P for
            // parts, L for models, X for services) and clears ViewState tblPartes. Parts label the
            // entity field as supplier and models as customer; services hide the entity, country
            // and fraction fields altogether.
            switch (radTipo.SelectedIndex)
            {
                case 0:
                    this.ViewState["tblPartes"] = null;
                    btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultarPartes.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + (FindControl("udpFields") as UpdatePanel).ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                    lblProveedorCliente.Text = Resources.SupplyTrack.Supplier + ":";
                    lblProveedorCliente.Visible = true;
                    lbl1.Visible = true;
                    lbl2.Visible = true;
                    txtFraccionPlanta.Visible = true;
                    cboPais.Visible = true;
                    txtProveedor.Visible = true;
                    btnValidarProveedor.Visible = true;
                    btnProveedores.Visible = true;
                    break;

                case 1:
                    this.ViewState["tblPartes"] = null;
                    btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=L&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultarPartes.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + (FindControl("udpFields") as UpdatePanel).ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                    lblProveedorCliente.Text = Resources.SupplyTrack.Customer + ":";                    
                    lblProveedorCliente.Visible = true;
                    lbl1.Visible = true;
                    lbl2.Visible = true;
                    txtFraccionPlanta.Visible = true;
                    cboPais.Visible = true;
                    txtProveedor.Visible = true;
                    btnValidarProveedor.Visible = true;
                    btnProveedores.Visible = true;
                    break;

                case 2:
                    this.ViewState["tblPartes"] = null;
                    btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=X&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultarPartes.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + (FindControl("udpFields") as UpdatePanel).ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                    lblProveedorCliente.Visible = false;
                    lbl1.Visible = false;
                    lbl2.Visible = false;
                    txtFraccionPlanta.Visible = false;
                    cboPais.Visible = false;
                    txtProveedor.Visible = false;
                    btnValidarProveedor.Visible = false;
                    btnProveedores.Visible = false;
                    break;
            }
            // Forces udpGrid to render again in the partial postback, since the search above may
            // have changed the grid.
            udpGrid.Update();
        }

        /// <summary>
        /// Same clearing as btnClearFields_Click, but it also empties the hidden supplier id for
        /// users who are not locked to an entity.
        /// </summary>
        private void limpia_campos()
        {
            try
            {
                txtDescripcionEspanol.Text = String.Empty;
                txtDescripcionIngles.Text = String.Empty;
                txtNumeroParte.Value = String.Empty;

                if ((Session["Tipo"].ToString() != "P") && (Session["Tipo"].ToString() != "L"))
                {
                    txtProveedor.Text = String.Empty;
                    txtIdProveedorCliente.Value = String.Empty;
                }

                cboPais.SelectedValue = "-1";
                txtFraccionPlanta.Text = String.Empty;
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        #endregion

        #region Button Events

        protected void ButtonNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the edit page in create mode (IdParte=-1) for the selected type; with
                // nothing selected, no redirect happens. Response.Redirect ends the request with a
                // ThreadAbortException, which the catch below does not handle.
                switch (radTipo.SelectedIndex)
                {
                    case 0:
                        Response.Redirect("Partes.aspx?Tipo=P&IdParte=-1");        
                        break;
                    case 1:
                        Response.Redirect("Partes.aspx?Tipo=M&IdParte=-1");
                        break;
                    case 2:
                        Response.Redirect("Partes.aspx?Tipo=S&IdParte=-1");
                        break;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        protected void ButtonConsultar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Consulta();
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }
        #endregion

        protected void udpGrid_Load(object sender, EventArgs e)
        {
            try
            {
                // Registered under the key format on each load of udpGrid, so the client Formato
                // function runs again after the grid panel refreshes.
                ScriptManager.RegisterStartupScript((FindControl("udpGrid") as UpdatePanel), this.GetType(), "format", "Formato();", true);
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Virtual so a derived page can supply login data another way. It builds the data from
        /// Session culture, Login and IdCompania; a missing entry makes ToString throw, and a
        /// non-numeric company id makes int.Parse throw.
        /// </summary>
        protected virtual LoginInfo GetLoginInfo()
        {
            return new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }

        protected void buttonValidarEntidad_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = this.GetLoginInfo();
                EntidadBLL entidadBLL = new EntidadBLL(loginInfo);
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.NumeroEntidad = txtProveedor.Text;
                entidadFinder.Culture = loginInfo.Culture;
                entidadFinder.IdCompania = loginInfo.IdCompany;
                IList<Entidad> entidades = entidadBLL.Select(entidadFinder);
                // The type is P only when the selected item's value is the text Parte. Any other
                // value, including none selected, gives L.
                char cTipo = radTipo.SelectedValue == "Parte" ? 'P' : 'L';
                entidades = entidades.Where(ent => ent.Tipo == cTipo).ToList();
                lblProveedorNombre.Text = string.Empty;
                // Exactly one match fills the hidden id that searchParts uses later and shows
                // number / company name. Two or more matches ask the user to refine the search,
                // and zero matches report that the entity does not exist.
                if (entidades != null && entidades.Count == 1)
                {
                    txtIdProveedorCliente.Value = entidades[0].IdEntidad.ToString();
                    lblProveedorNombre.Text = entidades[0].NumeroEntidad + " / " + entidades[0].RazonSocial;
                }
                else
                {
                    if (entidades.Count > 1)
                        lblMensajesEntidad.Text = LocRM.GetString("EntidadAfinaBusqueda");
                    else
                        lblMensajesEntidad.Text = LocRM.GetString("EntidadNoExiste");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void udpFields_Load(object sender, EventArgs e)
        {
            try
            {
                // Reacts only to a postback whose event target is udpFields, the control the
                // lookup popup names as its return target. postEventSourceID and
                // postEventArgumentID are the Page constants for __EVENTTARGET and
                // __EVENTARGUMENT, and the argument carries the chosen entity id.
                if (IsPostBack && Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "udpFields")
                {
                    // Looks up the entity by the posted id so its number can be shown in the
                    // supplier box.
                    DataTable tblPC = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.Params[postEventArgumentID].ToString()), Session["culture"].ToString()).Tables[0];

                    if (Request.Params[postEventArgumentID] != null)
                    {
                        // Setting IdSupplier makes the next searchParts filter by this entity,
                        // ahead of the hidden field.
                        IdSupplier = int.Parse(Request.Params[postEventArgumentID].ToString());
                        txtIdProveedorCliente.Value = Request.Params[postEventArgumentID];
                    }

                    if (tblPC.Rows.Count > 0)
                    {
                        txtProveedor.Text = tblPC.Rows[0]["NumeroEntidad"].ToString(); ;
                    }

                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        #region Funciones 

        /// <summary>
        /// Appends an item, then sets the value of the last item, which is the one just added.
        /// </summary>
        private void AgregarItemRadL(RadioButtonList RadL, string Texto, string Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        private void Restricciones()
        {
            // Each check builds a SecurityBLL from the LoginInfo in Session objLoginInfo. Without
            // the first role, ButtonNuevo is disabled and btnNuevo hidden; without the second,
            // ButtonConsultar is disabled.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("757"))
            {
                ButtonNuevo.Enabled = false;
                btnNuevo.Visible = false;
            }
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("758"))
                ButtonConsultar.Enabled = false;
        }

        /// <summary>
        /// Binds the table's text and value columns to the list, then optionally appends a
        /// placeholder with value -1 and selects it. The placeholder is added after binding, so it
        /// ends up last; its text is (------), or the localized NoRegistros text in parentheses
        /// when the table has no rows.
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, System.Data.DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            try
            {
                Combo.DataTextField = strTexto;
                Combo.DataValueField = strValor;
                Combo.DataSource = tblTabla;
                Combo.DataBind();

                if (AgregarItem)
                {
                    string strTemp = "(------)";
                    if (tblTabla.Rows.Count == 0) strTemp = "(" + LocRM.GetString("NoRegistros") + ")";

                    Combo.Items.Add(strTemp);
                    Combo.Items[Combo.Items.Count - 1].Value = "-1";
                    Combo.SelectedValue = "-1";
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Reads every filter from the form, refuses to search when all the main ones are empty,
        /// and otherwise queries parts, models or services through ParteModeloBLL and binds the
        /// list. showMessage decides whether the empty-filter case reports a required-fields error
        /// or passes silently, as on page load and type change.
        /// </summary>
        private void searchParts(bool showMessage)
        {
            try
            {
                LoginInfo objLoginInfo = ConsultarPartes.getLoginInfo();

                char cTipoBusqueda = 'P';
                string strConexion = ApplicationSettings.ConnectionString;
                string strNumeroParte = txtNumeroParte.Value;
                string strNumeroParteProveedor = txtNumeroParteProvedor.Value;
                string strDescripcionEspanol = txtDescripcionEspanol.Text.Trim();
                string strDescripcionIngles = txtDescripcionIngles.Text.Trim();
                string strProveedorCliente = txtProveedor.Text;
                int intPais = -1;
                // Country is filtered only when SelectedIndex is above 0; otherwise intPais stays
                // -1, the no-country value.
                if (cboPais.SelectedIndex > 0) intPais = int.Parse(cboPais.SelectedValue.ToString());
                int intIdCompania = Convert.ToInt32(Session["IdCompania"]);
                bool? booTipo = true;
                bool booActivo = true;
                string strFraccionPlanta = txtFraccionPlanta.Text;

                ParteModeloBLL parteBLL = new ParteModeloBLL(objLoginInfo);
                ParteModeloFinder objFinder = new ParteModeloFinder();
                IList<ParteModelo> tblPartes = new List<ParteModelo>();

                int idProveedorCliente = int.MinValue;


                // Unchecking Activo makes booActivo false, which is passed to the finder as
                // Activo.
                if (!chkActivo.Checked)
                {
                    booActivo = false;
                }


                if (radTipo.Items[0].Selected) booTipo = true;
                if (radTipo.Items[1].Selected) booTipo = false;
                if (radTipo.Items[2].Selected) booTipo = null;


                // With no company number, descriptions, supplier number, fraction text or country,
                // nothing is queried; the supplier part number and the Activo box do not count
                // here. The grid is bound to an empty list and hidden so that old rows disappear.
                if (strNumeroParte.Equals(string.Empty) &&
                    strDescripcionEspanol.Equals(string.Empty) &&
                    strDescripcionIngles.Equals(string.Empty) &&
                    strProveedorCliente.Equals(string.Empty) &&
                    txtFraccionPlanta.Text.Equals(string.Empty) &&
                    intPais.Equals(-1))
                {
                    if (showMessage)
                    {
                        switch (radTipo.SelectedIndex)
                        {
                            case 0:
                                this.cusError.ErrorMessage = LocRM.GetString("RequeridosParte");
                                break;
                            case 1:
                                this.cusError.ErrorMessage = LocRM.GetString("RequeridosModelo");
                                break;
                            case 2:
                                this.cusError.ErrorMessage = LocRM.GetString("RequeridosServicio");
                                break;
                        }
                        this.cusError.IsValid = false;
                    }
                    grdPartes.DataSource = new List<ParteModelo>();
                    grdPartes.DataBind();
                    grdPartes.Visible = false;
                    return;
                }

                // Item 0 gives P, item 1 gives M and anything else gives S, the same codes sent to
                // Partes.aspx.
                cTipoBusqueda = radTipo.Items[0].Selected ? 'P' : radTipo.Items[1].Selected ? 'M' : 'S';//Buscar el tipo de parte, modelo o servicio.                

                //Asignarle los valores al filtro.
                objFinder.NumeroParteCompania = strNumeroParte;
                objFinder.DescParte = strDescripcionEspanol;
                objFinder.DescParteIngles = strDescripcionIngles;
                objFinder.IdCompania = intIdCompania;
                objFinder.Tipo = cTipoBusqueda;
                objFinder.IdPais = intPais;
                objFinder.Activo = booActivo;
                objFinder.DescFraccion = strFraccionPlanta;
                objFinder.NumerParteProveedor = strNumeroParteProveedor;

                // Session type P always filters by the logged-in entity. Other users get the
                // lookup choice in IdSupplier first, then the id saved by the validate button;
                // with neither, IdProveedor is left unset.
                if (Session["Tipo"].ToString() == "P")
                {
                    idProveedorCliente = int.Parse(Session["IdEntidad"].ToString().Trim());
                    objFinder.IdProveedor = idProveedorCliente;
                }
                else
                {
                    if (IdSupplier != -1)
                        objFinder.IdProveedor = IdSupplier;
                    else if (this.txtIdProveedorCliente.Value != string.Empty)
                    {
                        objFinder.IdProveedor = Convert.ToInt32(this.txtIdProveedorCliente.Value);
                        lblMensajesEntidad.Text = "";
                    }
                }                
                tblPartes = parteBLL.SelectPartsModelsAndServices(objFinder);

                // Result size decides the display: 42 rows are bound, saved in ViewState tblPartes
                // and reported as the RegistrosEncontrados text followed by 42. A result of 100 or
                // more hides the grid and asks the user to refine, and an empty result hides it
                // with the BusquedaNula text.
                if (tblPartes.Count > 0)
                {
                    if (tblPartes.Count < 100)
                    {
                        grdPartes.Visible = true;
                        grdPartes.DataSource = tblPartes;
                        grdPartes.DataBind();
                        this.ViewState["tblPartes"] = tblPartes;
                        lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblPartes.Count.ToString();
                    }
                    else
                    {
                        grdPartes.Visible = false;
                        lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                    }
                }
                else
                {
                    grdPartes.Visible = false;
                    lblMensajes2.Text = LocRM.GetString("BusquedaNula");
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.cusError.ErrorMessage = error.Message;
                this.cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Hides the trInterface table, shows the results table, and runs a search that stays
        /// silent when no filters are set.
        /// </summary>
        private void Consulta()
        {
            (trInterface as System.Web.UI.HtmlControls.HtmlTable).Visible = false;
            (tblContenido as System.Web.UI.HtmlControls.HtmlTable).Visible = true;
            searchParts(false);
        }
        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Handlers are attached before base.OnInit so they are in place for the rest of the page
        /// life cycle.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Wires only the grid's paging, sorting and item-bound events.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdPartes.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdPartes_PageIndexChanged);
            this.grdPartes.SortCommand += new DataGridSortCommandEventHandler(this.grdPartes_SortCommand);
            this.grdPartes.ItemDataBound += new DataGridItemEventHandler(this.grdPartes_ItemDataBound);
        }
        #endregion
    }
}
