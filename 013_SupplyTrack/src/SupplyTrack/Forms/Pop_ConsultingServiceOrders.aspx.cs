/*
 * Runs a popup page that searches purchase orders and attaches selected service lines of one order
 * to a transport document as extra charges. Consultar turns the filter controls into one call to
 * clsOrdenesCompra.ConsultaOrdenCompra. The first load, the search button, paging and sorting all
 * go through Consultar, and ViewState "Orden" carries the sort expression between postbacks.
 * Picking an order row loads its detail lines. btnApply_Click then inserts a CargoExtra for each
 * checked line, using the ids from the query string, posts back the opener window and closes the
 * popup. The cost center, account and sub-account combos cascade through FillAccounts and
 * FillSubAccounts.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Resources;
    using System.Data;
    using System.Reflection;
    using System.Security;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using MELTEMEX.SupplyTrack.Clases;
    using DrameTec.Calendar2;
    using SupplyTrack.BLL;
    using SupplyTrack.DAL;
    using SupplyTrack.DALFactory;
    using SupplyTrack.Exceptions;
    using SupplyTrack.IDAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using SupplyTrack.WEB.UserControls;
    using SupplyTrack.Objects.DTO.Validation;
    using MELTEMEX.SupplyTrack.Controller;
    using System.Globalization;
    using SupplyTrack.Model;
    using Microsoft.Win32;
    using System.Security.AccessControl;
    using MELTEMEX.SupplyTrack.Engine.ResourceFiles;
    using MELTEMEX.SupplyTrack.InvokeServices.WSInvokeServices;
    using MELTEMEX.SupplyTrack.Tools;
    using MELTEMEX.SupplyTrack.WebServices.Entities;
    using MELTEMEX.SupplyTrack.Model.ServiceModels;

    public class Pop_ConsultingServiceOrders : SupplyTrackPage
    {
        /// <summary>
        /// Control fields matched by ID to the page markup; the code below reads and writes them
        /// directly, so renaming one here or in the markup breaks the binding.
        /// </summary>
        protected global::System.Web.UI.ScriptManager sm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.UpdatePanel udpFields;
        protected global::System.Web.UI.WebControls.CheckBox chkActivo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdProveedor;
        protected global::System.Web.UI.WebControls.Label lblProveedorCliente;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedorCliente;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProveedor;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnProveedores;
        protected global::System.Web.UI.WebControls.Label lblCompradorVendedor;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdRangoOrdenD;
        protected global::System.Web.UI.WebControls.TextBox txtOrdenCompra;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnOrdenCompra;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdOrdenCompra;
        protected global::System.Web.UI.WebControls.DropDownList cmbModCreacion;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdFecOrdenIni;
        protected global::System.Web.UI.WebControls.TextBox txtFecOrdenIni;
        protected global::DrameTec.Calendar2.Calendar CalendarFecOrdenIni;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaOrdenInicial;
        protected global::AjaxControlToolkit.MaskedEditExtender meeOrderDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorOrderDate;
        protected global::System.Web.UI.WebControls.TextBox txtFecOrdenFin;
        protected global::DrameTec.Calendar2.Calendar CalendarFecOrdenFin;
        protected global::System.Web.UI.WebControls.CompareValidator CompareFecOrden;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.DropDownList cmbUbicacionesCompania;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdTipoOrden;
        protected global::System.Web.UI.WebControls.RadioButtonList rbTipoOrden;
        protected global::System.Web.UI.WebControls.RadioButtonList rblSaldo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.WebControls.RadioButtonList rbPartes;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdOptParteProv;
        protected global::System.Web.UI.WebControls.TextBox txtNumParte;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnPartes;
        protected global::System.Web.UI.WebControls.Label lblRequisition;
        protected global::System.Web.UI.WebControls.TextBox txtRequisition;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdUnidadN;
        protected global::System.Web.UI.WebControls.TextBox txtUnidadN;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnUnidadN;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdUnidadN;
        protected global::System.Web.UI.WebControls.DropDownList ddlCostCenter;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdFecEntIni;
        protected global::System.Web.UI.WebControls.TextBox txtFecEntIni;
        protected global::DrameTec.Calendar2.Calendar CalendarFecEntIni;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaEntInicial;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFecEntIni;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtFecEntFin;
        protected global::DrameTec.Calendar2.Calendar CalendarFecEntFin;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFecEntFin;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator3;
        protected global::System.Web.UI.WebControls.CompareValidator CompareFecEntrada;
        protected global::System.Web.UI.WebControls.DropDownList ddlAccount;
        protected global::System.Web.UI.WebControls.DropDownList ddlSubAccount;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtArea;
        protected global::System.Web.UI.WebControls.Label lblPetitioner;
        protected global::System.Web.UI.WebControls.TextBox txtPetitioner;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tdModoCreacion;
        protected global::System.Web.UI.WebControls.CustomValidator custValidator;
        protected global::System.Web.UI.WebControls.Button btnBusqueda;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.UpdatePanel udpGrid;
        protected global::System.Web.UI.WebControls.Label lblMensajes;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
        protected global::System.Web.UI.WebControls.DataGrid grdOrdenesCompra;
        protected global::System.Web.UI.UpdatePanel udpDetalles;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblgrdDetalle;
        protected global::System.Web.UI.WebControls.DataGrid grdDetalleOrden;
        protected global::System.Web.UI.WebControls.Button btnApply;

        /// <summary>
        /// Rebuilt on every request in Page_Load from the "AppStrings" app setting, then used for
        /// all localized captions and messages; a handler that runs before Page_Load would find it
        /// null.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource base name comes from configuration, so a missing "AppStrings" key makes
            // the ResourceManager unusable for every GetString call below.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Runs on every request, not just the first, so the four calendars always follow the
            // culture held in Session["culture"].
            CalendarFecEntFin.CultureName = CalendarFecEntIni.CultureName = CalendarFecOrdenFin.CultureName = CalendarFecOrdenIni.CultureName = Session["culture"] as string;
            // Requires Session["IdEntidad"] to be set, or ToString throws; this value is rewritten
            // on each request and can then be replaced by udpFields_Load, which runs after the
            // page's own Load.
            txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
            if (!IsPostBack)
            {

                // The values "1", "0" and "-1" are what Consultar maps to Saldo true, false and
                // null; the default "1" makes the first search return only orders with a balance.
                rblSaldo.Items.Add(new ListItem(LocRM.GetString("Saldo"), "1"));
                rblSaldo.Items.Add(new ListItem(LocRM.GetString("SinSaldo"), "0"));
                rblSaldo.Items.Add(new ListItem(LocRM.GetString("Todas"), "-1"));
                rblSaldo.SelectedValue = "1";

                cmbModCreacion.Items.Add(LocRM.GetString("Transferencia"));
                cmbModCreacion.Items.Add(LocRM.GetString("Orden"));
                cmbModCreacion.Items.Add(LocRM.GetString("Factura"));
                cmbModCreacion.Items[1].Value = "T";
                cmbModCreacion.Items[2].Value = "O";
                cmbModCreacion.Items[3].Value = "F";

                // Columns are addressed by position, and column 0 keeps its markup header because
                // its cell text is read as the order id in grdOrdenesCompra_SelectedIndexChanged.
                grdOrdenesCompra.Columns[1].HeaderText = LocRM.GetString("Seleccionar");
                grdOrdenesCompra.Columns[2].HeaderText = LocRM.GetString("NoOrden");
                grdOrdenesCompra.Columns[3].HeaderText = LocRM.GetString("TipoOrden");
                grdOrdenesCompra.Columns[4].HeaderText = LocRM.GetString("Fecha");
                grdOrdenesCompra.Columns[5].HeaderText = LocRM.GetString("Comprador");
                grdOrdenesCompra.Columns[6].HeaderText = LocRM.GetString("NumComprador");
                grdOrdenesCompra.Columns[7].HeaderText = LocRM.GetString("Proveedor");
                grdOrdenesCompra.Columns[8].HeaderText = LocRM.GetString("NumProveedor");
                grdOrdenesCompra.Columns[9].HeaderText = LocRM.GetString("FecEnt");
                grdOrdenesCompra.Columns[10].HeaderText = LocRM.GetString("Comprador");
                grdOrdenesCompra.Columns[11].HeaderText = LocRM.GetString("Clave");
                grdOrdenesCompra.Columns[12].HeaderText = Resources.SupplyTrack.RelatedInvoices;

                // In the detail grid, cell 0 holds the order detail id and column 21 holds the
                // cbSelect checkbox, and btnApply_Click reads both by these positions.
                grdDetalleOrden.Columns[1].HeaderText = LocRM.GetString("Item");
                grdDetalleOrden.Columns[3].HeaderText = LocRM.GetString("ServiceNumber");
                grdDetalleOrden.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                grdDetalleOrden.Columns[6].HeaderText = LocRM.GetString("CantidadOrdenada");
                grdDetalleOrden.Columns[7].HeaderText = LocRM.GetString("ConfirmedQuantityOrdered");
                grdDetalleOrden.Columns[8].HeaderText = LocRM.GetString("CantidadPendiente");
                grdDetalleOrden.Columns[9].HeaderText = LocRM.GetString("UMC");
                grdDetalleOrden.Columns[10].HeaderText = LocRM.GetString("CantidadUMP");
                grdDetalleOrden.Columns[11].HeaderText = LocRM.GetString("UMP");
                grdDetalleOrden.Columns[12].HeaderText = LocRM.GetString("PrecioUnitario");
                grdDetalleOrden.Columns[13].HeaderText = LocRM.GetString("Importe");
                grdDetalleOrden.Columns[14].HeaderText = LocRM.GetString("CentroCosto");
                grdDetalleOrden.Columns[16].HeaderText = Resources.SupplyTrack.PercentageBySupplier;
                grdDetalleOrden.Columns[21].HeaderText = LocRM.GetString("Seleccionar");

                EncabezadoGrid.Visible = false;
                // Seeds the sort key as an empty string so grdOrdenesCompra_PageIndexChanged can
                // call ToString on it before any sort has been chosen; an empty DataView.Sort
                // keeps the table's own order.
                this.ViewState.Add("Orden", string.Empty);
                txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                // Limits the buyer autocomplete to the current company before the user can type in
                // it.
                AddFilterToAC();

                // Opens the entity window and passes the client ID of udpFields as CtlRetorno;
                // udpFields_Load acts only on a postback whose event source equals that same
                // client ID.
                btnProveedores.Attributes.Add("onclick", "javascript:var w =window.open('../../Formas/Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + ConsultaOrdenesCompra.txtProveedor.value + '&OcultarCampos=Si&CtlRetorno=" + FindControl("ctl00$ContentPlaceHolder1$udpFields").ClientID + "',null,'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");
                // Only the end order date gets a default (today); the start date stays empty, so
                // the first search has no lower order-date bound.
                txtFecOrdenFin.Text = DateTime.Now.ToShortDateString();
                llenarcmbUbicacion(Convert.ToInt32(Session["IdCompania"]));
                FillCostCenter();
                // The delivery-date boxes start disabled with empty text, so Consultar sends empty
                // FecEntIni and FecEntFin unless they are later enabled and filled.
                txtFecEntIni.Enabled = false;
                 txtFecEntFin.Enabled = false;
                CalendarFecEntIni.Enabled = false;
                CalendarFecEntFin.Enabled = false;

                FillPetitioner("-1");

                // Runs the search with the default filters so the popup opens already showing
                // orders; with a null or empty result the grid header keeps the hidden state set
                // above.
                DataTable tabla = Consultar();
                if ((tabla != null) && (tabla.Rows.Count > 0))
                {
                    grdOrdenesCompra.Visible = true;
                    EncabezadoGrid.Visible = true;
                    grdOrdenesCompra.DataSource = tabla;
                    grdOrdenesCompra.DataBind();
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tabla.Rows.Count.ToString();
                }
            }
        }

        protected void btnOrdenCompra_ServerClick(object sender, EventArgs e)
        {
        }

        protected void rbTipoOrden_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the postback raised for the entity window's return: when __EVENTTARGET
        /// (Page.postEventSourceID) equals udpFields' client ID, __EVENTARGUMENT holds the chosen
        /// entity id.
        /// </summary>
        protected void udpFields_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack == true)
                {
                    if ((Request.Params[postEventSourceID] != null) && (Request.Params[postEventSourceID] == FindControl("ctl00$ContentPlaceHolder1$udpFields").ClientID))
                    {
                        // Stores the returned id in the hidden field first, because
                        // ConsultarEntidad parses it from there to look up the entity number.
                        txtIdProveedorCliente.Value = Request.Params[postEventArgumentID];
                        ConsultarEntidad();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // The validation message is shown through the custom validator; VerificarSesion
                // then redirects to the login page if the company id has left the session.
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnProveedores_ServerClick(object sender, EventArgs e)
        {
            try
            {
                // Only registers client script that opens the supplier window; no search runs on
                // this postback.
                LlamaDatosPorProveedor();
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnPartes_ServerClick(object sender, EventArgs e)
        {
            try
            {
                LlamaDatosPorParte();
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        protected void btnUnidadN_ServerClick(object sender, EventArgs e)
        {
            try
            {
                LlamaDatosPorUnidad();
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Changing the cost center rebinds the accounts and, through FillAccounts, the
        /// sub-accounts, so all three combos stay consistent.
        /// </summary>
        protected void ddlCostCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillAccounts();
        }

        /// <summary>
        /// Changing the account rebinds only the sub-accounts, for the cost center and account now
        /// selected.
        /// </summary>
        protected void ddlAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillSubAccounts();
        }

        protected void btnBusqueda_Click(object sender, EventArgs e)
        {
            try
            {
                grdOrdenesCompra.Visible = true;
                // Resets to the first page because the new result may have fewer pages than the
                // page index left over from earlier paging.
                grdOrdenesCompra.CurrentPageIndex = 0;
                DataTable tabla = Consultar();
                // Consultar returns null when the typed supplier number matches no entity, so null
                // and an empty table both lead to the "no results" message.
                if ((tabla != null) && (tabla.Rows.Count > 0))
                {
                    grdOrdenesCompra.Visible = true;
                    EncabezadoGrid.Visible = true;
                    grdOrdenesCompra.DataSource = tabla;
                    grdOrdenesCompra.DataBind();
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tabla.Rows.Count.ToString();
                }
                else
                {
                    EncabezadoGrid.Visible = false;
                    grdOrdenesCompra.Visible = false;
                    lblMensajes.Text = LocRM.GetString("BusquedaNula");
                }
                // Hides the detail table and the Apply button after every search, since the order
                // whose lines were shown may not be in the new result.
                tblgrdDetalle.Visible = false;
                btnApply.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + ex.Message;
                custValidator.IsValid = false;
                custValidator.Visible = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Builds every filter from the controls and runs one order query. An unused numeric filter
        /// is sent as int.MinValue (entity, unit, location) or -1 (cost center, account,
        /// sub-account, petitioner), an unused text filter as an empty string, and "any balance" as
        /// null. Returns null when a supplier number is given but no entity matches it, and
        /// otherwise returns the first table of the result.
        /// </summary>
        private DataTable Consultar()
        {

            MaintainScrollPositionOnPostBack = false;
            string SCQL, SpecificationNumber;
            // The same text box feeds one of two filters: with "Pr" selected it is sent as SCQL,
            // and with any other choice it is sent as the specification number.
            if (rbPartes.SelectedValue == "Pr")
            {
                SCQL = txtNumParte.Text;
                SpecificationNumber = string.Empty;
            }
            else
            {
                SCQL = string.Empty;
                SpecificationNumber = txtNumParte.Text;
            }

            //Obtener IdEntidad, si existe un # de proveedor

            int IdEntidad = int.MinValue;
            string pAllRecords;
            bool UsaExpresionRegular;


            // A supplier number typed in the box is first resolved to an entity id, and the order
            // query then filters by that id.
            if (!txtProveedor.Value.ToString().Equals(string.Empty))
            {
                pAllRecords = "P";
                UsaExpresionRegular = false;

                // Users holding role code 983 get the entity lookup run with its
                // regular-expression flag set; everyone else gets the flag cleared.
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                    UsaExpresionRegular = true;

                DataTable tablaEnt = clsEntidad.Consultar(ApplicationSettings.ConnectionString, txtProveedor.Value.Trim(), "",
                "", pAllRecords, int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), UsaExpresionRegular,
                int.Parse(Session["IdCompania"].ToString()), false, true, true, true).Tables[0];

                if (tablaEnt.Rows.Count == 0)
                {
                    return null;
                }
                // When several entities match, only the first row's IDENTIDAD is used.
                IdEntidad = int.Parse(tablaEnt.Rows[0]["IDENTIDAD"].ToString());
            }

            // Buyer Data 
            string BuyerValue = string.Empty;

            // The buyer filter is applied only when the autocomplete has text and a valueID that
            // is neither empty nor "0"; text without such an id sends an empty buyer value.
            if (!string.IsNullOrEmpty(txtAutoCompBuyer.Text) &&
                (txtAutoCompBuyer.valueID != "0") &&
                !string.IsNullOrEmpty(txtAutoCompBuyer.valueID))
            { BuyerValue = txtAutoCompBuyer.valueID; }
            else { BuyerValue = string.Empty; };

            // fin de datos de comprador

            int Active = 1;
            bool Activo = true;

            // The checkbox drives the Activo flag, while the separate Active argument is always
            // sent as 1.
            if (!chkActivo.Checked) Activo = false;

            int idEquipoUnidad = int.MinValue;
            // The unit id comes from the hidden field named as Ctl2 in LlamaDatosPorUnidad;
            // int.Parse throws if that field holds anything other than an integer.
            if (txtIdUnidadN.Value != string.Empty)
                idEquipoUnidad = int.Parse(txtIdUnidadN.Value);

            string NOrden = string.Empty;
            if (txtOrdenCompra.Text != string.Empty)
                NOrden = txtOrdenCompra.Text;

            string TipoOrden = string.Empty;
            // "T" is the all-types choice and is sent as an empty order type; any other choice is
            // passed through as it is.
            if (rbTipoOrden.SelectedValue != "T")
                TipoOrden = rbTipoOrden.SelectedValue.ToString();

            string FecOrdenIni = string.Empty;
            string FecOrdenFin = string.Empty;
            string FecEntIni = string.Empty;
            string FecEntFin = string.Empty;

            // Each date is parsed with Convert.ToDateTime under the current thread culture and
            // re-emitted as an eight-digit yyyyMMdd string; text that does not parse throws a
            // FormatException here.
            if (txtFecOrdenIni.Text != string.Empty) FecOrdenIni = Convert.ToDateTime(txtFecOrdenIni.Text).ToString("yyyyMMdd");
            if (txtFecOrdenFin.Text != string.Empty) FecOrdenFin = Convert.ToDateTime(txtFecOrdenFin.Text).ToString("yyyyMMdd");
            if (txtFecEntIni.Text != string.Empty) FecEntIni = Convert.ToDateTime(txtFecEntIni.Text).ToString("yyyyMMdd");
            if (txtFecEntFin.Text != string.Empty) FecEntFin = Convert.ToDateTime(txtFecEntFin.Text).ToString("yyyyMMdd");

            int idUbicacion = int.MinValue;
            // "-1" is the "(------)" item that LlenarCombo appends, and it becomes int.MinValue
            // rather than being parsed.
            if (cmbUbicacionesCompania.SelectedValue != "-1")
                idUbicacion = int.Parse(cmbUbicacionesCompania.SelectedValue.ToString());

            // Saldo
            Nullable<bool> Saldo;
            Saldo = null;
            // Example: "1" gives Saldo true, "0" gives false, and "-1" or no selection leaves it
            // null.
            if (rblSaldo.SelectedValue == "1")
                Saldo = true;
            else if (rblSaldo.SelectedValue == "0")
                Saldo = false;

            string Requisition = txtRequisition.Text.Trim();
            
            Nullable<bool> PagoCom;
            PagoCom = null;
            PagoCom = true;
            int idCostCenter = -1;
            int idaccount = -1;
            int idsubaccount = -1;

            // Each combo keeps -1 for its "all" item; any other value must parse as an integer id.
            if (!ddlCostCenter.SelectedValue.Equals("-1"))
                idCostCenter = int.Parse(ddlCostCenter.SelectedValue);
            if (!ddlAccount.SelectedValue.Equals("-1"))
                idaccount = int.Parse(ddlAccount.SelectedValue);
            if (!ddlSubAccount.SelectedValue.Equals("-1"))
                idsubaccount = int.Parse(ddlSubAccount.SelectedValue);
            
            int pIdPetitioner = -1;
            string pNameArea = string.Empty;
            string pNamePetitioner = string.Empty;


            // Petitioner and area are sent as free text, and the petitioner id always stays -1.
            pNamePetitioner = txtPetitioner.Text;
            if (txtArea.Text != string.Empty) pNameArea = txtArea.Text;

            DataTable dtblOrdenesCompra = clsOrdenesCompra.ConsultaOrdenCompra(IdEntidad, BuyerValue, TipoOrden, idEquipoUnidad, NOrden, FecOrdenIni, FecOrdenFin, FecEntIni,
             FecEntFin, Session["culture"] as string, SCQL, SpecificationNumber, Convert.ToInt32(Session["IdCompania"].ToString()), Activo, Active, cmbModCreacion.SelectedValue,
             idUbicacion, Saldo, string.Empty/*folioentrada*/, PagoCom, Requisition, idCostCenter, idaccount, idsubaccount, pIdPetitioner, pNameArea, pNamePetitioner, 0, null).Tables[0];

            return dtblOrdenesCompra;


        }

        /// <summary>
        /// Reads the order id from cell 0 of the clicked row and loads that order's detail lines;
        /// the cell must hold an integer or int.Parse throws.
        /// </summary>
        protected void grdOrdenesCompra_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int IdOrden = int.Parse(grdOrdenesCompra.SelectedItem.Cells[0].Text.ToString());
            DesplegarDatosOrden(IdOrden);
        }

        /// <summary>
        /// Paging runs the query again against the current filter controls and applies the saved
        /// sort, so changing pages keeps the chosen order but also picks up any filter edits made
        /// since the last search.
        /// </summary>
        protected void grdOrdenesCompra_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                grdOrdenesCompra.CurrentPageIndex = e.NewPageIndex;
                DataView dvSource = new DataView(Consultar());
                dvSource.Sort = this.ViewState["Orden"].ToString();
                grdOrdenesCompra.DataSource = dvSource;
                grdOrdenesCompra.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Stores the sort expression in ViewState so later paging reuses it; the current page
        /// index is left unchanged.
        /// </summary>
        private void grdOrdenesCompra_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                DataView dvSource = new DataView(Consultar());
                dvSource.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdOrdenesCompra.DataSource = dvSource;
                grdOrdenesCompra.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
                custValidator.IsValid = false;
                VerificarSesion();
            }
        }

        private void AddFilterToAC()
        {
            // The company id from the session becomes the autocomplete's filter id, so suggestions
            // come only from that company.
            txtAutoCompBuyer.idFilter = Convert.ToInt32(Session["IdCompania"]);
        }

        /// <summary>
        /// Fills the location combo with the company's locations, showing DescripcionyCiudad and
        /// using IdUbicacion as the value, and leaves the "(------)" item selected.
        /// </summary>
        private void llenarcmbUbicacion(int IdCompania)
        {
            DataTable tablaUbicacion;
            tablaUbicacion = clsUbicacion.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdCompania, true, Session["culture"].ToString()).Tables[0];
            LlenarCombo(cmbUbicacionesCompania, tablaUbicacion, "DescripcionyCiudad", "IdUbicacion", true);
            cmbUbicacionesCompania.SelectedValue = "-1";
        }

        /// <summary>
        /// Binds the table and, when AgregarItem is true, appends a "(------)" item with value "-1"
        /// and selects it. The item goes at the end, not the start: a three-row table gives four
        /// items, with the placeholder at index 3.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem == true)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Loads the cost centers for the logged-in user's company and puts an "all" item with
        /// value "-1" at index 0. Any lookup failure is rethrown as SupplyTrackUnhandledException
        /// with the original exception kept as the inner one.
        /// </summary>
        protected void FillCostCenter()
        {

            LoginInfo m_LoginInfo = SupplyTrackPage.getLoginInfo();

            CostCenterBLL oBLL = new CostCenterBLL(m_LoginInfo);
            CostCenterFinder oFinder = new CostCenterFinder();
            IList<CostCenter> o_CostCenter = new List<CostCenter>();
            oFinder.IdCompany = m_LoginInfo.IdCompany;
            try
            {
                o_CostCenter = oBLL.Select(oFinder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex.Message, ex);
            }

            ddlCostCenter.DataSource = o_CostCenter;
            ddlCostCenter.DataTextField = "Description";
            ddlCostCenter.DataValueField = "IdCostCenter";
            ddlCostCenter.DataBind();
            ddlCostCenter.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

        }

        /// <summary>
        /// Chooses the sub-account query from the two parent combos. When both are "-1" it loads
        /// every sub-account of the company. Otherwise it parses both values and queries by
        /// account, so a chosen cost center 5 with account "-1" sends IdLedgerAccount -1 and
        /// IdCostCenter 5.
        /// </summary>
        protected void FillSubAccounts()
        {
            LoginInfo m_LoginInfo = SupplyTrackPage.getLoginInfo();

            SubLedgerAccountBLL oBLL = new SubLedgerAccountBLL(m_LoginInfo);

            SubLedgerAccountFinder oFinder = new SubLedgerAccountFinder();
            oFinder.IdCompany = m_LoginInfo.IdCompany;
            IList<SubLedgerAccount> o_SubLedgerAccount;
            try
            {

                if (ddlCostCenter.SelectedValue.Equals("-1") && ddlAccount.SelectedValue.Equals("-1"))
                {
                    o_SubLedgerAccount = oBLL.SelectAllSubLedgerAccount(oFinder);
                }
                else
                {
                    oFinder.IdLedgerAccount = int.Parse(ddlAccount.SelectedValue);
                    oFinder.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
                    o_SubLedgerAccount = oBLL.SelectByAccount(oFinder);
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex.Message, ex);
            }

            // Shows the sub-account number and uses its id as the value, then inserts the "-1"
            // "all" item first so Consultar's "-1" test matches it.
            ddlSubAccount.DataSource = o_SubLedgerAccount;
            ddlSubAccount.DataTextField = "Number";
            ddlSubAccount.DataValueField = "IdSubLedgerAccount";
            ddlSubAccount.DataBind();
            ddlSubAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
        }

        /// <summary>
        /// Loads the accounts for the selected cost center, or all of the company's accounts when
        /// it is "-1". It then resets the sub-account combo to its "all" item and calls
        /// FillSubAccounts, which reads ddlAccount's selection after this rebind.
        /// </summary>
        protected void FillAccounts()
        {
            LoginInfo m_LoginInfo = SupplyTrackPage.getLoginInfo();

            LedgerAccountBLL oBLL = new LedgerAccountBLL(m_LoginInfo);

            LedgerAccountFinder oFinder = new LedgerAccountFinder();
            oFinder.IdCompany = m_LoginInfo.IdCompany;
            IList<LedgerAccount> o_LedgerAccount;
            try
            {

                if (ddlCostCenter.SelectedValue.Equals("-1"))
                {
                    o_LedgerAccount = oBLL.SelectAllLedgerAccount(oFinder);
                }
                else
                {
                    oFinder.IdCostCenter = int.Parse(ddlCostCenter.SelectedValue);
                    o_LedgerAccount = oBLL.SelectByCostCenter(oFinder);
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex.Message, ex);
            }

            ddlAccount.DataSource = o_LedgerAccount;
            ddlAccount.DataTextField = "Number";
            ddlAccount.DataValueField = "IdLedgerAccount";
            ddlAccount.DataBind();
            ddlAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            ddlSubAccount.Items.Clear();
            ddlSubAccount.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            FillSubAccounts();
        }

        /// <summary>
        /// Loads the order by id and binds its second table (index 1) to the detail grid; the
        /// detail table and the Apply button are shown only when at least one detail row was bound.
        /// </summary>
        private void DesplegarDatosOrden(int idOrden)
        {
            try
            {
                DataSet dsCompra = clsOrdenesCompra.ConsultarOrdenXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idOrden, Session["culture"].ToString());
                grdDetalleOrden.DataSource = dsCompra.Tables[1];
                grdDetalleOrden.DataBind();
                tblgrdDetalle.Visible = (grdDetalleOrden.Items.Count > 0);
                btnApply.Visible = (grdDetalleOrden.Items.Count > 0);
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Creates one extra charge for each checked detail line. IdDocumentoTransporte is required
        /// in the query string, and int.Parse throws when it is missing. Each checked line's detail
        /// id comes from cell 0 and is passed to SelectOrderService; a null result skips that line.
        /// Only SupplyTrackValidationException is caught, so any other exception aborts the loop
        /// and the opener is not refreshed.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {

            LoginInfo m_LoginInfo = SupplyTrackPage.getLoginInfo();
            CargoExtraBLL cargoExtraBLL = new CargoExtraBLL(m_LoginInfo);
            try
            {

                int idDocumentoTransporte = int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString());
                // int.MinValue stands for "no packing list" when the IdPackingList query value is
                // an empty string.
                int idPackingList = int.MinValue;
                if (Request.QueryString["IdPackingList"] != string.Empty)
                    idPackingList = int.Parse(Request.QueryString[1].ToString());

                // DataGrid.Items holds only the rows bound on the current page of the detail grid,
                // so only those checkboxes are read.
                foreach (System.Web.UI.WebControls.DataGridItem Item in grdDetalleOrden.Items)
                {
                    CheckBox cbox = (CheckBox)Item.Cells[21].FindControl("cbSelect");
                    if (cbox.Checked)
                    {
                        CargoExtra cargoExtra = new CargoExtra();
                        int idOrderDetail = int.Parse(Item.Cells[0].Text);
                        cargoExtra = cargoExtraBLL.SelectOrderService(idOrderDetail);

                        if (cargoExtra != null)
                        {
                            cargoExtra.IdDocumentoTransporte = idDocumentoTransporte;
                            cargoExtra.IdPackingList = idPackingList;
                            cargoExtra.IdOrderDetail = idOrderDetail;

                            cargoExtraBLL.Insert(cargoExtra);
                        }
                    }
                }

                // Registered on udpDetalles so the script also runs after a partial postback. It
                // makes the opener post back the control named by "ctrlRefresh", which the code
                // requires in the query string, and then closes this window.
                System.Web.UI.ScriptManager.RegisterStartupScript(udpDetalles, this.GetType(), "me", "javascript:window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ctrlRefresh"].ToString()) + "');window.close();", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                custValidator.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Joins the supplier number and the page's client ID with a comma into one
        /// JavaScript-encoded argument: number "A12" and client ID X become OpenSuppliers('A12,X').
        /// Every startup script in this page uses the key "me", and ScriptManager ignores a second
        /// registration with the same type and key in one request.
        /// </summary>
        private void LlamaDatosPorProveedor()
        {
            string ProvNumber = txtProveedor.Value;
            string IDudpFields = Page.ClientID;

            System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "javascript:OpenSuppliers('" + HttpUtility.JavaScriptStringEncode(ProvNumber + "," + IDudpFields) + "');", true);

        }

        /// <summary>
        /// Builds the argument string for the parts window. Each "var1" placeholder is appended and
        /// then replaced. Part "X9" with "Pr" selected gives
        /// "Ctl=txtNumParte&amp;TipoFactura=1&amp;NumParte=X9&amp;TipoParte=Pr&amp;PartClasification=S".
        /// An empty part box drops NumParte, and a selection other than "Pr" or "Pl" drops
        /// TipoParte.
        /// </summary>
        private void LlamaDatosPorParte()
        {

            StringBuilder sb = new StringBuilder();

            sb.Append("Ctl=txtNumParte");
            sb.Append("&TipoFactura=1");
            if (!txtNumParte.Text.Equals(string.Empty))
            {
                sb.Append("&NumParte=var1");
                sb.Replace("var1", txtNumParte.Text);
            }
            if (rbPartes.SelectedValue.Equals("Pr"))
            {
                sb.Append("&TipoParte=var1");
                sb.Replace("var1", "Pr");
            }
            if (rbPartes.SelectedValue.Equals("Pl"))
            {
                sb.Append("&TipoParte=var1");
                sb.Replace("var1", "Pl");
            }
            sb.Append("&PartClasification=S");

            // The built string is JavaScript-encoded before it is placed inside the quoted
            // argument, so quotes in the part number cannot end the script literal.
            System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "javascript:PopwinPartes('" + HttpUtility.JavaScriptStringEncode(sb.ToString()) + "',550,200);", true);

        }

        /// <summary>
        /// Builds the unit window's arguments. They name both the visible unit box and the hidden
        /// id box that Consultar parses; unit "U7" gives
        /// "Ctl=txtUnidadN&amp;Ctl2=txtIdUnidadN&amp;UnidadN=U7".
        /// </summary>
        private void LlamaDatosPorUnidad()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Ctl=txtUnidadN");
            sb.Append("&Ctl2=txtIdUnidadN");
            if (!txtUnidadN.Text.Equals(string.Empty))
            {
                sb.Append("&UnidadN=var1");
                sb.Replace("var1", txtUnidadN.Text);
            }

            System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "me", "javascript:PopwinUnidadN('" + HttpUtility.JavaScriptStringEncode(sb.ToString()) + "',550,200);", true);

        }

        /// <summary>
        /// Turns the entity id in the hidden field into its entity number for the supplier box,
        /// which Consultar later resolves back to an id. The lookup must return at least one row,
        /// since Rows[0] throws on an empty table.
        /// </summary>
        private void ConsultarEntidad()
        {
            DataTable tabla = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(txtIdProveedorCliente.Value), Session["culture"].ToString()).Tables[0];
            txtProveedor.Value = tabla.Rows[0]["NumeroEntidad"].ToString();
        }

        /// <summary>
        /// A missing company id is taken as an expired session; Response.Redirect ends the current
        /// response, so no code after this call runs in the request.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }

        private void FillPetitioner(string ValSeleccionado)
        {
            Petitioner pPetitioner = new Petitioner();
            PetitionerDAL oPetitionerDAL = new PetitionerDAL();
            Petitioner oPetitioner = new Petitioner();
            pPetitioner.Active = true;
            pPetitioner.IdCompany = Convert.ToInt32(Session["IdCompania"]);
            IList<Petitioner> oPetitionerList = new List<Petitioner>();
            IList<Petitioner> oPetitionerListAfterDefault = new List<Petitioner>();
            oPetitioner.IdPetitioner = -1;
            oPetitioner.Name = Resources.SupplyTrack.NoSelectedCombo;
            oPetitioner.IdCompany = Convert.ToInt32(Session["IdCompania"]);
            oPetitionerListAfterDefault.Add(oPetitioner);
            oPetitionerList = oPetitionerDAL.Select(pPetitioner);

            foreach (Petitioner item in oPetitionerList)
            {
                oPetitionerListAfterDefault.Add(item);
            }
        }
    }
}
