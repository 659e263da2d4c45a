/*
 * Provides the filter form for an invoice report, with one group of invoice criteria and one group
 * of customs-declaration (pedimento) criteria. The host first calls LlenadoControles to load the
 * drop-down lists from catalog and database lookups, may then push saved criteria back into the
 * controls through the one-line *Value methods, and later calls GetFields to copy the controls
 * into ViewState-backed properties that it reads as the search criteria. On each load, Page_Load
 * either reopens the advanced-search panel with a startup script, when the hidden flag is "1", or
 * clears every field. Choosing "2" in rblFacturasPedimentos disables the whole pedimento group
 * through BloquearDesbloquearCampos, and choosing a patent reloads the list of customs offices.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Resources;
using System.Globalization;
using System.Reflection;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReporteFacturasFilter : System.Web.UI.UserControl
    {
        #region "Variables"

        /// <summary>
        /// Resource lookup used by LlenarCombo to word the placeholder item when the bound table
        /// has no rows.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region "Busquedas"

        #region "Busqueda Avanzada"

        #region "Factura"

        #region "Control Busquedas Avanzadas"
        protected global::System.Web.UI.WebControls.Label lblFechaFacturaIntervalo;
        protected global::System.Web.UI.WebControls.DropDownList ddlFechaFactura;
        /// <summary>
        /// Server-side handles to the advanced-search panel and its toggle parts; the client script
        /// registered in Page_Load addresses the panel by element id.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow BusquedaAvanzada;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table3;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow tr1;
        protected global::System.Web.UI.HtmlControls.HtmlImage imgBusquedaAvanzada;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSubtitleBusquedaAvanzada;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtBusquedaAvanzada;
        /// <summary>
        /// Holds "1" while the advanced-search panel is open; Page_Load, LimpiarPedimento and
        /// GetFields all read it, and "1" is the only value that keeps the filter from being
        /// cleared on load.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnBusquedaAvanzada;
        #endregion

        #region "Control Filtro Factura"
        protected global::System.Web.UI.WebControls.Label lblFiltrosFactura;
        protected global::System.Web.UI.WebControls.Label lblNumeroFactura;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroFactura;
        protected global::System.Web.UI.WebControls.Label lblCove;
        protected global::System.Web.UI.WebControls.TextBox txtCove;
        protected global::System.Web.UI.WebControls.Label lblProveedor;
        /// <summary>
        /// Autocomplete controls expose the chosen id as the string valueID and the typed name as
        /// Text; GetFields parses valueID with int.Parse, so it must always hold a number.
        /// </summary>
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompProveedor;
        protected global::System.Web.UI.WebControls.Label lblCliente;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoComCliente;
        protected global::System.Web.UI.WebControls.Label lblEnviadoPor;
        protected global::System.Web.UI.WebControls.TextBox txtAutoCompEnviadoPor;
        /// <summary>
        /// Holds the chosen sender id as text; LimpiarFactura resets it to "-1" and GetFields
        /// parses it with int.Parse.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnEnviadoPor;
        protected global::System.Web.UI.WebControls.Label lblEnviadoA;
        protected global::System.Web.UI.WebControls.TextBox txtAutoCompEnviadoA;
        protected global::System.Web.UI.WebControls.HiddenField hdnEnviadoA;
        protected global::System.Web.UI.WebControls.Label lblEstatus;
        protected global::System.Web.UI.WebControls.RadioButtonList rblEstatus;
        protected global::System.Web.UI.WebControls.Label lblNumeroParte;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroParte;
        protected global::System.Web.UI.WebControls.Label lblFechaCove;
        protected global::System.Web.UI.WebControls.TextBox txtCoveInicial;
        /// <summary>
        /// Each date range pairs a text box with a calendar, a masked-edit extender and a
        /// validator; clearing resets both the text and the calendar's SelectedDate.
        /// </summary>
        protected DrameTec.Calendar2.Calendar cldCoveInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskCoveInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldCoveInicial;
        protected global::System.Web.UI.WebControls.TextBox txtCoveFinal;
        protected DrameTec.Calendar2.Calendar cldCoveFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskCoveFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldCoveFinal;
        protected global::System.Web.UI.WebControls.Label lblFechaFactura;
        protected global::System.Web.UI.WebControls.TextBox txtFacturaInicial;
        protected DrameTec.Calendar2.Calendar cldFacturaInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskFacturaInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldFacturaInicial;
        protected global::System.Web.UI.WebControls.TextBox txtFacturaFinal;
        protected DrameTec.Calendar2.Calendar cldFacturaFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskFacturaFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldFacturaFinal;
        #endregion

        #endregion

        #region "Pedimentos"

        #region "Control Busquedas Avanzadas"
        protected global::System.Web.UI.WebControls.Label lblFiltrosPedimento;
        protected global::System.Web.UI.WebControls.Label lblFacturasPedimentos;
        /// <summary>
        /// Value "2" disables every pedimento criterion below through BloquearDesbloquearCampos;
        /// "0" is the value restored on clearing.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rblFacturasPedimentos;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.Label lblPatente;
        /// <summary>
        /// Bound to patents with value IdPatente; changing it rebuilds ddlAduanaDespacho, which
        /// holds only the placeholder until a patent is chosen.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlPatente;
        protected global::System.Web.UI.WebControls.Label lblAduanaDespacho;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduanaDespacho;
        protected global::System.Web.UI.WebControls.Label lblAduanaES;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduanaES;
        protected global::System.Web.UI.WebControls.Label lblTransportista;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtAutoCompTransportista;
        protected global::System.Web.UI.WebControls.Label lblContenedor;
        protected global::System.Web.UI.WebControls.TextBox txtContenedor;
        protected global::System.Web.UI.WebControls.Label lblTransporteEntrada;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransporteEntrada;
        protected global::System.Web.UI.WebControls.Label lblTransporteSalida;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransporteSalida;
        protected global::System.Web.UI.WebControls.Label lblRegimen;
        protected global::System.Web.UI.WebControls.DropDownList ddlRegimen;
        protected global::System.Web.UI.WebControls.Label lblClavePedimento;
        protected global::System.Web.UI.WebControls.DropDownList ddlClavePedimento;
        protected global::System.Web.UI.WebControls.Label lblTipoPedimento;
        protected global::System.Web.UI.WebControls.RadioButtonList rblTipoPedimento;
        protected global::System.Web.UI.WebControls.Label lblFechaPago;
        protected global::System.Web.UI.WebControls.TextBox txtPagoInicial;
        protected DrameTec.Calendar2.Calendar cldPagoInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskPagoInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldPagoInicial;
        protected global::System.Web.UI.WebControls.TextBox txtPagoFinal;
        protected DrameTec.Calendar2.Calendar cldPagoFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskPagoFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldPagoFinal;
        protected global::System.Web.UI.WebControls.Label lblFechaApertura;
        protected global::System.Web.UI.WebControls.TextBox txtAperturaInicial;
        protected DrameTec.Calendar2.Calendar cldAperturaInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskAperturaInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldAperturaInicial;
        protected global::System.Web.UI.WebControls.TextBox txtAperturaFinal;
        protected DrameTec.Calendar2.Calendar cldAperturaFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskAperturaFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldAperturaFinal;
        protected global::System.Web.UI.WebControls.Label lblFechaValidacion;
        protected global::System.Web.UI.WebControls.TextBox txtValidacionInicial;
        protected DrameTec.Calendar2.Calendar cldValidacionInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskValidacionInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldValidacionInicial;
        protected global::System.Web.UI.WebControls.TextBox txtValidacionFinal;
        protected DrameTec.Calendar2.Calendar cldValidacionFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskValidacionFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldValidacionFinal;
        protected global::System.Web.UI.WebControls.Label lblFechaRemesa;
        protected global::System.Web.UI.WebControls.TextBox txtRemesaInicial;
        protected DrameTec.Calendar2.Calendar cldRemesaInicial;
        protected AjaxControlToolkit.MaskedEditExtender mskRemesaInicial;
        protected AjaxControlToolkit.MaskedEditValidator vldRemesaInicial;
        protected global::System.Web.UI.WebControls.TextBox txtRemesaFinal;
        protected DrameTec.Calendar2.Calendar cldRemesaFinal;
        protected AjaxControlToolkit.MaskedEditExtender mskRemesaFinal;
        protected AjaxControlToolkit.MaskedEditValidator vldRemesaFinal;
        #endregion

        #endregion

        #endregion

        #endregion

        #endregion

        #region "Eventos"

        /// <summary>
        /// Runs on every request. ASP.NET raises Load on the page before its child controls, so
        /// values the host page pushes in its own Page_Load are wiped here unless
        /// hdnBusquedaAvanzada is already "1".
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The subtitle text comes from the resource set in the current culture, so it is set
            // again on each load.
            lblSubtitleBusquedaAvanzada.InnerHtml = Resources.SupplyTrack.AdvancedSearch;
            // Registering under the same type and key as LimpiarPedimento and
            // ddlPatentes_SelectedIndexChanged means repeated calls in one request emit the script
            // only once.
            if (hdnBusquedaAvanzada.Value=="1")
                ScriptManager.RegisterStartupScript(this, this.GetType(), "mostraBusquedaAvanzada", "<script type=\"text/javascript\" language=\"javascript\">Show('divBusquedaAvanzada','imgBusquedaAvanzada','txtBusquedaAvanzada');</script>", false);
            else
                limpiar();
        }
        #endregion

        #region "Propiedades"
        #region "Busqueda Avanzada"
        #region "Factura"

        /// <summary>
        /// All criteria properties keep their value in ViewState under their own name, so a value
        /// written by GetFields survives postbacks of this control.
        /// </summary>
        public String AdvancedSearch
        {
            get { return (String)ViewState["AdvancedSearch"]; }
            set { ViewState["AdvancedSearch"] = value; }
        }
        /// <summary>
        /// Stored under the key "IntervalDefaultPurchaseInvoice" rather than the property name, so
        /// any code that reads ViewState directly must use that key.
        /// </summary>
        public String IntervalDefaultInvoice
        {
            get { return (String)ViewState["IntervalDefaultPurchaseInvoice"]; }
            set { ViewState["IntervalDefaultPurchaseInvoice"] = value; }
        }
        public String NumeroFactura
        {
            get { return (string)ViewState["NumeroFactura"]; }
            set { ViewState["NumeroFactura"] = value; }
        }
        public String Cove
        {
            get { return (string)ViewState["Cove"]; }
            set { ViewState["Cove"] = value; }
        }
        /// <summary>
        /// Int properties unbox the ViewState entry, so reading one before it has been set fails;
        /// GetFields writes -1 here when no provider is chosen.
        /// </summary>
        public int IdProveedor
        {
            get { return (int)ViewState["IdProveedor"]; }
            set { ViewState["IdProveedor"] = value; }
        }
        public String Proveedor
        {
            get { return (string)ViewState["Proveedor"]; }
            set { ViewState["Proveedor"] = value; }
        }
        public int IdCliente
        {
            get { return (int)ViewState["IdCliente"]; }
            set { ViewState["IdCliente"] = value; }
        }
        public String Cliente
        {
            get { return (string)ViewState["Cliente"]; }
            set { ViewState["Cliente"] = value; }
        }
        public int IdEnviadoPor
        {
            get { return (int)ViewState["IdEnviadoPor"]; }
            set { ViewState["IdEnviadoPor"] = value; }
        }
        public String EnviadoPor
        {
            get { return (string)ViewState["EnviadoPor"]; }
            set { ViewState["EnviadoPor"] = value; }
        }
        public int IdEnviadoA
        {
            get { return (int)ViewState["IdEnviadoA"]; }
            set { ViewState["IdEnviadoA"] = value; }
        }
        public String EnviadoA
        {
            get { return (string)ViewState["EnviadoA"]; }
            set { ViewState["EnviadoA"] = value; }
        }
        public String Estatus
        {
            get { return (string)ViewState["Estatus"]; }
            set { ViewState["Estatus"] = value; }
        }
        public String NumeroParte
        {
            get { return (string)ViewState["NumeroParte"]; }
            set { ViewState["NumeroParte"] = value; }
        }
        public String CoveInicial
        {
            get { return (string)ViewState["CoveInicial"]; }
            set { ViewState["CoveInicial"] = value; }
        }
        public String CoveFinal
        {
            get { return (string)ViewState["CoveFinal"]; }
            set { ViewState["CoveFinal"] = value; }
        }
        public String FacturaInicial
        {
            get { return (string)ViewState["FacturaInicial"]; }
            set { ViewState["FacturaInicial"] = value; }
        }
        public String FacturaFinal
        {
            get { return (string)ViewState["FacturaFinal"]; }
            set { ViewState["FacturaFinal"] = value; }
        }
        #endregion

        #region "Pedimentos"
        public String FacturasPedimentos
        {
            get { return (string)ViewState["FacturasPedimentos"]; }
            set { ViewState["FacturasPedimentos"] = value; }
        }
        public String NumeroPedimento
        {
            get { return (string)ViewState["NumeroPedimento"]; }
            set { ViewState["NumeroPedimento"] = value; }
        }
        /// <summary>
        /// Holds the selected IdPatente, or -1 when nothing or the placeholder is selected.
        /// </summary>
        public int Patente
        {
            get { return (int)ViewState["Patente"]; }
            set { ViewState["Patente"] = value; }
        }
        /// <summary>
        /// Besides GetFields and ddlAduanaDespachoValue writing it,
        /// ddlPatentes_SelectedIndexChanged reads it to reselect the previous office after a
        /// rebind, so it must be set before that event fires.
        /// </summary>
        public int AduanaDespacho
        {
            get { return (int)ViewState["AduanaDespacho"]; }
            set { ViewState["AduanaDespacho"] = value; }
        }
        public int AduanaES
        {
            get { return (int)ViewState["AduanaES"]; }
            set { ViewState["AduanaES"] = value; }
        }
        public int IdTransportista
        {
            get { return (int)ViewState["IdTransportista"]; }
            set { ViewState["IdTransportista"] = value; }
        }
        public String Transportista
        {
            get { return (string)ViewState["Transportista"]; }
            set { ViewState["Transportista"] = value; }
        }
        public String Contenedor
        {
            get { return (string)ViewState["Contenedor"]; }
            set { ViewState["Contenedor"] = value; }
        }
        public int IdTransporteEntrada
        {
            get { return (int)ViewState["IdTransporteEntrada"]; }
            set { ViewState["IdTransporteEntrada"] = value; }
        }
        public String TransporteEntrada
        {
            get { return (string)ViewState["TransporteEntrada"]; }
            set { ViewState["TransporteEntrada"] = value; }
        }
        public int IdTransporteSalida
        {
            get { return (int)ViewState["IdTransporteSalida"]; }
            set { ViewState["IdTransporteSalida"] = value; }
        }
        public String TransporteSalida
        {
            get { return (string)ViewState["TransporteSalida"]; }
            set { ViewState["TransporteSalida"] = value; }
        }
        public int Regimen
        {
            get { return (int)ViewState["Regimen"]; }
            set { ViewState["Regimen"] = value; }
        }
        public int ClavePedimento
        {
            get { return (int)ViewState["ClavePedimento"]; }
            set { ViewState["ClavePedimento"] = value; }
        }
        /// <summary>
        /// Raw selected value of rblTipoPedimento; LimpiarPedimento resets the list to "2".
        /// </summary>
        public String TipoPedimento
        {
            get { return (string)ViewState["TipoPedimento"]; }
            set { ViewState["TipoPedimento"] = value; }
        }
        /// <summary>
        /// Date criteria are kept as the text typed in the box, not parsed; null means the bound is
        /// open.
        /// </summary>
        public String PagoInicial
        {
            get { return (string)ViewState["PagoInicial"]; }
            set { ViewState["PagoInicial"] = value; }
        }
        public String PagoFinal
        {
            get { return (string)ViewState["PagoFinal"]; }
            set { ViewState["PagoFinal"] = value; }
        }
        public String AperturaInicial
        {
            get { return (string)ViewState["AperturaInicial"]; }
            set { ViewState["AperturaInicial"] = value; }
        }
        public String AperturaFinal
        {
            get { return (string)ViewState["AperturaFinal"]; }
            set { ViewState["AperturaFinal"] = value; }
        }
        public String ValidacionInicial
        {
            get { return (string)ViewState["ValidacionInicial"]; }
            set { ViewState["ValidacionInicial"] = value; }
        }
        public String ValidacionFinal
        {
            get { return (string)ViewState["ValidacionFinal"]; }
            set { ViewState["ValidacionFinal"] = value; }
        }
        public String RemesaInicial
        {
            get { return (string)ViewState["RemesaInicial"]; }
            set { ViewState["RemesaInicial"] = value; }
        }
        public String RemesaFinal
        {
            get { return (string)ViewState["RemesaFinal"]; }
            set { ViewState["RemesaFinal"] = value; }
        }
        #endregion
        #endregion
        #endregion

        #region "Metodos"

        /// <summary>
        /// Static so other code can reach the login record without an instance; it reads the
        /// "objLoginInfo" session entry through HttpContext.Current and returns null when the entry
        /// is missing.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo objLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            return objLoginInfo;
        }

        /// <summary>
        /// Clears the invoice criteria first and then the pedimento criteria; LimpiarPedimento also
        /// re-enables the pedimento fields if they were locked.
        /// </summary>
        public void limpiar()
        {
            LimpiarFactura();
            LimpiarPedimento();            
        }

        /// <summary>
        /// Returns every invoice criterion to its empty state: text boxes empty, autocompletes
        /// cleared, hidden ids "-1", status "0" and calendars at their default date.
        /// </summary>
        public void LimpiarFactura()
        {
            txtNumeroFactura.Text = string.Empty;
            txtCove.Text = string.Empty;
            //IdProveedor
            txtAutoCompProveedor.Clear();
            //IdCliente
            txtAutoComCliente.Clear();
            //IdEnviadoPor
            txtAutoCompEnviadoPor.Text = string.Empty;
            // "-1" is the no-selection marker; GetFields maps any value below 0 to -1, so this
            // reads back as "no sender".
            hdnEnviadoPor.Value = "-1";
            //IdEnviadoA
            txtAutoCompEnviadoA.Text = string.Empty;
            hdnEnviadoA.Value = "-1";
            // Setting SelectedValue on a list that has items requires the value to match one of
            // them, so "0" must exist in the markup.
            rblEstatus.SelectedValue = "0";
            txtNumeroParte.Text = string.Empty;
            txtCoveInicial.Text = string.Empty;
            // new DateTime() is DateTime.MinValue, the value used here to mean no date is chosen.
            cldCoveInicial.SelectedDate = new DateTime();
            txtCoveFinal.Text = string.Empty;
            cldCoveFinal.SelectedDate = new DateTime();
            txtFacturaInicial.Text = string.Empty;
            cldFacturaInicial.SelectedDate = new DateTime();
            txtFacturaFinal.Text = string.Empty;
            cldFacturaFinal.SelectedDate = new DateTime();
        }

        public void LimpiarPedimento()
        {
            // When the group was locked by mode "2", fields are unlocked first so the cleared form
            // is fully editable again.
            if(rblFacturasPedimentos.SelectedValue == "2")
            {
                BloquearDesbloquearCampos("0");
            }

            rblFacturasPedimentos.SelectedValue = "0";
            txtNumeroPedimento.Text = string.Empty;
            // SelectedIndex -1 drops the selection; a drop-down list still renders with its first
            // item, the placeholder, shown.
            ddlPatente.SelectedIndex = -1;
            // Removes every item except the "-1" placeholder, because the customs offices depend
            // on the patent that was just reset. The i-- compensates for the shift after Remove:
            // with values [-1, 5, 7], index 1 removes 5 giving [-1, 7], i returns to 1 and removes
            // 7, leaving [-1].
            for (int i = 0; i < ddlAduanaDespacho.Items.Count; i++ )
            {
                if(ddlAduanaDespacho.Items[i].Value != "-1")
                {
                    ddlAduanaDespacho.Items.Remove(ddlAduanaDespacho.Items[i]);
                    i--;
                }
            }
            ddlAduanaDespacho.SelectedIndex = -1;
            ddlAduanaES.SelectedIndex = -1;
            //IdTransportista
            txtAutoCompTransportista.Clear();
            txtContenedor.Text = string.Empty;
            ddlTransporteEntrada.SelectedIndex = -1;
            ddlTransporteSalida.SelectedIndex = -1;
            ddlRegimen.SelectedIndex = -1;
            ddlClavePedimento.SelectedIndex = -1;
            rblTipoPedimento.SelectedValue = "2";
            txtPagoInicial.Text = string.Empty;
            cldPagoInicial.SelectedDate = new DateTime();
            txtPagoFinal.Text = string.Empty;
            cldPagoFinal.SelectedDate = new DateTime();
            txtAperturaInicial.Text = string.Empty;
            cldAperturaInicial.SelectedDate = new DateTime();
            txtAperturaFinal.Text = string.Empty;
            cldAperturaFinal.SelectedDate = new DateTime();
            txtValidacionInicial.Text = string.Empty;
            cldValidacionInicial.SelectedDate = new DateTime();
            txtValidacionFinal.Text = string.Empty;
            cldValidacionFinal.SelectedDate = new DateTime();
            txtRemesaInicial.Text = string.Empty;
            cldRemesaInicial.SelectedDate = new DateTime();
            txtRemesaFinal.Text = string.Empty;
            cldRemesaFinal.SelectedDate = new DateTime();
            // Clearing reopens the advanced panel when it was open, so the user still sees the
            // now-empty filter.
            if (hdnBusquedaAvanzada.Value == "1")
                ScriptManager.RegisterStartupScript(this, this.GetType(), "mostraBusquedaAvanzada", "<script type=\"text/javascript\" language=\"javascript\">Show('divBusquedaAvanzada','imgBusquedaAvanzada','txtBusquedaAvanzada');</script>", false);

        }

        /// <summary>
        /// Rebinds Combo to tblTabla and, when AgregarItem is true, inserts a placeholder with
        /// value "-1" at index 0. The placeholder reads "(------)" normally and the "NoRegistros"
        /// resource text in parentheses when the table has no rows, so an empty table yields a list
        /// holding only that item. tblTabla must not be null.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, Boolean AgregarItem)
        {
            // Clearing first keeps earlier items or placeholders from staying above the new rows
            // after DataBind.
            Combo.Items.Clear();
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem == true)
            {
                string dato = "(------)";

                if (tblTabla.Rows.Count == 0)
                    dato = "(" + LocRM.GetString("NoRegistros") + ")";

                ListItem item = new ListItem(dato, "-1");
                Combo.Items.Insert(0, item);
            }
        }

        /// <summary>
        /// Loads every lookup list of the form from the login and session context. It has to run
        /// before any *Value setter that sets SelectedValue, since those need the matching items to
        /// exist.
        /// </summary>
        public void LlenadoControles()
        {
            IntervaloFechaReportesBLL objIntervaloFechaReportesBLL = new IntervaloFechaReportesBLL(getLoginInfo());
            // The interval service returns a typed list; ConvertToDataTable turns it into rows so
            // LlenarCombo can bind the Descripcion and CodigoIntervalo columns by name.
            DataTable dt = ConvertToDataTable(objIntervaloFechaReportesBLL.SelectCulturaIntervalo());
            LlenarCombo(this.ddlFechaFactura, dt, "Descripcion", "CodigoIntervalo", true);

            // Patents are filtered by the login record and by the session entries "Tipo" and
            // "IdCompania"; Convert turns a missing entry into an empty string or 0 rather than
            // throwing.
            DataSet dtsPatentes = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentePorEntidadSesion(ApplicationSettings.ConnectionString, getLoginInfo(), Convert.ToString(Session["Tipo"]), Convert.ToInt32(Session["IdCompania"]));

            // Rewrites each display name in the returned table as "number / name", so a row with
            // Numero 3210 and Nombre "Norte" shows "3210 / Norte"; only the in-memory rows change.
            foreach (DataRow row in dtsPatentes.Tables[0].Rows)
            {
                row["Nombre"] = row["Numero"] + " / " + row["Nombre"];
            }

            ddlPatente.DataTextField = "Nombre";
            ddlPatente.DataValueField = "IdPatente";
            // Binding a DataSet without a DataMember binds its first table, the same Tables[0]
            // edited above.
            ddlPatente.DataSource = dtsPatentes;
            ddlPatente.DataBind();
            string todos = "(------)";
            // A placeholder inserted after DataBind stays at the top; it gets value "-1" and is
            // preselected, which GetFields reads as "no patent".
            ddlPatente.Items.Insert(0, todos);
            ddlPatente.Items[0].Value = "-1";
            ddlPatente.SelectedValue = "-1";

            // One catalog service instance serves the customs-office and both transport lookups.
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(WEB.Controls.ReporteFacturasFilter.getLoginInfo());

            IList<ObjectWS> objCatalogo = new List<ObjectWS>();
            objCatalogo = objCatalogoBLL.SelectCatalogoAduanaES();
            // When a catalog call returns null the list is left as it was.
            if (objCatalogo != null)
            {
                ddlAduanaES.DataSource = null;
                ddlAduanaES.DataBind();
                FillObjects.LimpiarCombo(ddlAduanaES);
                FillObjects.LlenarComboObjectWS(ddlAduanaES, objCatalogo, "Value", "ID", true);
            }

            // The same transport catalog is loaded separately for the entry list and the exit list
            // so each list is bound to its own result.
            IList<ObjectWS> objCatalogo2 = new List<ObjectWS>();
            objCatalogo2 = objCatalogoBLL.SelectCatalogoTransporte();
            if (objCatalogo2 != null)
            {
                ddlTransporteEntrada.DataSource = null;
                ddlTransporteEntrada.DataBind();
                FillObjects.LimpiarCombo(ddlTransporteEntrada);
                FillObjects.LlenarComboObjectWS(ddlTransporteEntrada, objCatalogo2, "Value", "ID", true);
            }

            IList<ObjectWS> objCatalogo3 = new List<ObjectWS>();
            objCatalogo3 = objCatalogoBLL.SelectCatalogoTransporte();
            if (objCatalogo3 != null)
            {
                ddlTransporteSalida.DataSource = null;
                ddlTransporteSalida.DataBind();
                FillObjects.LimpiarCombo(ddlTransporteSalida);
                FillObjects.LlenarComboObjectWS(ddlTransporteSalida, objCatalogo3, "Value", "ID", true);
            }

            string Codigo = null;
            // The pedimento keys are filtered by the login's IdCompany only, with a null code so
            // no code filter applies.
            DataTable dtsClavesPedimentos = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarClavesPedimentoXEntidad(ApplicationSettings.ConnectionString, getLoginInfo().IdCompany, Codigo, null).Tables[0];
            ddlClavePedimento.DataTextField = "Clave";
            ddlClavePedimento.DataValueField = "IdClave";
            ddlClavePedimento.DataSource = dtsClavesPedimentos;
            ddlClavePedimento.DataBind();
            string todos2 = "(------)";
            ddlClavePedimento.Items.Insert(0, todos2);
            ddlClavePedimento.Items[0].Value = "-1";
            ddlClavePedimento.SelectedValue = "-1";

            // The regime list is read with int.MinValue, the fixed catalog number 38 and the same
            // null code, in the login's culture, and is bound by Clave and IdCatalogo.
            DataTable dtsRegimen = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarCatalogosXClavePedimento(ApplicationSettings.ConnectionString, int.MinValue, 38, Codigo, getLoginInfo().Culture).Tables[0];
            ddlRegimen.DataTextField = "Clave";
            ddlRegimen.DataValueField = "IdCatalogo";
            ddlRegimen.DataSource = dtsRegimen;
            ddlRegimen.DataBind();
            ddlRegimen.Items.Insert(0, todos2);
            ddlRegimen.Items[0].Value = "-1";
            ddlRegimen.SelectedValue = "-1";
            // Customs offices stay empty apart from this "-1" placeholder until a patent is chosen
            // and ddlPatentes_SelectedIndexChanged or ddlPatenteValue fills them.
            ddlAduanaDespacho.Items.Insert(0, todos2);
            ddlAduanaDespacho.Items[0].Value = "-1";
        }

        /// <summary>
        /// Computed on each read from the service lookup; nothing is cached in this control.
        /// </summary>
        public string URLWSCustomersBehalfTo
        {
            get
            { 
                string URL = new WebService().URLWS(WService.CustomerSupplierBehalfTo);
                return URL;
            }
        }

        public string URLWSCustomersDeliverTo
        {
            get
            { 
                string URL = new WebService().URLWS(WService.CustomerSupplierDeliverTo);
                return URL;
            }
        }
        
        #endregion

        #region "Eventos"

        /// <summary>
        /// Handles a patent change. It reopens the advanced panel, since the postback would
        /// otherwise leave it collapsed, and reloads the customs offices served by the chosen
        /// patent in the session's culture.
        /// </summary>
        protected void ddlPatentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "mostraBusquedaAvanzada", "<script type=\"text/javascript\" language=\"javascript\">Show('divBusquedaAvanzada','imgBusquedaAvanzada','txtBusquedaAvanzada');</script>", false);
            ddlAduanaDespacho.Items.Insert(0, "(------)");
            ddlAduanaDespacho.Items[0].Value = "-1";
            if (ddlPatente.SelectedValue != "-1")
            {
                // Session["culture"] must be set; ToString on a missing entry throws.
                DataTable dts = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString, int.Parse(ddlPatente.SelectedValue), Session["culture"].ToString()).Tables[0];
                // With no offices for the patent, the list is reset to the single "-1"
                // placeholder.
                if (dts.Rows.Count == 0)
                {
                    ddlAduanaDespacho.Items.Clear();
                    ddlAduanaDespacho.Items.Insert(0, "(------)");
                    ddlAduanaDespacho.Items[0].Value = "-1";
                }
                else
                {
                    ddlAduanaDespacho.ClearSelection();
                    ddlAduanaDespacho.Items.Insert(0, "(------)");
                    ddlAduanaDespacho.Items[0].Value = "-1";
                    ddlAduanaDespacho.DataBind();
                    // LlenarCombo clears the list and rebinds it, so the result is the placeholder
                    // followed by the patent's offices.
                    LlenarCombo(ddlAduanaDespacho, dts, "Nombre", "IdAduana", true);

                    // Restores the office chosen earlier when it is still served by the new
                    // patent. With AduanaDespacho 12 and new values -1, 12, 15 the search finds 12
                    // and selects it; with -1, 15 nothing matches and the selection is left as
                    // LlenarCombo set it.
                    if (AduanaDespacho != -1)
                    {
                        bool bnd = false;
                        for (int i = 0; i < ddlAduanaDespacho.Items.Count; i++)
                        {
                            if (ddlAduanaDespacho.Items[i].Value == AduanaDespacho.ToString())
                            {
                                bnd = true;
                                i--;
                                break;
                            }
                        }

                        if (bnd)
                        {
                            ddlAduanaDespacho.SelectedValue = AduanaDespacho.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Snapshots every control into the ViewState properties for the host to read. Empty text
        /// becomes null, unchosen ids become -1, and radio and drop-down values are stored as
        /// given; it must run after LlenadoControles, since the int.Parse calls need numeric values
        /// in every list and hidden field.
        /// </summary>
        public void GetFields()
        {
            #region "Busqueda Avanzada"
            #region "Factura"
            // The panel flag is saved too, so the host can restore the open state later through
            // hdnBusquedaAvanzadaValue.
            AdvancedSearch = hdnBusquedaAvanzada.Value;
            IntervalDefaultInvoice = ddlFechaFactura.SelectedValue;
            if (String.IsNullOrEmpty(txtNumeroFactura.Text.ToString()))
            { NumeroFactura = null; }
            else { NumeroFactura = txtNumeroFactura.Text.ToString(); }
            if (String.IsNullOrEmpty(txtCove.Text.ToString()))
            { Cove = null; }
            else { Cove = txtCove.Text.ToString(); }
            // Autocomplete ids below 1 mean nothing chosen: valueID "0" gives -1 and "42" gives
            // 42. A non-numeric valueID makes int.Parse throw.
            if (int.Parse(txtAutoCompProveedor.valueID) < 1)
            { IdProveedor = -1; }
            else { IdProveedor = int.Parse(txtAutoCompProveedor.valueID); }
            if (String.IsNullOrEmpty(txtAutoCompProveedor.Text))
            { Proveedor = null; }
            else { Proveedor = txtAutoCompProveedor.Text; }
            if (int.Parse(txtAutoComCliente.valueID) < 1)
            { IdCliente = -1; }
            else { IdCliente = int.Parse(txtAutoComCliente.valueID); }
            if (String.IsNullOrEmpty(txtAutoComCliente.Text))
            { Cliente = null; }
            else { Cliente = txtAutoComCliente.Text; }
            // Hidden-field ids use a lower bound of 0, not 1: "-1" from LimpiarFactura gives -1
            // while "0" is kept as 0.
            if (int.Parse(hdnEnviadoPor.Value) < 0)
            { IdEnviadoPor = -1; }
            else { IdEnviadoPor = int.Parse(hdnEnviadoPor.Value); }
            if (String.IsNullOrEmpty(txtAutoCompEnviadoPor.Text))
            { EnviadoPor = null; }
            else { EnviadoPor = txtAutoCompEnviadoPor.Text; }
            if (int.Parse(hdnEnviadoA.Value) < 0)
            { IdEnviadoA = -1; }
            else { IdEnviadoA = int.Parse(hdnEnviadoA.Value); }
            if (String.IsNullOrEmpty(txtAutoCompEnviadoA.Text))
            { EnviadoA = null; }
            else { EnviadoA = txtAutoCompEnviadoA.Text; }
            Estatus = rblEstatus.SelectedValue;
            if (String.IsNullOrEmpty(txtNumeroParte.Text))
            { NumeroParte = null; }
            else { NumeroParte = txtNumeroParte.Text; }
            // Date bounds are passed on as the raw text of the boxes; any format check is left to
            // the masked-edit validators on the page.
            if (String.IsNullOrEmpty(txtCoveInicial.Text))
            { CoveInicial = null; }
            else { CoveInicial = txtCoveInicial.Text; }
            if (String.IsNullOrEmpty(txtCoveFinal.Text))
            { CoveFinal = null; }
            else { CoveFinal = txtCoveFinal.Text; }
            if (String.IsNullOrEmpty(txtFacturaInicial.Text))
            { FacturaInicial = null; }
            else { FacturaInicial = txtFacturaInicial.Text; }
            if (String.IsNullOrEmpty(txtFacturaFinal.Text))
            { FacturaFinal = null; }
            else { FacturaFinal = txtFacturaFinal.Text; }
            #endregion
            #region "Pedimentos"
            // Stored raw; "2" is the mode in which the pedimento fields are locked.
            FacturasPedimentos = rblFacturasPedimentos.SelectedValue;
            if (String.IsNullOrEmpty(txtNumeroPedimento.Text))
            { NumeroPedimento = null; }
            else { NumeroPedimento = txtNumeroPedimento.Text; }
            // SelectedIndex is below 0 only when the list has no items; when the placeholder is
            // selected, its value "-1" is parsed to -1 anyway.
            if (ddlPatente.SelectedIndex < 0)
            { Patente = -1; }
            else { Patente = int.Parse(ddlPatente.SelectedValue); }
            // Parsing the customs office here requires that every item in the list, placeholder
            // included, has a numeric value.
            if (ddlAduanaDespacho.SelectedIndex < 0)
            { AduanaDespacho = -1; }
            else { AduanaDespacho = int.Parse(ddlAduanaDespacho.SelectedValue); }
            if (ddlAduanaES.SelectedIndex < 0)
            { AduanaES = -1; }
            else { AduanaES = int.Parse(ddlAduanaES.SelectedValue); }
            if (int.Parse(txtAutoCompTransportista.valueID) < 1)
            { IdTransportista = -1; }
            else { IdTransportista = int.Parse(txtAutoCompTransportista.valueID); }
            if (String.IsNullOrEmpty(txtAutoCompTransportista.Text))
            { Transportista = null; }
            else { Transportista = txtAutoCompTransportista.Text; }
            if (String.IsNullOrEmpty(txtContenedor.Text))
            { Contenedor = null; }
            else { Contenedor = txtContenedor.Text; }
            if (ddlTransporteEntrada.SelectedIndex < 0)
            { IdTransporteEntrada = -1; }
            else { IdTransporteEntrada = int.Parse(ddlTransporteEntrada.SelectedValue); }
            if (ddlTransporteSalida.SelectedIndex < 0)
            { IdTransporteSalida = -1; }
            else { IdTransporteSalida = int.Parse(ddlTransporteSalida.SelectedValue); }
            if (ddlRegimen.SelectedIndex < 0)
            { Regimen = -1; }
            else { Regimen = int.Parse(ddlRegimen.SelectedValue); }            
            if (ddlClavePedimento.SelectedIndex < 0)
            { ClavePedimento = -1; }
            else { ClavePedimento = int.Parse(ddlClavePedimento.SelectedValue); }
            // Stored raw as the radio value.
            TipoPedimento = rblTipoPedimento.SelectedValue;
            if (String.IsNullOrEmpty(txtPagoInicial.Text))
            { PagoInicial = null; }
            else { PagoInicial = txtPagoInicial.Text; }
            if (String.IsNullOrEmpty(txtPagoFinal.Text))
            { PagoFinal = null; }
            else { PagoFinal = txtPagoFinal.Text; }
            if (String.IsNullOrEmpty(txtAperturaInicial.Text))
            { AperturaInicial = null; }
            else { AperturaInicial = txtAperturaInicial.Text; }
            if (String.IsNullOrEmpty(txtAperturaFinal.Text))
            { AperturaFinal = null; }
            else { AperturaFinal = txtAperturaFinal.Text; }
            if (String.IsNullOrEmpty(txtValidacionInicial.Text))
            { ValidacionInicial = null; }
            else { ValidacionInicial = txtValidacionInicial.Text; }
            if (String.IsNullOrEmpty(txtValidacionFinal.Text))
            { ValidacionFinal = null; }
            else { ValidacionFinal = txtValidacionFinal.Text; }
            if (String.IsNullOrEmpty(txtRemesaInicial.Text))
            { RemesaInicial = null; }
            else { RemesaInicial = txtRemesaInicial.Text; }
            if (String.IsNullOrEmpty(txtRemesaFinal.Text))
            { RemesaFinal = null; }
            else { RemesaFinal = txtRemesaFinal.Text; }
            #endregion
            #endregion
        }

        /// <summary>
        /// These one-line setters let the host push saved criteria back into the controls. Setters
        /// that assign SelectedValue need the value to exist in an already loaded list, so
        /// LlenadoControles must come first.
        /// </summary>
        public void hdnBusquedaAvanzadaValue(string value) { hdnBusquedaAvanzada.Value = value; }
        public void ddlFechaIntervaloValue(string value) { ddlFechaFactura.SelectedValue = value; }
        public void txtNumeroFacturaValue(string value) { txtNumeroFactura.Text = value; }
        public void txtCoveValue(string value) { txtCove.Text = value; }
        /// <summary>
        /// Sets both the property and the autocomplete's valueID so a later GetFields reads the
        /// same id back.
        /// </summary>
        public void IdProveedorValue(int value) { IdProveedor = value; txtAutoCompProveedor.valueID = Convert.ToString(value); }
        public void txtAutoCompProveedorValue(string value) { txtAutoCompProveedor.Text = value; }
        public void IdClienteValue(int value) { IdCliente = value; txtAutoComCliente.valueID = Convert.ToString(value); }
        public void txtAutoComClienteValue(string value) { txtAutoComCliente.Text = value; }
        /// <summary>
        /// Only the property changes here; GetFields recomputes IdEnviadoPor from hdnEnviadoPor, so
        /// hdnEnviadoPorValue must also be called to keep the id.
        /// </summary>
        public void IdEnviadoPorValue(int value) { IdEnviadoPor = value; }
        public void txtAutoCompEnviadoPorValue(string value) { txtAutoCompEnviadoPor.Text = value; }
        public void hdnEnviadoPorValue(string value) { hdnEnviadoPor.Value = value; }
        public void txtAutoCompEnviadoAValue(string value) { txtAutoCompEnviadoA.Text = value; }
        public void hdnEnviadoAValue(string value) { hdnEnviadoA.Value = value; }
        public void rblEstatusValue(string value) { rblEstatus.SelectedValue = value; }
        public void txtNumeroParteValue(string value) { txtNumeroParte.Text = value; }
        public void txtCoveInicialValue(string value) { txtCoveInicial.Text = value; }
        public void txtCoveFinalValue(string value) { txtCoveFinal.Text = value; }
        public void txtFacturaInicialValue(string value) { txtFacturaInicial.Text = value; }
        public void txtFacturaFinalValue(string value) { txtFacturaFinal.Text = value; }        
        /// <summary>
        /// Selecting "2" also locks the pedimento fields so the restored form matches the mode;
        /// other values leave the enabled state as it was.
        /// </summary>
        public void rblFacturasPedimentosValue(string value) {
            rblFacturasPedimentos.SelectedValue = value;
            if (rblFacturasPedimentos.SelectedValue == "2")
            {
                BloquearDesbloquearCampos("2");
            }
        }
        
        public void txtNumeroPedimentoValue(string value) { txtNumeroPedimento.Text = value; }
        /// <summary>
        /// Besides selecting the patent, this loads that patent's customs offices, so it must be
        /// called before ddlAduanaDespachoValue for the office to be found. Session["culture"] must
        /// be set.
        /// </summary>
        public void ddlPatenteValue(string value) {
            ddlPatente.SelectedValue = value;
            if (value != "-1")
            {
                DataTable dts = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarAduanasXPatente(ApplicationSettings.ConnectionString, int.Parse(ddlPatente.SelectedValue), Session["culture"].ToString()).Tables[0];
                if (dts.Rows.Count == 0)
                {
                    ddlAduanaDespacho.Items.Clear();
                    ddlAduanaDespacho.Items.Insert(0, "(------)");
                    ddlAduanaDespacho.Items[0].Value = "-1";
                }
                else
                {
                    LlenarCombo(ddlAduanaDespacho, dts, "Nombre", "IdAduana", true);
                }
            }
        }
        /// <summary>
        /// Selects the office only when the value is present in the current list and is neither
        /// empty nor "-1", and then also records it in AduanaDespacho. For example, "15" against
        /// items -1, 12 is ignored.
        /// </summary>
        public void ddlAduanaDespachoValue(string value) {
            bool bnd = false;
            for (int i = 0; i < ddlAduanaDespacho.Items.Count; i++)
            {
                if (ddlAduanaDespacho.Items[i].Value == value)
                {
                    bnd = true;
                    i--;
                    break;
                }
            }
            if(!(String.IsNullOrEmpty(value) || value == "-1") && bnd)
            {
                AduanaDespacho = int.Parse(value);
                ddlAduanaDespacho.SelectedValue = value;
            }
        }
        public void ddlAduanaESValue(string value) { ddlAduanaES.SelectedValue = value; }
        public void IdTransportistaValue(int value) { IdTransportista = value; txtAutoCompTransportista.valueID = Convert.ToString(value); }
        public void txtAutoCompTransportistaValue(string value) { txtAutoCompTransportista.Text = value; }
        public void txtContenedorValue(string value) { txtContenedor.Text = value; }
        public void ddlTransporteEntradaValue(string value) { ddlTransporteEntrada.SelectedValue = value; }
        public void ddlTransporteSalidaValue(string value) { ddlTransporteSalida.SelectedValue = value; }
        public void ddlRegimenValue(string value) { ddlRegimen.SelectedValue = value; }
        public void ddlClavePedimentoValue(string value) { ddlClavePedimento.SelectedValue = value; }
        public void rblTipoPedimentoValue(string value) { rblTipoPedimento.SelectedValue = value; }
        public void txtPagoInicialValue(string value) { txtPagoInicial.Text = value; }
        public void txtPagoFinalValue(string value) { txtPagoFinal.Text = value; }
        public void txtAperturaInicialValue(string value) { txtAperturaInicial.Text = value; }
        public void txtAperturaFinalValue(string value) { txtAperturaFinal.Text = value; }
        public void txtValidacionInicialValue(string value) { txtValidacionInicial.Text = value; }
        public void txtValidacionFinalValue(string value) { txtValidacionFinal.Text = value; }
        public void txtRemesaInicialValue(string value) { txtRemesaInicial.Text = value; }
        public void txtRemesaFinalValue(string value) { txtRemesaFinal.Text = value; }

        /// <summary>
        /// Reacts to a change of rblFacturasPedimentos. In mode "2" the pedimento criteria are
        /// cleared and locked; any other value unlocks them without clearing.
        /// </summary>
        protected void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblFacturasPedimentos.SelectedValue == "2")
            {
                // LimpiarPedimento resets the radio list to "0", so the next line puts "2" back
                // before the fields are locked.
                LimpiarPedimento();
                rblFacturasPedimentos.SelectedValue = "2";
                BloquearDesbloquearCampos("2");
            }
            else
            {
                BloquearDesbloquearCampos("0");
            }
        }

        /// <summary>
        /// "2" disables every pedimento input, each date box together with its calendar, and "0"
        /// enables them all again; any other string changes nothing. The transport autocomplete is
        /// toggled through its Enabled method rather than a property.
        /// </summary>
        public void BloquearDesbloquearCampos(string value)
        {
            switch (value)
            {
                case "2":
                    #region "Pedimentos Asociados"
                    txtNumeroPedimento.Enabled = false;
                    ddlPatente.Enabled = false;
                    ddlAduanaDespacho.Enabled = false;
                    ddlAduanaES.Enabled = false;
                    txtAutoCompTransportista.Enabled(false);
                    txtContenedor.Enabled = false;
                    ddlTransporteEntrada.Enabled = false;
                    ddlTransporteSalida.Enabled = false;
                    ddlRegimen.Enabled = false;
                    ddlClavePedimento.Enabled = false;
                    rblTipoPedimento.Enabled = false;
                    txtPagoInicial.Enabled = false; cldPagoInicial.Enabled = false;
                    txtPagoFinal.Enabled = false; cldPagoFinal.Enabled = false;
                    txtAperturaInicial.Enabled = false; cldAperturaInicial.Enabled = false;
                    txtAperturaFinal.Enabled = false; cldAperturaFinal.Enabled = false;
                    txtValidacionInicial.Enabled = false; cldValidacionInicial.Enabled = false;
                    txtValidacionFinal.Enabled = false; cldValidacionFinal.Enabled = false;
                    txtRemesaInicial.Enabled = false; cldRemesaInicial.Enabled = false;
                    txtRemesaFinal.Enabled = false; cldRemesaFinal.Enabled = false;
                    break;
                    #endregion
                case "0":
                    #region "Restaurar"                    
                    txtNumeroPedimento.Enabled = true;
                    ddlPatente.Enabled = true;
                    ddlAduanaDespacho.Enabled = true;
                    ddlAduanaES.Enabled = true;
                    txtAutoCompTransportista.Enabled(true);
                    txtContenedor.Enabled = true;
                    ddlTransporteEntrada.Enabled = true;
                    ddlTransporteSalida.Enabled = true;
                    ddlRegimen.Enabled = true;
                    ddlClavePedimento.Enabled = true;
                    rblTipoPedimento.Enabled = true;
                    txtPagoInicial.Enabled = true; cldPagoInicial.Enabled = true;
                    txtPagoFinal.Enabled = true; cldPagoFinal.Enabled = true;
                    txtAperturaInicial.Enabled = true; cldAperturaInicial.Enabled = true;
                    txtAperturaFinal.Enabled = true; cldAperturaFinal.Enabled = true;
                    txtValidacionInicial.Enabled = true; cldValidacionInicial.Enabled = true;
                    txtValidacionFinal.Enabled = true; cldValidacionFinal.Enabled = true;
                    txtRemesaInicial.Enabled = true; cldRemesaInicial.Enabled = true;
                    txtRemesaFinal.Enabled = true; cldRemesaFinal.Enabled = true;
                    break;
                default:
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Builds a DataTable from a typed list so list results can be bound by column name. There
        /// is one column per property that TypeDescriptor reports for T, and each item adds one
        /// row.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties =
               TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            // An empty list yields a table with columns and no rows; a null list throws here.
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
        
        #endregion
    }
}
