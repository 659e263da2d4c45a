/*
 * Serves a search page for purchase and sales orders. The TipoOrden query value (C for purchase,
 * any other value for sale) and TypeMenu (774 or any other value) choose the labels, resource
 * keys, role checks and popup parameters. Page_Load sets the culture and captions through
 * SetUICulture and applies role rules in Restricciones. On the first request it also fills the
 * filter lists, locks the supplier and buyer fields where roles or the session require it, and
 * wires the lookup popups. Consultar turns the filter controls into arguments for
 * clsOrdenesCompra.ConsultaOrdenCompra; search, paging and sorting each call it again and rebind
 * the grid. Most handlers catch only SupplyTrackValidationException, show it on custValidator and
 * call VerificarSesion.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Configuration;
using DrameTec.Calendar2;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Web.BasePages;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web.UI.WebControls;
using SupplyTrack.Attrs;
using Brimelor.Shared.Enums;
using System.Web;

#endregion Using Directives

namespace SupplyTrack.Forms
{
    [FormAttribute(ModuleEnum.VentasMenu, "Purchase Sales Search")]
    [FormAttribute(ModuleEnum.ComprasMenu, "Purchase Order Search")]
    public class ConsultaOrdenesCompra : SupplyTrackPage
    {
        #region Declarations

        /// <summary>
        /// Created in SetUICulture from the AppStrings setting and the executing assembly. It is
        /// null before that call, so Page_Load reads localized text only after SetUICulture has
        /// run, and grdOrdenesCompra_ItemDataBound checks it for null before using it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected HtmlTableCell tdCeldaIzq;
        protected HtmlTableCell tdCeldaDer;
        protected HtmlGenericControl lblProceso;
        protected HtmlTableRow trInterface;
        protected HtmlInputButton lnkNuevo;
        protected HtmlInputButton lnkConsultar;
        protected ScriptManager ScriptManager1;
        protected HtmlTableRow trTitulo;
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;
        protected HtmlTableRow trContenido;
        protected UpdatePanel udpFields;
        protected Label lblOrdenesCompraVenta;
        protected Button ButtonNew;
        protected Button btnNuevo;
        protected RadioButtonList rbtnTipoOrden;
        /// <summary>
        /// Holds the text Venta or Compra for the page's client side; it is set for L session users
        /// and whenever SeleccionarTipoOrden switches the order type.
        /// </summary>
        protected HtmlInputHidden txtTipoOrden;
        protected CheckBox chkActivo;
        protected HtmlTableRow tdProveedor;
        protected Label lblProveedorCliente;
        /// <summary>
        /// Numeric id of the selected supplier or customer. It is set from Session["IdEntidad"] for
        /// entity users, from the event argument of a udpFields postback after the entity popup,
        /// and cleared by limpiarCampos; ConsultarEntidad parses it with int.Parse.
        /// </summary>
        protected HtmlInputHidden txtIdProveedorCliente;
        protected HtmlInputText txtProveedor;
        protected HtmlInputButton btnProveedores;
        protected Label lblCompradorVendedor;
        /// <summary>
        /// Buyer or seller autocomplete. Its valueID is used as the buyer filter only when its text
        /// is not empty and valueID is neither empty nor "0"; LlenarCompradorVendedor may fill and
        /// lock it with the logged-in user.
        /// </summary>
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected HtmlTableRow tdRangoOrdenD;
        protected TextBox txtOrdenCompra;
        protected HtmlInputButton btnOrdenCompra;
        /// <summary>
        /// Order id returned by the order-number popup; LlamaDatosPorProveedor and
        /// LlamaDatosPorComprador pass it on as IdOrdenCompra when it is not empty.
        /// </summary>
        protected HtmlInputHidden txtIdOrdenCompra;
        protected DropDownList cmbModCreacion;
        protected HtmlTableRow tdFecOrdenIni;
        protected TextBox txtFecOrdenIni;
        protected DrameTec.Calendar2.Calendar CalendarFecOrdenIni;
        protected CompareValidator compFechaOrdenInicial;
        protected AjaxControlToolkit.MaskedEditExtender meeOrderDate;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorOrderDate;
        protected TextBox txtFecOrdenFin;
        protected DrameTec.Calendar2.Calendar CalendarFecOrdenFin;
        protected CompareValidator CompareFecOrden;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected DropDownList cmbUbicacionesCompania;
        protected HtmlTableRow tdTipoOrden;
        protected RadioButtonList rbTipoOrden;
        protected RadioButtonList rblSaldo;
        protected HtmlTableRow Tr1;
        protected Label lblByPartServiceModel;
        protected RadioButtonList rbPartes;
        protected TextBox txtReleaseNumber;
        protected HtmlTableRow tdOptParteProv;
        protected Label lblPartServiceModel;
        protected TextBox txtNumParte;
        protected HtmlInputButton btnPartes;
        protected Label lblRequisition;
        protected TextBox txtRequisition;
        protected HtmlTableRow tdUnidadN;
        protected TextBox txtUnidadN;
        protected HtmlInputButton btnUnidadN;
        protected HtmlInputHidden txtIdUnidadN;
        protected DropDownList ddlCostCenter;
        protected HtmlTableRow tdFecEntIni;
        protected Label lbPorFecEnt;
        protected TextBox txtFecEntIni;
        protected DrameTec.Calendar2.Calendar CalendarFecEntIni;
        protected CompareValidator compFechaEntInicial;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFecEntIni;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected Label lbAl;
        protected TextBox txtFecEntFin;
        protected DrameTec.Calendar2.Calendar CalendarFecEntFin;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFecEntFin;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator3;
        protected CompareValidator CompareFecEntrada;
        protected DropDownList ddlAccount;
        protected Label lblMaterials_Services;
        protected RadioButtonList rblMaterials_Services;
        protected DropDownList ddlSubAccount;
        protected Label Label1;
        protected TextBox txtArea;
        protected Label lblPetitioner;
        protected TextBox txtPetitioner;
        protected Label lblFlexField;
        protected TextBox txtFlexField;
        protected HtmlTableRow tdModoCreacion;
        protected CustomValidator custValidator;
        protected Button btnBusqueda;
        protected UpdatePanel udpGrid;
        protected Label lblMensajes;
        protected DataGrid grdOrdenesCompra;

        /// <summary>
        /// Resource key for the search caption. It returns the purchase key when TypeMenu is
        /// missing or equals 774, and the service key for any other TypeMenu value; SetUICulture
        /// and SeleccionarTipoOrden pass it to LocRM.GetString.
        /// </summary>
        public string TypeConsultPurchaseOrder
        {
            get
            {
                string _result = "ConsultarOrdenesCompra";
                if (Request.QueryString["TypeMenu"] != null)
                    _result = Request.QueryString["TypeMenu"].ToString() == "774" ? "ConsultarOrdenesCompra" : "ConsultarOrdenesCompraServicio";
                return _result;
            }
        }
        /// <summary>
        /// Resource key for the page title, chosen the same way as TypeConsultPurchaseOrder: the
        /// OrdenesCompra key for a missing TypeMenu or 774, and OrdenesCompraServicio otherwise.
        /// </summary>
        public string TypePurchaseOrder
        {
            get
            {
                string _result = "OrdenesCompra";
                if (Request.QueryString["TypeMenu"] != null)
                    _result = Request.QueryString["TypeMenu"].ToString() == "774" ? "OrdenesCompra" : "OrdenesCompraServicio";
                return _result;
            }
        }
        #endregion Declarations

        #region Methods

        #region Events

        /// <summary>
        /// Runs on every request. The order-type selection, culture, role gates and calendar
        /// cultures are set each time; list filling, defaults and popup wiring run only on the
        /// first request. On a postback it registers radioButtonListOnClick() instead, so the
        /// client can decide again whether to show the heading outside the update panel.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // TipoOrden is read here without a null check, so the page needs it in the query
                // string. C selects purchase and hides the flex field. Any other value selects
                // sale and takes the flex field caption from the flexField1 resource of an
                // OrdenVenta.
                if (Request.QueryString["TipoOrden"].ToString() == "C")
                {
                    rbtnTipoOrden.SelectedValue = "Compra";
                    lblFlexField.Visible = false;
                    txtFlexField.Visible = false;
                }
                else
                {
                    rbtnTipoOrden.SelectedValue = "Venta";
                    lblFlexField.Text = Objects.FlexFieldExtender.DisplayNameResource(new OrdenVenta(), "flexField1");
                }

                // This must follow the selection above. SetUICulture creates LocRM and chooses
                // sale or purchase captions from rbtnTipoOrden.SelectedValue, so reversing the
                // order would give the wrong titles.
                SetUICulture();

                // Role gates for the new and consult buttons. ButtonNuevo is set again at the end
                // of Page_Load from roles 1228 and 1256, and that later setting wins.
                Restricciones();

                //Funciones del Caledario y turno de mostrarlos 
                CalendarFecOrdenIni.CultureName = CalendarFecOrdenFin.CultureName = CalendarFecEntIni.CultureName =
                    CalendarFecEntFin.CultureName = (string)Session["culture"];

                // The lists below keep their items in ViewState, so they are filled only on the
                // first request and come back from ViewState on postbacks.
                if (!IsPostBack)
                {
                    //Estos controles se llenan en Postback=false, ya que son Arrays ViewState
                    rblSaldo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Saldo"), "1"));
                    rblSaldo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("SinSaldo"), "0"));
                    rblSaldo.Items.Add(new System.Web.UI.WebControls.ListItem(LocRM.GetString("Todas"), "-1"));
                    // The default -1 (all) makes Consultar pass a null balance filter. A value of
                    // 1 becomes true and 0 becomes false.
                    rblSaldo.SelectedValue = "-1";

                    //TkT #41374
                    cmbModCreacion.Items.Add(LocRM.GetString("Transferencia"));
                    cmbModCreacion.Items.Add(LocRM.GetString("Orden"));
                    cmbModCreacion.Items.Add(LocRM.GetString("Factura"));
                    // The three added items are addressed at indexes 1 to 3, so the list must
                    // already hold one item at index 0 before this runs. limpiarCampos later
                    // selects the value -1, and Consultar passes the selected value through
                    // unchanged.
                    cmbModCreacion.Items[1].Value = "T";
                    cmbModCreacion.Items[2].Value = "O";
                    cmbModCreacion.Items[3].Value = "F";

                    // When ConsultarOrden is present, the title row is skipped and the filter area
                    // is shown straight away, the same state that lnkConsultar and ButtonConsultar
                    // produce.
                    if (Request.QueryString["ConsultarOrden"] != null)
                    {
                        trTitulo.Visible = false;
                        trContenido.Visible = true;
                    }

                    //Crea la variable para guardar el orden del grid
                    ViewState.Add("Orden", string.Empty);

                    chkActivo.Text = LocRM.GetString("Activo");

                    // Entity users (session type P or L) are tied to their own entity. The type
                    // selector is disabled, the entity id comes from the session and the supplier
                    // box is locked; type L also switches to customer and seller captions.
                    if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L")
                    {
                        if (Session["Tipo"].ToString() == "L")
                        {
                            rbtnTipoOrden.SelectedValue = "Venta";
                            lblProveedorCliente.Text = LocRM.GetString("Cliente") + ":";
                            lblCompradorVendedor.Text = LocRM.GetString("Vendedor") + ":";
                            txtTipoOrden.Value = "Venta";
                            lblOrdenesCompraVenta.Text = LocRM.GetString("ConsultaOrdenesVenta");
                        }

                        rbtnTipoOrden.Enabled = false;
                        txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                        // ConsultarEntidad parses the session id and reads the first matching row,
                        // so the session entity must exist in the lookup.
                        ConsultarEntidad();

                        txtProveedor.Disabled = true;
                        btnProveedores.Visible = false;
                    }

                    // LlenarProveedorCliente locks the supplier number for session type P.
                    // LlenarCompradorVendedor fixes the buyer or seller to the logged-in user when
                    // the user lacks the choose role.
                    LlenarProveedorCliente();
                    LlenarCompradorVendedor();

                    lblMensajes.Text = string.Empty;
                    // Entidades.aspx is opened with Tipo=P for TypeMenu 774, Tipo=X for other
                    // purchase menus and Tipo=L for sales. The script sends the number typed in
                    // the form's txtProveedor and passes udpFields.ClientID as CtlRetorno, the
                    // event target that udpFields_Load waits for.
                    if ((Request.QueryString["TipoOrden"] != null) && (Request.QueryString["TipoOrden"].ToString() == "C"))
                    {
                        rbtnTipoOrden.SelectedValue = "Compra";
                        if ((Request.QueryString["TypeMenu"] != null) && (Request.QueryString["TypeMenu"].ToString() == "774"))
                            btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultaOrdenesCompra.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + udpFields.ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                        else
                            btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=X&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultaOrdenesCompra.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + udpFields.ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                    }
                    else
                    {
                        rbtnTipoOrden.SelectedValue = "Venta";
                        btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('Entidades.aspx?Tipo=L&Funcion=ConsultarEntidad1&ActCatalogo=1&NumeroEntidad=' + ConsultaOrdenesCompra.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + udpFields.ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                    }

                    // Limits the buyer autocomplete to the session company.
                    AddFilterToAC();

                    // Defaults the end order date to today in the current culture's short format.
                    // The start date stays empty, so Consultar sends no lower order-date bound.
                    txtFecOrdenFin.Text = DateTime.Now.ToShortDateString();

                    // Convert.ToInt32 of a missing IdCompania gives 0, which is then passed as the
                    // company id.
                    llenarcmbUbicacion(Convert.ToInt32(Session["IdCompania"]));

                    // FillAccounts reads ddlCostCenter, so the cost centers are bound first.
                    // FillAccounts also clears and refills the sub-accounts itself.
                    FillCostCenter();
                    FillSubAccounts();
                    FillAccounts();

                    FillPetitioner("-1");

                    // Chooses the part, service or model wording. V gives model-number captions,
                    // TypeMenu 774 gives part-number captions and any other purchase menu gives
                    // service-number captions. Without TipoOrden, only the part-number caption is
                    // set.
                    if (Request.QueryString["TipoOrden"] != null)
                    {
                        if (Request.QueryString["TipoOrden"].ToString() == "V")//TkT 52142
                        {
                            lblPartServiceModel.Text = LocRM.GetString("NumeroModelo");
                            lblByPartServiceModel.Text = LocRM.GetString("PorNumModelo");
                        }
                        else
                        {
                            //Purchase Orders
                            if (Request.QueryString["TypeMenu"].ToString() == "774")
                            {
                                lblPartServiceModel.Text = LocRM.GetString("NumeroParte");
                                lblByPartServiceModel.Text = LocRM.GetString("PorNumParte");
                            }
                            //Services
                            else
                            {
                                lblPartServiceModel.Text = LocRM.GetString("NumeroServicio");
                                lblByPartServiceModel.Text = LocRM.GetString("ByServNum");
                            }
                        }
                    }
                    else
                    {
                        //PurchaseOrder
                        lblPartServiceModel.Text = LocRM.GetString("NumeroParte");
                    }
                }
                else
                {
                    //Si se hizo postback, volvemos a checar si hay que mostrar el menbrete que está fuera del updatePanel
                    ScriptManager.RegisterStartupScript(udpFields,
                                                        this.Page.GetType(), "updateCalendarFunction",
                                                        "radioButtonListOnClick();", true);
                }

                // Runs on every request after Restricciones. Either role 1228 or role 1256 shows
                // and enables ButtonNuevo; otherwise it is hidden and disabled, whatever
                // Restricciones decided.
                SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

                if (objSecurity.IsInRole("1228") || objSecurity.IsInRole("1256"))
                {
                    ButtonNuevo.Enabled = true;
                    ButtonNuevo.Visible = true;
                }
                else
                {
                    ButtonNuevo.Enabled = false;
                    ButtonNuevo.Visible = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                // Only SupplyTrackValidationException is handled here, and other exceptions
                // propagate. VerificarSesion redirects to the login page when IdCompania is no
                // longer in the session.
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Starts a new search from the filter fields, binds the first page of results and reports
        /// the row count or an empty-search message. ButtonConsultar_Click calls it directly.
        /// </summary>
        [SupplyTrack.Attrs.Action("Search")]
        protected void btnBusqueda_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns without searching when any validator on the page failed, such as the
                // masked date validators or the date-range compares.
                if (!Page.IsValid) return;

                // An empty start date sets the calendar to DateTime(0), the zero-tick minimum
                // date, and an empty end date sets it to now. Consultar reads the text boxes, not
                // the calendars, so empty texts still mean no date bound in the query.
                if (txtFecOrdenIni.Text == string.Empty)
                    CalendarFecOrdenIni.SelectedDate = new DateTime(0);
                if (txtFecOrdenFin.Text == string.Empty)
                    CalendarFecOrdenFin.SelectedDate = DateTime.Now;

                grdOrdenesCompra.Visible = true;
                // Resets to the first page, so a smaller new result set is not shown on a page
                // past its end.
                grdOrdenesCompra.CurrentPageIndex = 0;

                // Consultar returns null when the supplier text matches no entity. Both null and a
                // table with no rows hide the grid and show the BusquedaNula text.
                DataTable _data = Consultar();
                if (_data != null && _data.Rows.Count > 0)
                {
                    grdOrdenesCompra.Visible = true;
                    grdOrdenesCompra.DataSource = _data;
                    grdOrdenesCompra.DataBind();
                    // For example, 25 rows give the localized RegistrosEncontrados text followed
                    // by ": 25".
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": "
                        + Convert.ToString(_data.Rows.Count);
                }
                else
                {
                    grdOrdenesCompra.Visible = false;
                    lblMensajes.Text = LocRM.GetString("BusquedaNula");
                }
            }
            catch (SupplyTrackValidationException err) {
                // Here the message is prefixed with an error image tag, and the validator is
                // marked invalid and then set not visible before the session check.
                custValidator.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + err.Message;
                custValidator.IsValid = false;
                custValidator.Visible = false;
                VerificarSesion();
            }
        }

        protected void btnPartes_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Registers a popup script for choosing a part, service or model number.
                // LlamaDatosPorParte builds its parameters from the current controls.
                LlamaDatosPorParte();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        private void btnProveedor_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Registers the supplier or customer popup with the current supplier, buyer and
                // order ids.
                LlamaDatosPorProveedor();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnOrdenCompra_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Registers the order-number popup with the current number, supplier, buyer and
                // open or closed choice.
                LlamaDatosPorNumOrdenCompra();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        private void btnComprador_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Registers the buyer or seller popup with the current supplier and buyer ids.
                LlamaDatosPorComprador();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnUnidadN_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Registers the unit popup with the unit text typed so far.
                LlamaDatosPorUnidad();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the filters to their first-request defaults. limpiarCampos keeps the
                // supplier for entity users.
                limpiarCampos();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Moves the grid to the requested page. It reruns Consultar with the filter controls as
        /// they are now, not as they were when the search ran, and reapplies the sort kept in
        /// ViewState["Orden"].
        /// </summary>
        private void grdOrdenesCompra_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                grdOrdenesCompra.CurrentPageIndex = e.NewPageIndex;

                //Vuelve a hacer la llamada a la base y aplica el orden guardado
                DataView dtvParametros = new DataView(Consultar());
                // ViewState["Orden"] holds the last SortExpression from
                // grdOrdenesCompra_SortCommand, or the empty string stored on the first request,
                // which leaves the rows in query order.
                dtvParametros.Sort = ViewState["Orden"].ToString();

                grdOrdenesCompra.DataSource = dtvParametros;
                grdOrdenesCompra.DataBind();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Reruns Consultar, sorts the rows by the clicked column's SortExpression and rebinds. The
        /// grid keeps its CurrentPageIndex, so the sorted rows are shown on the same page number.
        /// </summary>
        private void grdOrdenesCompra_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            try
            {
                DataView dtvOrden = new DataView(Consultar());               
                dtvOrden.Sort = e.SortExpression;               
                // Saved so later page changes reapply this order. Without it, paging would return
                // rows in query order.
                ViewState["Orden"] = e.SortExpression; //TkT #41374
                grdOrdenesCompra.DataSource = dtvOrden;
                grdOrdenesCompra.DataBind();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void rbtnTipoOrden_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SeleccionarTipoOrden();
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Evento del DataGridOrdenesCompra
        /// Cuando se realiza alguna consulta y aparecen los resultados, se realiza una serie de acciones
        /// </summary>
        /// <param name="sender">DataGridOrdenesCompra con el Objeto que genero el evento</param>
        /// <param name="e">Argumentos que trajo el evento con la fila</param>
        protected void grdOrdenesCompra_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Sets the client scripts of the attachment and invoice buttons on each data row.
            // Header, footer and pager items do not match any case and are left alone.
            try
            {
                // Se determina qué tipo de objeto se está mostrando. Los tipos válidos son el [Elemento],
                // el [ElementoAlternativo] y el [ElementoSeleccionado]
                switch (e.Item.ItemType)
                {
                    //Si se acaba de leer alguna fila del grid
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        {
                            // LocRM is null if SetUICulture did not run on this request, and then
                            // the row buttons get no scripts or tooltips.
                            if (LocRM != null)
                            {
                                if (Request.QueryString["TipoOrden"] != null)
                                {
                                    // For purchase rows the attachment window uses
                                    // DocumentGeneralType.POR, and for sales rows SOR. The first
                                    // field of the bound row is the order id: for id 57 the script
                                    // opens Pag_AttachFile.aspx with that document type and Id=57
                                    // in an 800 by 600 window. It ends with return false so the
                                    // button does not post back.
                                    if (Request.QueryString["TipoOrden"].ToString() == "C")
                                    {
                                        //Asigna la ruta de las imágenes de las ordenes de compra
                                        Button btnImagen;
                                        btnImagen = (Button)e.Item.Cells[1].FindControl("btnImage");
                                        String _resultado = "javascript:var w =window.open('../Web/Forms/Pag_AttachFile.aspx?DocType="
                                            + DocumentGeneralType.POR + "&Id=" + (e.Item.DataItem as DataRowView)[0].ToString();
                                        btnImagen.OnClientClick = _resultado + "',null,'width=800,height=600,"
                                                                + "location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                                    }
                                    else if (Request.QueryString["TipoOrden"].ToString() == "V")
                                    {
                                        //Asigna la ruta de las imágenes de las ordenes de venta
                                        Button btnImagen;
                                        btnImagen = (Button)e.Item.Cells[1].FindControl("btnImage");
                                        String _resultado = "javascript:var w =window.open('../Web/Forms/Pag_AttachFile.aspx?DocType="
                                                            + DocumentGeneralType.SOR + "&Id=" + (e.Item.DataItem as DataRowView)[0].ToString();
                                        btnImagen.OnClientClick = _resultado + "',null,'width=800,height=600,"
                                                                + "location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                                    }
                                }

                                //TkT #38646
                                ((Button)e.Item.Cells[1].FindControl("btnImage")).ToolTip = LocRM.GetString("Ver");

                                //TICKET 45928
                                Button _btnInvoice = (Button)e.Item.Cells[12].FindControl("btnInvoice");
                                // Column 12 must hold btnInvoice. The second field of the bound
                                // row is used as the start of the invoice window URL, with &Menu=0
                                // appended. The window is named Facturas, so later clicks reuse
                                // the same window.
                                _btnInvoice.OnClientClick = "javascript: var w=window.open('" + ((DataRowView)e.Item.DataItem).Row.ItemArray[1].ToString() + "&Menu=0','Facturas','width=800,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                                _btnInvoice.ToolTip = LocRM.GetString("Ver");
                            }

                            break;
                        }
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        private void lnkConsultar_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Hides the title row and shows the filter area without searching.
                trTitulo.Visible = false;
                trContenido.Visible = true;
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        private void Button1_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the order edit page for a new order and keeps TipoOrden, plus TypeMenu
                // when present. With one argument, Response.Redirect ends the response by raising
                // ThreadAbortException, which this catch does not handle.
                if (Request.QueryString["TypeMenu"] != null)
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden="
                        + Request.QueryString["TipoOrden"].ToString() + "&TypeMenu=" + Request.QueryString["TypeMenu"].ToString());
                else
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden=" + Request.QueryString["TipoOrden"].ToString());
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void grdOrdenesCompra_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The first cell of the selected row holds the order id, passed as IdOrden to
                // OrdenesCompra.aspx together with TipoOrden and, when present, TypeMenu.
                if (Request.QueryString["TypeMenu"] != null)
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden="
                        + Request.QueryString["TipoOrden"].ToString()
                        + "&IdOrden=" + grdOrdenesCompra.SelectedItem.Cells[0].Text.ToString()
                        + "&TypeMenu=" + Request.QueryString["TypeMenu"].ToString());
                else
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden="
                        + Request.QueryString["TipoOrden"].ToString() +
                        "&IdOrden=" + grdOrdenesCompra.SelectedItem.Cells[0].Text.ToString());
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // Same redirect as Button1_ServerClick: a new order of the current type on
                // OrdenesCompra.aspx, keeping TypeMenu when the query has it.
                if (Request.QueryString["TypeMenu"] != null)
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden=" + Request.QueryString["TipoOrden"].ToString() + "&TypeMenu=" + Request.QueryString["TypeMenu"].ToString());
                else
                    Response.Redirect("OrdenesCompra.aspx?TipoOrden=" + Request.QueryString["TipoOrden"].ToString());
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the filter area and runs the search at once, through the same path as the
                // search button, including its validity check.
                trTitulo.Visible = false;
                trContenido.Visible = true;

                //Incluye btnBusqueda_Click que estaba en el boton visible False. Tkt.39698.
                btnBusqueda_Click(sender, e);

                // ButtonNew is enabled by role 1228 or 1256 and disabled otherwise. Its visibility
                // is left as Restricciones set it.
                SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

                if (objSecurity.IsInRole("1228") || objSecurity.IsInRole("1256"))
                {
                    ButtonNew.Enabled = true;
                    ButtonNew.Enabled = true;
                }
                else
                {
                    ButtonNew.Enabled = false;
                    ButtonNew.Enabled = false;
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void udpFields_Load(object sender, EventArgs e)
        {
            try
            {
                // The entity popup posts back with udpFields' client id as the event target (the
                // Page postEventSourceID field) and the chosen entity id as the event argument.
                // Checking the target keeps other postbacks inside the panel from being treated as
                // an entity choice.
                if (IsPostBack)
                {
                    if ((Request.Params[postEventSourceID] != null) && (Request.Params[postEventSourceID] == udpFields.ClientID))
                    {
                        //El updatePanel hace PostBack por si solo y se hace una doble llamada a la funcion.
                        //Para evitar esto, verificamos desde que control se realiza el PostBack.
                        txtIdProveedorCliente.Value = Request.Params[postEventArgumentID];
                        // Shows the entity number of the id just received. A non-numeric argument
                        // would make int.Parse throw, and that exception is not the validation
                        // type caught below.
                        ConsultarEntidad();
                    }
                }
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void udpGrid_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers Formato() each time the grid panel loads, including partial postbacks,
                // so the client can re-apply the grid formatting.
                ScriptManager.RegisterStartupScript((UpdatePanel)sender, GetType(), "Borde", "Formato();", true);
            }
            catch (SupplyTrackValidationException err)
            {
                custValidator.ErrorMessage = err.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }
        #endregion Events

        #region Helpers

        /// <summary>
        /// Applies role rules by order type. The role checks read the LoginInfo kept in
        /// Session["objLoginInfo"], building a new SecurityBLL for each check.
        /// </summary>
        private void Restricciones()
        {
            if (Request.QueryString["TipoOrden"].ToString() == "C")
            {
                #region PO
                // Purchase orders hide the materials or services choice. Because it is invisible,
                // Consultar passes a null service filter for purchase orders.
                rblMaterials_Services.Enabled = false;
                rblMaterials_Services.Visible = false;
                lblMaterials_Services.Visible = false;

                // For purchase orders TypeMenu is read without a null check, so it must be in the
                // query string. 774 presets M and any other value presets S.
                if (Request.QueryString["TypeMenu"].ToString() == "774")
                    rblMaterials_Services.SelectedValue = "M";
                else
                    rblMaterials_Services.SelectedValue = "S";

                // Without role 777 and without role 1253, both new buttons are hidden and
                // disabled. Page_Load later re-decides ButtonNuevo from roles 1228 and 1256.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("777")) && !(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1253")))//"Compras-ConsultaOC-AltaOC" - "Compras-Nuevo-AltaOC"
                {
                    ButtonNuevo.Enabled = false;
                    ButtonNuevo.Visible = false;
                    ButtonNew.Visible = false;
                    ButtonNew.Enabled = false;
                }
                // Without role 778 and without role 1254, the consult button is hidden and
                // disabled.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("778")) && !(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1254")))//"Compras-ConsultaOC-Consultar" - "Compras-Consultar-Consultar"
                {
                    ButtonConsultar.Enabled = false;
                    ButtonConsultar.Visible = false;
                }
                #endregion
            }
            else
            {
                #region SO
                // On the sales path, lacking role 743 disables ButtonNuevo and hides ButtonNew.
                // Lacking role 744 disables ButtonConsultar but leaves it visible.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("743")))//"Ventas-ConsultaOV-AltaOV"
                {
                    ButtonNuevo.Enabled = false;
                    ButtonNew.Visible = false;
                }
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("744")))//"Ventas-ConsultaOV-ConsultarOV"
                    ButtonConsultar.Enabled = false;
                #endregion
            }
        }

        /// <summary>
        /// LLena el drop donw list de la ubicación
        /// </summary>
        /// <param name="IdCompania">id de la compañia</param>
        private void llenarcmbUbicacion(int IdCompania)
        {
            DataTable _DtsUbicacion;
            string _stringConnection = ApplicationSettings.ConnectionString;
            // Reads the company's locations in the session culture and uses the first table of the
            // result. LlenarCombo sorts them by DescripcionyCiudad and appends a (------) item
            // with value -1.
            _DtsUbicacion = clsUbicacion.Consultar(ApplicationSettings.ConnectionString, IdCompania, true, 
                Session["culture"].ToString()).Tables[0];

            //Se llama la funcion que llena los controles
            LlenarCombo(cmbUbicacionesCompania, _DtsUbicacion, "DescripcionyCiudad", "IdUbicacion", true);

            // Selecting -1 means no location filter. Consultar turns it into Int32.MinValue.
            cmbUbicacionesCompania.SelectedValue = "-1";
        }

        /// <summary>
        /// Realiza la cargar de los datos del proveedor o cliente cuando se cuando se selecciona
        /// </summary>
        // TkT #14846
        private void ConsultarEntidad()
        {
            DataTable _DtsResultado;
            // Precondition: txtIdProveedorCliente must parse as an int and match at least one row.
            // Otherwise int.Parse or Rows[0] throws. Only the NumeroEntidad of the first row is
            // shown.
            _DtsResultado = clsEntidad.Consultar(ApplicationSettings.ConnectionString
                , int.Parse(txtIdProveedorCliente.Value), Session["culture"].ToString()).Tables[0];

            txtProveedor.Value = _DtsResultado.Rows[0]["NumeroEntidad"].ToString();
        }

        /// <summary>
        /// Asigna una cultura determinada a la página de acuerdo a lo seleccionado por el usuario
        /// </summary>
        private void SetUICulture()
        {
            // CurrentCulture gets a specific culture, such as es-MX for plain es, so dates and
            // numbers format and parse under it. The UI culture may stay neutral for resource
            // lookup. Consultar's Convert.ToDateTime uses this culture to read the date boxes.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

            // The AppStrings setting names the resource base. Each request builds a new
            // ResourceManager over the executing assembly.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Column indexes are fixed. Index 0 carries the order id read by
            // grdOrdenesCompra_SelectedIndexChanged, 1 the attachment button, 12 the invoice
            // button, and 5 to 8 and 10 are renamed again below for sales.
            grdOrdenesCompra.Columns[1].HeaderText = LocRM.GetString("Imagen");
            grdOrdenesCompra.Columns[2].HeaderText = LocRM.GetString("NoOrden");
            grdOrdenesCompra.Columns[3].HeaderText = LocRM.GetString("TipoOrden");
            grdOrdenesCompra.Columns[4].HeaderText = LocRM.GetString("Fecha");
            grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Comprador");
            grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumComprador");
            grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Proveedor");
            grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumProv");
            grdOrdenesCompra.Columns[9].HeaderText = LocRM.GetString("FecEnt");
            grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Comprador");
            grdOrdenesCompra.Columns[11].HeaderText = LocRM.GetString("Clave");
            grdOrdenesCompra.Columns[12].HeaderText = Resources.SupplyTrack.RelatedInvoices;

            CompareFecEntrada.ErrorMessage = LocRM.GetString("regIncorrecto");

            // The first parts option reads supplier for purchase and customer for sales. Its value
            // Pr makes Consultar send the text as a part number; any other value sends it as a
            // service number.
            rbPartes.Items[0].Text = Request.QueryString["TipoOrden"].ToString() == "C" ? LocRM.GetString("OptDelProv") : LocRM.GetString("OptDelCli");
            rbPartes.Items[1].Text = LocRM.GetString("OptDelPlanta");

            rbTipoOrden.Items[0].Text = LocRM.GetString("Todas");
            rbTipoOrden.Items[1].Text = LocRM.GetString("Abiertas");
            rbTipoOrden.Items[2].Text = LocRM.GetString("Cerradas");

            rbtnTipoOrden.Items[0].Text = LocRM.GetString("Venta");
            rbtnTipoOrden.Items[1].Text = LocRM.GetString("Compra");

            btnBusqueda.Text = LocRM.GetString("Buscar");

            // Depends on rbtnTipoOrden having been set before this call. Sales swap buyer and
            // supplier headers for seller and customer ones; purchases take the title and caption
            // keys from TypeMenu.
            if (rbtnTipoOrden.SelectedValue.Equals("Venta"))
            {
                lblTitulo.Text = LocRM.GetString("OrdenesVenta");
                lblProveedorCliente.Text = LocRM.GetString("Cliente") + ":";
                lblCompradorVendedor.Text = LocRM.GetString("Vendedor") + ":";
                grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Vendedor");
                grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumVendedor");
                grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Cliente");
                grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumCliente");
                grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Vendedor");
                lblOrdenesCompraVenta.Text = LocRM.GetString("ConsultaOrdenesVenta");
            }
            else
            {
                lblTitulo.Text = LocRM.GetString(TypePurchaseOrder);
                lblProveedorCliente.Text = LocRM.GetString("Proveedor") + ":";
                lblCompradorVendedor.Text = LocRM.GetString("Comprador") + ":";
                grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Comprador");
                grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumComprador");
                grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Proveedor");
                grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumProveedor");
                grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Comprador");
                lblOrdenesCompraVenta.Text = LocRM.GetString(TypeConsultPurchaseOrder);
            }
        }
		
        /// <summary>
        /// Realiza la llamada a la ventana de Proveedores o Entidades segun el tipo de orden altarna
        /// </summary>
        private void LlamaDatosPorProveedor()
        {
            // Builds the query string for the supplier or customer popup. For example, an order id
            // of 15, supplier id 42, buyer login u1 and a purchase gives
            // Ctl=txtProveedor&Ctl2=txtNumProveedor&Ctl3=txtIdProveedor&IdOrdenCompra=15&IdProveedor=42&IdComprador=u1&Compra=1.
            StringBuilder wssb = new StringBuilder();
            wssb.Append("Ctl=txtProveedor");
            wssb.Append("&Ctl2=txtNumProveedor");
            wssb.Append("&Ctl3=txtIdProveedor");
            if (!txtIdOrdenCompra.Value.Equals(string.Empty))
            {
                // Each value is appended with the placeholder var1 and replaced at once, so at
                // most one placeholder is pending when Replace runs. Replace still scans the whole
                // builder, so any var1 text already written from an earlier value is replaced too.
                wssb.Append("&IdOrdenCompra=var1");
                wssb.Replace("var1", txtIdOrdenCompra.Value);
            }
            if (rbtnTipoOrden.SelectedValue.Equals("Compra"))
            {
                wssb.Append("&IdProveedor=var1");
                wssb.Replace("var1", txtIdProveedorCliente.Value);
                wssb.Append("&IdComprador=var1");
                // The buyer id is sent only when the autocomplete has text and a valueID that is
                // neither empty nor "0"; otherwise IdComprador is left empty. Both branches build
                // the same string and differ only in Compra=1 or Compra=0.
                wssb.Replace("var1", (!(String.IsNullOrEmpty(txtAutoCompBuyer.Text)) &&
                    (txtAutoCompBuyer.valueID != "0") && (!String.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
                    ? txtAutoCompBuyer.valueID : string.Empty);
                wssb.Append("&Compra=1");
            }
            else
            {
                wssb.Append("&IdProveedor=var1");
                wssb.Replace("var1", txtIdProveedorCliente.Value);
                wssb.Append("&IdComprador=var1");
                wssb.Replace("var1", (!(String.IsNullOrEmpty(txtAutoCompBuyer.Text)) &&
                    (txtAutoCompBuyer.valueID != "0") && (!String.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
                    ? txtAutoCompBuyer.valueID : string.Empty);
                wssb.Append("&Compra=0");
            }

            // JavaScriptStringEncode escapes quotes and backslashes so the query string fits
            // inside the single-quoted argument of Popwin. All popup helpers register under the
            // key me with the same type, so only the first registration in a request is emitted.
            ScriptManager.RegisterStartupScript(udpFields, GetType(), "me",
                "javascript:Popwin('" + HttpUtility.JavaScriptStringEncode(wssb.ToString()) + "',550,200);", true);
        }

        /// <summary>
        /// Realia la llamada a la entidad segun los datos de orden de compra
        /// </summary>
        private void LlamaDatosPorNumOrdenCompra()
        {
            // Builds the query string for the order-number popup. For example, number 100,
            // supplier 42, no buyer, the open option C and a purchase give
            // Ctl=txtOrdenCompra&Ctl2=txtIdOrdenCompra&OrdenCompra=100&IdProveedor=42&TipoOrden=C&Compra=1.
            StringBuilder wssb = new StringBuilder();
            wssb.Append("Ctl=txtOrdenCompra");
            wssb.Append("&Ctl2=txtIdOrdenCompra");
            if (!txtOrdenCompra.Text.Equals(string.Empty))
            {
                wssb.Append("&OrdenCompra=var1");
                wssb.Replace("var1", txtOrdenCompra.Text);
            }            
            // A supplier id of -1 is left out. An empty id is not -1, so it is sent as an empty
            // IdProveedor.
            if (!txtIdProveedorCliente.Value.ToString().Equals("-1"))
            {
                wssb.Append("&IdProveedor=var1");
                wssb.Replace("var1", txtIdProveedorCliente.Value.ToString());
            }            
            if (!(string.IsNullOrEmpty(txtAutoCompBuyer.Text) || (txtAutoCompBuyer.valueID == "0")
                || string.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
            {
                wssb.Append("&IdComprador=var1");
                wssb.Replace("var1", txtAutoCompBuyer.valueID);
            }
            // Only the values A, C and P add a TipoOrden parameter. Any other selection, such as
            // T, sends none.
            if (rbTipoOrden.SelectedValue.Equals("A"))
            {
                wssb.Append("&TipoOrden=var1");
                wssb.Replace("var1", "A");
            }
            if (rbTipoOrden.SelectedValue.Equals("C"))
            {
                wssb.Append("&TipoOrden=var1");
                wssb.Replace("var1", "C");
            }
            if (rbTipoOrden.SelectedValue.Equals("P"))
            {
                wssb.Append("&TipoOrden=var1");
                wssb.Replace("var1", "P");
            }
            if (rbtnTipoOrden.SelectedValue.Equals("Compra"))
                wssb.Append("&Compra=1");
            else
                wssb.Append("&Compra=0");
            ScriptManager.RegisterStartupScript(udpFields, GetType(), "me",
                "javascript:PopwinOC('" + HttpUtility.JavaScriptStringEncode(wssb.ToString()) + "',550,200);", true);
        }

        /// <summary>
        /// Realiza la llamada a la entidad segun los datos del comprador
        /// </summary>
        private void LlamaDatosPorComprador()
        {
            // Builds the query string for the buyer or seller popup. For example, supplier 42,
            // buyer u1, a sale and order id 15 give
            // Ctl=txtComprador&Ctl2=txtIdComprador&IdProveedor=42&IdComprador=u1&Compra=0&IdOrdenCompra=15.
            StringBuilder wssb = new StringBuilder();
            wssb.Append("Ctl=txtComprador");
            wssb.Append("&Ctl2=txtIdComprador");
            if (rbtnTipoOrden.SelectedValue.Equals("Compra"))
            {
                wssb.Append("&IdProveedor=var1");
                wssb.Replace("var1", txtIdProveedorCliente.Value);

                wssb.Append("&IdComprador=var1");
                wssb.Replace("var1", (!(String.IsNullOrEmpty(txtAutoCompBuyer.Text)) &&
                    (txtAutoCompBuyer.valueID != "0") && (!String.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
                    ? txtAutoCompBuyer.valueID : string.Empty);
                wssb.Append("&Compra=1");
            }
            else
            {
                wssb.Append("&IdProveedor=var1");
                wssb.Replace("var1", txtIdProveedorCliente.Value);
                wssb.Append("&IdComprador=var1");
                wssb.Replace("var1", (!(String.IsNullOrEmpty(txtAutoCompBuyer.Text)) &&
                    (txtAutoCompBuyer.valueID != "0") && (!String.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
                    ? txtAutoCompBuyer.valueID : string.Empty);
                wssb.Append("&Compra=0");
            }

            if (!txtIdOrdenCompra.Value.Equals(string.Empty))
            {
                wssb.Append("&IdOrdenCompra=var1");
                wssb.Replace("var1", txtIdOrdenCompra.Value);
            }

            ScriptManager.RegisterStartupScript(udpFields, GetType(), "me",
                "javascript:PopwinComprador('" + HttpUtility.JavaScriptStringEncode(wssb.ToString()) + "',550,200);", true);
        }

        /// <summary>
        /// Redirige a la página de acceso denegado si el usuario no tiene permiso de consulta
        /// </summary>
        private void DespliegaCampos()
        {
            // Sends the user to noacceso.aspx unless the session login has the named consult role.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("CONSULTA ORDENES COMPRA"))
                Response.Redirect("noacceso.aspx");
        }

        /// <summary>
        /// Realiza la llamada a las entidades segun los datos de las partes
        /// </summary>
        private void LlamaDatosPorParte()
        {
            // Builds the query string for the part, service or model popup. For example, a
            // purchase under TypeMenu 774, text ABC and option Pl give
            // Ctl=txtNumParte&TipoFactura=1&NumParte=ABC&TipoParte=Pl&PartClasification=P.
            StringBuilder wssb = new StringBuilder();           
            wssb.Append("Ctl=txtNumParte");
            if (Request.QueryString["TipoOrden"].ToString() == "C")
                wssb.Append("&TipoFactura=1");
            else
                wssb.Append("&TipoFactura=0");
            if (!txtNumParte.Text.Equals(string.Empty))
            {
                wssb.Append("&NumParte=var1");
                wssb.Replace("var1", txtNumParte.Text);
            }
            // Only Pr and Pl add a TipoParte parameter; with no option selected none is sent.
            if (rbPartes.SelectedValue.Equals("Pr"))
            {
                wssb.Append("&TipoParte=var1");
                wssb.Replace("var1", "Pr");
            }
            if (rbPartes.SelectedValue.Equals("Pl"))
            {
                wssb.Append("&TipoParte=var1");
                wssb.Replace("var1", "Pl");
            }

            // Sales ask for model items (M). Purchases ask for P under TypeMenu 774 and S under
            // any other TypeMenu. TypeMenu is read without a null check on that path.
            if (Request.QueryString["TipoOrden"].ToString() == "V")//TkT 52142
            {
                wssb.Append("&PartClasification=var1");
                wssb.Replace("var1", "M");
            }
            else
            {
                //Only Purchase Orders
                if (Request.QueryString["TypeMenu"].ToString() == "774")
                {
                    wssb.Append("&PartClasification=var1");
                    wssb.Replace("var1", "P");
                }
                //Only Services
                else
                {
                    wssb.Append("&PartClasification=var1");
                    wssb.Replace("var1", "S");
                }
            }
            ScriptManager.RegisterStartupScript(udpFields, GetType(), "me",
                "javascript:PopwinPartes('" + HttpUtility.JavaScriptStringEncode(wssb.ToString()) + "',550,200);", true);
        }

        /// <summary>
        /// Realiza la llamada a las entidades según la unidad
        /// </summary>
        private void LlamaDatosPorUnidad()
        {
            // Builds Ctl=txtUnidadN&Ctl2=txtIdUnidadN, plus UnidadN with the typed text when there
            // is any, for the unit popup. The popup writes the chosen id into txtIdUnidadN, which
            // Consultar parses.
            StringBuilder wssb = new StringBuilder();
            wssb.Append("Ctl=txtUnidadN");
            wssb.Append("&Ctl2=txtIdUnidadN");
            if (!txtUnidadN.Text.Equals(string.Empty))
            {
                wssb.Append("&UnidadN=var1");
                wssb.Replace("var1", txtUnidadN.Text);
            }
            ScriptManager.RegisterStartupScript(udpFields, GetType(), "me",
                "javascript:PopwinUnidadN('" + HttpUtility.JavaScriptStringEncode(wssb.ToString()) + "',550,200);", true);
        }

        /// <summary>
        /// Limpia y oculta los campos de fecha de entrega
        /// </summary>
        private void DisableDeliveryDateLoad()
        {
            //Limpiar los campos
            txtFecEntIni.Text = string.Empty;
            // Clears both delivery-date texts and resets their calendars to DateTime(0), then
            // hides the labels, texts and calendars so they cannot be edited.
            txtFecEntFin.Text = string.Empty;
            CalendarFecEntIni.SelectedDate = new DateTime(0);
            CalendarFecEntFin.SelectedDate = new DateTime(0);

            lbPorFecEnt.Visible = false;
            lbAl.Visible = false;
            txtFecEntIni.Visible = false;
            txtFecEntFin.Visible = false;
            CalendarFecEntIni.Visible = false;
            CalendarFecEntFin.Visible = false;
        }

        /// <summary>
        /// Limpia los campos de la consulta
        /// </summary>
        private void limpiarCampos()
        {
            // Entity users (session type P or L) keep their supplier or customer, because
            // Page_Load fixed it from the session; everyone else has it cleared.
            if (!(Session["Tipo"].ToString() == "P") && !(Session["Tipo"].ToString() == "L"))
            {
                txtProveedor.Value = string.Empty;
                txtIdProveedorCliente.Value = string.Empty;
            }

            txtAutoCompBuyer.Clear();

            txtOrdenCompra.Text = string.Empty;
            txtIdOrdenCompra.Value = string.Empty;
            // Restores the first-request date defaults: the end order date is today and the start
            // is empty, so a search right after clearing covers everything up to today.
            txtFecOrdenFin.Text = DateTime.Now.ToShortDateString();
            CalendarFecOrdenFin.SelectedDate = DateTime.Now;
            txtFecOrdenIni.Text = string.Empty;
            CalendarFecOrdenIni.SelectedDate = new DateTime(0);
            txtFecEntIni.Text = string.Empty;
            CalendarFecEntIni.SelectedDate = new DateTime(0);
            txtUnidadN.Text = string.Empty;
            txtIdUnidadN.Value = string.Empty;
            txtNumParte.Text = string.Empty;
            // Index 0 of rbTipoOrden is the option captioned Todas in SetUICulture.
            rbTipoOrden.SelectedIndex = 0;
            lblMensajes.Text = string.Empty;
            chkActivo.Checked = true;
            grdOrdenesCompra.Visible = false;
            // Value -1 must exist in cmbModCreacion, or setting SelectedValue throws. Index 2 of
            // rblSaldo is the Todas item with value -1 added on the first request.
            cmbModCreacion.SelectedValue = "-1";
            rblSaldo.SelectedIndex = 2;
            rbPartes.SelectedIndex = 0;
            txtReleaseNumber.Text = string.Empty;
            txtArea.Text = string.Empty;
            txtFlexField.Text = string.Empty;
            txtRequisition.Text = string.Empty;
            txtPetitioner.Text = string.Empty;
            cmbUbicacionesCompania.SelectedValue = "-1";
        }

        /// <summary>
        /// Realiza la consulta de acuerdo a los parámetros seleccionados por el usuario
        /// </summary>
        /// <returns></returns>
        private DataTable Consultar()
        {
            // Turns off scroll restoring so the page does not jump back to the old scroll position
            // after the results change.
            MaintainScrollPositionOnPostBack = false;

            string _numParte;
            string _numServicio;

            // The single text box feeds either the part number or the service number. One of the
            // two values is always empty: Pr sends the text as a part number, and any other option
            // sends it as a service number.
            if (rbPartes.SelectedValue == "Pr")
            {
                _numParte = txtNumParte.Text;
                _numServicio = string.Empty;
            }
            else
            {
                _numParte = string.Empty;
                _numServicio = txtNumParte.Text;
            }

            // Int32.MinValue means no entity filter. Consultar uses the same marker for the unit
            // and the location, and -1 for the ledger filters.
            int _idEntidad = Int32.MinValue;

            // The typed supplier or customer number is resolved to an entity id through
            // clsEntidad. The entity type is P for TypeMenu 774 purchases, T for other purchases
            // and L for sales.
            if (!txtProveedor.Value.ToString().Equals(string.Empty))
            {
                string _entityType = string.Empty;

                bool _canViewAllEntities = false;

                if (rbtnTipoOrden.SelectedValue.Equals("Compra"))
                {
                    if (Request.QueryString["TypeMenu"] != null && Request.QueryString["TypeMenu"].ToString() == "774")
                        _entityType = "P";
                    else
                        _entityType = "T";

                    // Role 983 for purchases and role 982 for sales let the lookup include
                    // entities outside the user's own visibility.
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))//Permisos de cambio de Datagrid Compras-Nuevo-VerCualquierProveedor
                        _canViewAllEntities = true;
                }
                else
                {
                    _entityType = "L";
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("982"))//Permisos de cambio de Datagrid Ventas-Nuevo-VerCualquierCliente
                        _canViewAllEntities = true;
                }

                // Se llena la lista
                DataTable _entities = clsEntidad.Consultar(ApplicationSettings.ConnectionString, txtProveedor.Value.Trim(),
                                                           "", "", _entityType, int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(),
                                                           _canViewAllEntities, int.Parse(Session["IdCompania"].ToString()), false, true, true, true).Tables[0];

                // No match returns null instead of a table. btnBusqueda_Click treats that as an
                // empty search.
                if (_entities.Rows.Count == 0)
                {
                    return null;
                }

                // When several entities match the number, the first returned row decides the
                // filter.
                _idEntidad = int.Parse(_entities.Rows[0]["IDENTIDAD"].ToString());
            }

            string _buyer = string.Empty;

            // Same buyer rule as the popups: the autocomplete's valueID is used only with
            // non-empty text and a valueID that is neither empty nor "0".
            _buyer = (!(String.IsNullOrEmpty(txtAutoCompBuyer.Text)) &&
                    (txtAutoCompBuyer.valueID != "0") && (!String.IsNullOrEmpty(txtAutoCompBuyer.valueID)))
                    ? txtAutoCompBuyer.valueID : string.Empty;

            int _tipoOrden = Int32.MinValue;

            // Purchase is sent as 1 and sale as 0.
            if (rbtnTipoOrden.SelectedValue.Equals("Compra"))
                _tipoOrden = 1;
            else
                _tipoOrden = 0;

            //Activos / Cerrados

            bool _status = true;

            // The checked active box sends true and an unchecked box sends false.
            if (chkActivo.Checked == false) //Si se selecciona este campo, muestra los abiertos
                _status = false;

            // Id de Unidad (solo en órdenes de venta)
            int _idUnidad = Int32.MinValue;

            // The hidden unit id is parsed only when it is non-empty, so a non-numeric value
            // throws here.
            if (txtIdUnidadN.Value != string.Empty)
                _idUnidad = int.Parse(txtIdUnidadN.Value);

            //Número de Orden
            string _purchaseOrderNumber = string.Empty;

            if (txtOrdenCompra.Text != string.Empty)
                _purchaseOrderNumber = txtOrdenCompra.Text;

            //Tipo de Orden
            string _typePurchaseOrden = string.Empty;
            // T means all order types and is sent as an empty string. Other values, such as A, C
            // or P, are passed as they are.
            if (rbTipoOrden.SelectedValue != "T")
                _typePurchaseOrden = rbTipoOrden.SelectedValue.ToString();

            //Fecha de inicio y fin de la orden de venta
            string _startOrderDate = string.Empty;
            string _endOrderDate = string.Empty;

            // Each date box is parsed under the current thread culture set in SetUICulture and
            // sent as an eight-digit yyyyMMdd string; an empty box sends an empty string. Text
            // that does not parse makes Convert.ToDateTime throw a FormatException.
            if (txtFecOrdenIni.Text != string.Empty)
                _startOrderDate = Convert.ToDateTime(txtFecOrdenIni.Text).ToString("yyyyMMdd");

            if (txtFecOrdenFin.Text != string.Empty)
                _endOrderDate = Convert.ToDateTime(txtFecOrdenFin.Text).ToString("yyyyMMdd");

            //Fecha de inicio y fin de la entrada
            string _startDateEnt = string.Empty;
            string _endDateEnt = string.Empty;

            if (txtFecEntIni.Text != string.Empty)
                _startDateEnt = Convert.ToDateTime(txtFecEntIni.Text).ToString("yyyyMMdd");

            if (txtFecEntFin.Text != string.Empty)
                _endDateEnt = Convert.ToDateTime(txtFecEntFin.Text).ToString("yyyyMMdd");

            //Ubicacion			
            int _ubication = Int32.MinValue;

            // The (------) item with value -1 means no location filter and keeps Int32.MinValue.
            // Any other value is parsed as the location id.
            if (cmbUbicacionesCompania.SelectedValue != "-1")
                _ubication = int.Parse(cmbUbicacionesCompania.SelectedValue.ToString());


            bool? _balance = null;
            // Maps the balance choice to a three-state filter: 1 gives true, 0 gives false, and -1
            // or any other value gives null.
            if (rblSaldo.SelectedValue == "1")
            {
                _balance = true;
            }
            else if (rblSaldo.SelectedValue == "0")
            {
                _balance = false;
            }

            string _releaseNumber = txtReleaseNumber.Text.Trim();
            string _requisition = txtRequisition.Text.Trim();
            bool? _isService = null;

            // The materials or services filter is applied only while the list is visible. M gives
            // false, S gives true, and a hidden list sends null.
            if (rblMaterials_Services.Visible)
            {
                if (rblMaterials_Services.SelectedValue == "M")
                    _isService = false;
                else if (rblMaterials_Services.SelectedValue == "S")
                    _isService = true;
            }

            int _costCenterId = -1;
            int _subLedgerAccount = -1;
            int _ledgerAccount = -1;
            int _petitioner = -1;
            string _area = string.Empty;
            string _petitionerName = string.Empty;

            // The "all" entry inserted at index 0 with value -1 keeps each ledger filter at -1.
            // Any other value is parsed as an id.
            if (!ddlCostCenter.SelectedValue.Equals("-1"))
                _costCenterId = int.Parse(ddlCostCenter.SelectedValue);
            if (!ddlAccount.SelectedValue.Equals("-1"))
                _ledgerAccount = int.Parse(ddlAccount.SelectedValue);
            if (!ddlSubAccount.SelectedValue.Equals("-1"))
                _subLedgerAccount = int.Parse(ddlSubAccount.SelectedValue);

            // The petitioner is filtered by the typed name; the numeric petitioner id stays -1.
            _petitionerName = txtPetitioner.Text;
            if (txtArea.Text != string.Empty)
                _area = txtArea.Text;
            //Variable localizacion TkT #21613
            int _ubicationId = 0;
            // Si el tipo de usuario es agente de transferencia
            if (Session["TIPO"].ToString() == "A")
            {
                // Session type A gets a destination location id from OrdenBLL for the logged-in
                // login. Other types send 0.
                OrdenBLL _orderBLL = new OrdenBLL(getLoginInfo());
                //Funcion para consultar la localizacion del id del usuario logueado
                _ubicationId = _orderBLL.GetLocationDestination(getLoginInfo().Login, Char.Parse(Session["TIPO"].ToString()));
            }
            
            //TkT #41374
            string _modifyDate = null;
            // The flex field text, or null when it is empty, fills the last parameter of the query
            // call.
            if (!String.IsNullOrEmpty(txtFlexField.Text))            
                _modifyDate = txtFlexField.Text;

            // Returns the first table of the query result. Paging and sorting call this method
            // again, so the grid always reflects the current control values.
            return clsOrdenesCompra.ConsultaOrdenCompra(_idEntidad, _buyer, _typePurchaseOrden,
                        _idUnidad, _purchaseOrderNumber, _startOrderDate, _endOrderDate, _startDateEnt,
                        _endDateEnt, (string)Session["culture"], _numParte, _numServicio,
                        Convert.ToInt32(Session["IdCompania"].ToString()), _status, _tipoOrden,
                        cmbModCreacion.SelectedValue, _ubication, _balance, _releaseNumber, _isService, _requisition, 
                                            _costCenterId, _ledgerAccount, _subLedgerAccount, _petitioner, _area,_petitionerName,_ubicationId,_modifyDate).Tables[0];
        }

        /// <summary>
        /// Verifica la sesión del usuario
        /// </summary>
        private void VerificarSesion()
        {
            // Redirects to the login page with Evento=SesionExpirada once IdCompania is missing
            // from the session. The catch blocks call it after a validation error.
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }

        /// <summary>
        /// Realiza un cambio en los labels de acuerdo al tipo de orden seleccionada ya sea alterna o normal
        /// </summary>
        private void SeleccionarTipoOrden()
        {
            // Switches every caption between sale and purchase wording, refreshes the supplier and
            // buyer fields for the new type, then hides the grid and clears all filters.
            if (rbtnTipoOrden.SelectedValue.Equals("Venta"))
            {
                llenaventa();
                txtTipoOrden.Value = "Venta";
                lblOrdenesCompraVenta.Text = LocRM.GetString("ConsultaOrdenesVenta");

                lblProveedorCliente.Text = LocRM.GetString("Cliente:");
                lblCompradorVendedor.Text = LocRM.GetString("Vendedor") + ":";
                grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Vendedor");
                grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumeroVendedor");
                grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Cliente");
                grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumeroCliente");
                grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Vendedor");
            }
            else
            {
                // llenacompra runs LlenarCompradorVendedor, which checks TipoOrden from the query
                // string and not this selection to pick the choose role.
                llenacompra();
                txtTipoOrden.Value = "Compra";
                lblOrdenesCompraVenta.Text = LocRM.GetString(TypeConsultPurchaseOrder);
                lblProveedorCliente.Text = LocRM.GetString("Proveedor") + ":";
                lblCompradorVendedor.Text = LocRM.GetString("Comprador") + ":";
                grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Comprador");
                grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumeroComprador");
                grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Proveedor");
                grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumeroProveedor");
                grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Comprador");
            }

            grdOrdenesCompra.Visible = false;
            lblMensajes.Text = string.Empty;
            limpiarCampos();
        }

        /// <summary>
        /// Realizar una llamada a la entidad segun el tipo de session seleccionado
        /// </summary>
        private void LlenarProveedorCliente()
        {
            //Aquí mostrará el proveedor correspondiente a la entidad solo para las personas
            if (Session["Tipo"].ToString() == "P")
            {
                // Applies to session type P only. It looks up the user's own entity by
                // Session["IdEntidad"] and shows its number, then disables the supplier box and
                // its button.
                LoginInfo objLogin = new LoginInfo();
                EntidadFinder objEntidadFinder = new EntidadFinder();
                objEntidadFinder.IdEntidad = Convert.ToInt32(Session["IdEntidad"].ToString());
                EntidadBLL objEntidadBLL = new EntidadBLL(objLogin);
                IList<Entidad> lEntidades = objEntidadBLL.SelectentityById(objEntidadFinder);

                // Reading lEntidades[0] needs at least one entity for the session id. A null
                // NumeroEntidad leaves the box as it was, but it is still disabled.
                if (lEntidades[0].NumeroEntidad != null)
                    txtProveedor.Value = lEntidades[0].NumeroEntidad;

                txtProveedor.Disabled = true;
                btnProveedores.Disabled = true;
            }
        }

        /// <summary>
        /// Realizar la llamada a la entidad del comprador segun el tipo de session seleccionada
        /// </summary>
        private void LlenarCompradorVendedor()
        {
            // Users without the choose role get the buyer or seller fixed to themselves. The role
            // is 1523 when TipoOrden is C and 1558 for any other TipoOrden.
            SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

            if (Request.QueryString["TipoOrden"] == "C")
            {
                if (objSecurity.IsInRole("1523") == false) //"Compras-ConsultaOC-ElijeComprador"
                {
                    IList<User> lstUsers = new List<User>();
                    UserFinder finderUser = new UserFinder();
                    UserBLL bllUser = new UserBLL(getLoginInfo());

                    // An empty session login clears the autocomplete and leaves it editable.
                    if (String.IsNullOrEmpty(Session["Login"].ToString()))
                    {
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        finderUser.Login = Session["Login"].ToString();
                        lstUsers = bllUser.SelectByLogin(finderUser);

                        // When the login matches a user, the autocomplete gets that login as
                        // valueID and the user's name as text, and is disabled. With no match it
                        // is left unchanged.
                        if (lstUsers.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = lstUsers[0].Login;
                            txtAutoCompBuyer.Text = lstUsers[0].Name;
                            txtAutoCompBuyer.Enabled(false);
                        }
                    }
                }
            }
            else
            {
                if (objSecurity.IsInRole("1558") == false) //"Ventas-ConstultarOV-ElijeVendedor"
                {
                    IList<User> lstUsers = new List<User>();
                    UserFinder finderUser = new UserFinder();
                    UserBLL bllUser = new UserBLL(getLoginInfo());

                    if (String.IsNullOrEmpty(Session["Login"].ToString()))
                    {
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        finderUser.Login = Session["Login"].ToString();
                        lstUsers = bllUser.SelectByLogin(finderUser);

                        if (lstUsers.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = lstUsers[0].Login;
                            txtAutoCompBuyer.Text = lstUsers[0].Name;
                            txtAutoCompBuyer.Enabled(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Llena un DropDownList con los datos de una tabla
        /// </summary>
        /// <param name="Combo">el DropDownList a llenar</param>
        /// <param name="tblTabla">la tabla con los datos</param>
        /// <param name="strTexto">texto que muestra</param>
        /// <param name="strValor">el valor</param>
        /// <param name="AgregarItem">indica si se agrega el elemento vacío</param>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Binds a DropDownList to a table after sorting the rows by the text column. With
            // AgregarItem, a (------) item with value -1 is appended at the end and selected. For
            // example, rows B and A bind as A, B, (------).
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            // Sorting through DefaultView and then ToTable produces a new sorted table, so the
            // bound order no longer depends on the row order of the source.
            tblTabla.DefaultView.Sort = strTexto;
            tblTabla = tblTabla.DefaultView.ToTable();
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[(Combo.Items.Count - 1)].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Realiza un cambio de lagenda para el tipo venta
        /// </summary>
        private void llenaventa()
        {
            // Sets the customer and seller captions, then refreshes the supplier and buyer fields
            // and the autocomplete company filter.
            lblProveedorCliente.Text = LocRM.GetString("Cliente") + ":";
            lblCompradorVendedor.Text = LocRM.GetString("Vendedor") + ":";
            LlenarProveedorCliente();
            LlenarCompradorVendedor();

            AddFilterToAC();
        }

        /// <summary>
        /// Realiza un cambio de lagenda para el tipo compra
        /// </summary>
        private void llenacompra()
        {
            // Sets the supplier and buyer captions, then refreshes the same fields as llenaventa.
            lblProveedorCliente.Text = LocRM.GetString("Proveedor") + ":";
            lblCompradorVendedor.Text = LocRM.GetString("Comprador") + ":";
            LlenarProveedorCliente();
            LlenarCompradorVendedor();

            AddFilterToAC();
        }

        //TkT #36395
        /// <summary>
        /// Fill the drop down list with the cost center data
        /// </summary>
        protected void FillCostCenter()
        {
            // Binds the company's cost centers by Description and IdCostCenter, with an all-items
            // entry of value -1 inserted at the top.
            LoginInfo _login = getLoginInfo();
            CostCenterBLL _costCenterBLL = new CostCenterBLL(_login);
            CostCenterFinder _finder = new CostCenterFinder();
            IList<CostCenter> _result = new List<CostCenter>();

            _finder.IdCompany = _login.IdCompany;

            try
            {
                _result = _costCenterBLL.Select(_finder);
            }
            catch (Exception err)
            {
                // Any lookup failure is rethrown as SupplyTrackUnhandledException. The page
                // handlers catch only the validation type, so it propagates past them.
                throw new SupplyTrackUnhandledException(err.Message, err);
            }

            ddlCostCenter.DataSource = _result;
            ddlCostCenter.DataTextField = "Description";
            ddlCostCenter.DataValueField = "IdCostCenter";
            ddlCostCenter.DataBind();
            ddlCostCenter.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }
        protected void ddlCostCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the cost center refills the accounts, and FillAccounts in turn refills the
            // sub-accounts.
            FillAccounts();
        }
        protected void ddlAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the account refills only the sub-accounts.
            FillSubAccounts();
        }
        protected void FillSubAccounts()
        {
            LoginInfo login = getLoginInfo();
            SubLedgerAccountBLL blo = new SubLedgerAccountBLL(login);
            SubLedgerAccountFinder finder = new SubLedgerAccountFinder();
            finder.IdCompany = login.IdCompany;
            IList<SubLedgerAccount> result;

            try
            {
                // Loads all of the company's sub-accounts only when both the cost center and the
                // account are -1. Otherwise both values are parsed and passed to SelectByAccount,
                // so a -1 in one of them is sent as the id.
                if (ddlCostCenter.SelectedValue.Equals("-1") && ddlAccount.SelectedValue.Equals("-1"))
                {
                    result = blo.SelectAllSubLedgerAccount(finder);
                }
                else
                {
                    // For example, cost center 5 with account -1 sends IdCostCenter 5 and
                    // IdLedgerAccount -1 to SelectByAccount.
                    finder.IdLedgerAccount = int.Parse(ddlAccount.SelectedValue);
                    finder.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
                    result = blo.SelectByAccount(finder);
                }
            }
            catch (Exception err)
            {
                throw new SupplyTrackUnhandledException(err.Message, err);
            }

            ddlSubAccount.DataSource = result;
            ddlSubAccount.DataTextField = "Number";
            ddlSubAccount.DataValueField = "IdSubLedgerAccount";
            ddlSubAccount.DataBind();
            ddlSubAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }
        protected void FillAccounts()
        {
            LoginInfo login = getLoginInfo();
            LedgerAccountBLL blo = new LedgerAccountBLL(login);
            LedgerAccountFinder finder = new LedgerAccountFinder();
            finder.IdCompany = login.IdCompany;
            IList<LedgerAccount> result;

            try
            {
                // A cost center of -1 loads all of the company's ledger accounts. Any other value
                // filters them by that cost center.
                if (ddlCostCenter.SelectedValue.Equals("-1"))
                {
                    result = blo.SelectAllLedgerAccount(finder);
                }
                else
                {
                    finder.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
                    result = blo.SelectByCostCenter(finder);
                }
            }
            catch (Exception err)
            {
                throw new SupplyTrackUnhandledException(err.Message, err);
            }

            ddlAccount.DataSource = result;
            ddlAccount.DataTextField = "Number";
            ddlAccount.DataValueField = "IdLedgerAccount";
            ddlAccount.DataBind();
            ddlAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            // Clears the sub-accounts and re-adds the -1 entry before refilling. The old account's
            // sub-accounts are removed even if the refill throws.
            ddlSubAccount.Items.Clear();
            ddlSubAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            // Sub-accounts depend on both the cost center and the account, so they are rebuilt
            // after every account refill.
            FillSubAccounts();
        }

        #region Initialize Components

        protected override void OnInit(EventArgs e)
        {
            // Attaches the paging, sorting and row-binding handlers before base.OnInit, so they
            // are in place before any grid event of the request is raised.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.grdOrdenesCompra.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdOrdenesCompra_PageIndexChanged);
            this.grdOrdenesCompra.SortCommand += new DataGridSortCommandEventHandler(this.grdOrdenesCompra_SortCommand);
            this.grdOrdenesCompra.ItemDataBound += new DataGridItemEventHandler(this.grdOrdenesCompra_ItemDataBound);
        }

        #endregion Initialize Components

        #endregion Helpers

        //TkT #36395
        /// <summary>
        /// Fill the drop down list with the petitioner data
        /// </summary>
        private void FillPetitioner(string ValSeleccionado)
        {
            // Builds a list of the session company's active petitioners, preceded by a (---) entry
            // with id -1. The ValSeleccionado argument is not read.
            SupplyTrack.Objects.Petitioner _finderPetitioner = new SupplyTrack.Objects.Petitioner();
            SupplyTrack.DAL.PetitionerDAL _petitionerBLL = new SupplyTrack.DAL.PetitionerDAL();
            SupplyTrack.Objects.Petitioner _item;

            _finderPetitioner.Active = true;
            _finderPetitioner.IdCompany = Convert.ToInt32(Session["IdCompania"]); 

            IList<SupplyTrack.Objects.Petitioner> _result = new List<SupplyTrack.Objects.Petitioner>();

            IList<SupplyTrack.Objects.Petitioner> _listResultado = new List<SupplyTrack.Objects.Petitioner>();

            //Item representando ningun regitro seleccionado
            _item = new SupplyTrack.Objects.Petitioner();
            // The (---) entry with id -1 stands for no petitioner, matching the -1 that Consultar
            // sends as the petitioner id.
            _item.IdPetitioner = -1;
            _item.Name = "(---)";
            _item.IdCompany = Convert.ToInt32(Session["IdCompania"]); 
            _listResultado.Add(_item);

            // Only petitioners of the session company with Active set are returned. They are
            // appended after the (---) entry in the order Select gives them.
            _result=_petitionerBLL.Select(_finderPetitioner);

            foreach (SupplyTrack.Objects.Petitioner opet in _result)
            {
                _listResultado.Add(opet);
            }          
        }

        /// <summary>
        /// Enables or disables the delivery-date inputs from rbTipoOrden. A and T clear and disable
        /// them, C enables them, and any other value leaves them as they are.
        /// </summary>
        protected void rbTipoOrden_Changed()
        {
            string typeorder = rbTipoOrden.SelectedValue.ToString();

            switch (typeorder)
            {
                // Clears the texts and resets both calendars to DateTime(0) before disabling, so
                // no stale delivery range is sent by Consultar.
                case "A":
                    {
                        //Borrar los valores anteriores
                        txtFecEntIni.Text = string.Empty;
                        txtFecEntFin.Text = string.Empty;
                        CalendarFecEntIni.SelectedDate = new DateTime(0);
                        CalendarFecEntFin.SelectedDate = new DateTime(0);

                        //deshabilita los calendarios de fecha entrega
                        txtFecEntIni.Enabled = false;
                        txtFecEntFin.Enabled = false;
                        CalendarFecEntIni.Enabled = false;
                        CalendarFecEntFin.Enabled = false;

                        break;
                    }
                // Enables the delivery-date texts and calendars without clearing them, so earlier
                // values come back into effect.
                case "C":
                    {
                        //habilita los calendarios de fecha entrega
                        txtFecEntIni.Enabled = true;
                        txtFecEntFin.Enabled = true;
                        CalendarFecEntIni.Enabled = true;
                        CalendarFecEntFin.Enabled = true;
                        break;
                    }
                // Same as A: the delivery dates are cleared and their inputs disabled.
                case "T":
                    {

                        //Borrar los valores anteriores
                        txtFecEntIni.Text = string.Empty;
                        txtFecEntFin.Text = string.Empty;
                        CalendarFecEntIni.SelectedDate = new DateTime(0);
                        CalendarFecEntFin.SelectedDate = new DateTime(0);

                        //deshabilita los calendarios de fecha entrega
                        txtFecEntIni.Enabled = false;
                        txtFecEntFin.Enabled = false;
                        CalendarFecEntIni.Enabled = false;
                        CalendarFecEntFin.Enabled = false;
                       
                        break;                        
                    }
            }
        }

        /// <summary>
        /// Assigns the datasource to the AC of buyer
        /// </summary>
        private void AddFilterToAC()
        {
            // Sets the buyer autocomplete's filter id to the session company; a missing IdCompania
            // converts to 0.
            txtAutoCompBuyer.idFilter = Convert.ToInt32(Session["IdCompania"]);
        }
        #endregion Methods
    }
}
