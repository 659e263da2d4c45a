/*
 * Provides a search screen for cargo orders in either inbound or outbound mode, chosen by the
 * "OperationType" query string value. On first load, Page_Load checks the role, sets the title for
 * the mode and fills three dropdowns, each headed by a "(---)" item with value "-1". Later
 * postbacks whose event source is "DesplegarUbicacionCargoOrder" receive an office id through the
 * event argument. bntBuscar_OnClick turns every filter control into one of 28 positional SQL
 * parameters, using null for empty text and -1 for an unselected id. It then binds the first
 * returned table to grdBusqueda. Grid paging reruns the same search with the filter values still
 * held in the controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DrameTec.Calendar2;
using System.Web;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Forms;
using SupplyTrack.Tools;

using MELTEMEX.SupplyTrack;
using MELTEMEX.SupplyTrack.Clases;

using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchCargoOrder : SupplyTrackPage
    {
        
        #region Inicio
        private string OperationType
        {
            // Reads the mode from the query string on every access; when the key is absent it
            // returns null, which later code treats as neither "1" nor "2".
            get
            {
                if (Request.QueryString["OperationType"] != null)
                    return Request.QueryString["OperationType"].ToString();
                else
                    return null;
            }
            set
            {
                OperationType = value;
            }
        }
        public string URLWSOfficeLocation
        {
            get { return "Pag_CargoOrder.aspx/SearchOficina"; }
        }

        protected void Page_Load(System.Object sender, System.EventArgs e)
        {
            LoginInfo objLoginInfo;

            objLoginInfo = LoginInfo.CurrentLoginInfo;

            SecurityBLL objSecurityBLL = new SecurityBLL(objLoginInfo);

            // Users without role "1737" are redirected away before the page is set up.
            if (!objSecurityBLL.IsInRole("1737"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            if (!this.Page.IsPostBack)
            {

                // Value "1" gives the inbound title and "2" the outbound title; for any other
                // value the title is left as it is in the markup.
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "1")
                {
                    lblTitulo.Text = Resources.SupplyTrack.SearchCargoOrder + " - " + Resources.SupplyTrack.Inbound;
                }
                else if (!string.IsNullOrEmpty(OperationType) && OperationType == "2")
                {
                    lblTitulo.Text = Resources.SupplyTrack.SearchCargoOrder + " - " + Resources.SupplyTrack.Outbound;
                }
                CargarMonedaFlete();
                CargarTipoFlete();
                CargaTipoTransporte();
            }

            // The event source name is read from the request parameters under the key held in
            // postEventSourceID, so client script can post a custom command to this page.
            string eventSourceID = Request.Params[postEventSourceID];

            if (eventSourceID != null)
            {
                switch (eventSourceID)
                {
                    default:
                        break;
                    case "DesplegarUbicacionCargoOrder":
                        // The posted argument becomes the hidden office id; a blank argument also
                        // empties the visible office name.
                        txtIdOficina.Value = Request.Params[postEventArgumentID].ToString().Trim();
                        if (txtIdOficina.Value.Trim() == "")
                        {
                            txtOficina.Text = "";
                        }
                        else
                        {
                            DesplegarDatosCargoOrder();
                        }
                        break;
                }
            }
        }
        #endregion Inicio

        #region Mantenimiento
        /// <summary>
        /// Resets every filter to its unfiltered state. The three radio lists go to index 2,
        /// dropdowns lose their selection, and dteETA is set to a DateTime of 0 ticks.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtNumeroOrdenCarga.Text = string.Empty;
            txtIdOficina.Value = string.Empty;
            txtOficina.Text = string.Empty;
            txtNumeroTrafico.Text = string.Empty;
            txtNumeroTalonGuia.Text = string.Empty;
            txtNumeroEntrada.Text = string.Empty;
            txtFleteGuiaPagadoHasta.Clear();
            txtCarrier.Text = string.Empty;
            txtCostoLimiteInferior.Text = string.Empty;
            txtCostoLimiteSuperior.Text = string.Empty;
            txtNumeroEquipo.Text = string.Empty;
            ddlMonedaFlete.SelectedIndex = -1;
            ddlTipoTransporte.SelectedIndex = -1;
            txtEquipment.Text = string.Empty;
            txtEquipment.valueID = string.Empty;
            ddlTipoFlete.SelectedIndex = -1;
            txtPlacasVehiculo.Text = string.Empty;
            rdlFacturarA.SelectedIndex = 2;
            txtOperador.Text = string.Empty;
            rdlEntregarA.SelectedIndex = 2;
            txtFecha.Text = string.Empty;
            txtFechaA.Text = string.Empty;
            txtTransfer.Text = string.Empty;
            txaInstruccionesEntrega.InnerText = string.Empty;
            txtSearchInvoice.Clear();
            rblTransbordo.SelectedIndex = 2;
            txtETA.Text = string.Empty;
            dteETA.SelectedDate = new DateTime(0);
        }

        /// <summary>
        /// Opens the cargo order editor in the same mode; when OperationType is neither "1" nor
        /// "2", no redirect happens and the page simply posts back.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (OperationType == "1")
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=1");
            else if (OperationType == "2")
                Response.Redirect("~/WEB/Forms/Pag_CargoOrder.aspx?OperationType=2");
        }

        public void CargarTipoFlete()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            FreightTypeBLL objFreightTypeBLL = new FreightTypeBLL(objLoginInfo);
            IList<FreightType> objIListFreightType = new List<FreightType>();

            // Freight types are fetched in the culture stored on the login info.
            objIListFreightType = objFreightTypeBLL.SelectFreightTypeByCulture(objLoginInfo.Culture);

            ListItem li = new ListItem("(---)", "-1");

            ddlTipoFlete.DataSource = objIListFreightType;
            ddlTipoFlete.DataTextField = "Description";
            ddlTipoFlete.DataValueField = "IdFreightType";
            ddlTipoFlete.DataBind();
            // The "(---)" placeholder is inserted after DataBind because binding replaces the
            // list's items, which would drop an item added earlier.
            ddlTipoFlete.Items.Insert(0, li);
        }

        public void CargarMonedaFlete()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            CatCurrencyBLL objCatCurrency = new CatCurrencyBLL(objLoginInfo);
            CatalogFinder objCatalogFinder = new CatalogFinder();
            // Unlike the other two dropdowns, the currency list takes its culture from
            // Session["culture"], so that session key must be set.
            objCatalogFinder.Culture = this.Session["culture"].ToString();
            IList<CatCurrency> objIListCatCurrency = new List<CatCurrency>();
            objIListCatCurrency = objCatCurrency.Select(objCatalogFinder);

            ListItem li = new ListItem("(---)", "-1");

            ddlMonedaFlete.DataSource = objIListCatCurrency;
            ddlMonedaFlete.DataTextField = "Name";
            ddlMonedaFlete.DataValueField = "IdCatalog";
            ddlMonedaFlete.DataBind();
            ddlMonedaFlete.Items.Insert(0, li);

        }

        public void CargaTipoTransporte()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            ShipmentTransportTypeBLL objShipmentTransportTypeBLL = new ShipmentTransportTypeBLL(objLoginInfo);
            IList<ShipmentTransportType> objIListShipmentTransportType = new List<ShipmentTransportType>();

            // Transport types are fetched in the login info's culture, and the placeholder is
            // added after binding for the same reason as in CargarTipoFlete.
            objIListShipmentTransportType = objShipmentTransportTypeBLL.SelectAllShipmentTransportTypeByCulture(objLoginInfo.Culture);

            ListItem li = new ListItem("(---)", "-1");

            ddlTipoTransporte.DataSource = objIListShipmentTransportType;
            ddlTipoTransporte.DataTextField = "Description";
            ddlTipoTransporte.DataValueField = "IdShipmentTransportType";
            ddlTipoTransporte.DataBind();
            ddlTipoTransporte.Items.Insert(0, li);
        }

        protected void btnUbCargoOrder_Click(object sender, EventArgs e)
        {
            try
            {
                #region Local Declarations

                #endregion Local Declarations
            }
            catch (SupplyTrackValidationException exc)
            {
                lblErrorOC.Text = getSupplyTrackErrorMessage(exc.Message);
                lblErrorOC.Visible = true;
            }
        }

        protected void bntBuscar_OnClick(object sender, EventArgs e)
        {
            try
            {
                // The message label and the grid are cleared first, so a failed or empty search
                // shows no leftover rows.
                lblErrorOC.Text = "";
                grdBusqueda.DataSource = null;
                grdBusqueda.DataBind();

                LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
                CargoOrderBLL objLocationBLL = new CargoOrderBLL(objLoginInfo);
                DataSet dataSet = null;
                // The BLL matches parameters by position and name, so the array order and size
                // (28) must be kept when adding or removing a filter.
                SqlParameter[] parameters = new SqlParameter[28];
                parameters[0] = new SqlParameter("@IdCompany", SqlDbType.Int);
                parameters[1] = new SqlParameter("@CargoOrderNumber", SqlDbType.Text);
                parameters[2] = new SqlParameter("@IdOfficeLocation", SqlDbType.Int);
                parameters[3] = new SqlParameter("@OperationType", SqlDbType.Char);
                parameters[4] = new SqlParameter("@IdDestinoFinal", SqlDbType.Int);
                parameters[5] = new SqlParameter("@Carrier", SqlDbType.Text);
                parameters[6] = new SqlParameter("@EquipmentNumber", SqlDbType.Text);
                parameters[7] = new SqlParameter("@PlatesVehicle", SqlDbType.Text);
                parameters[8] = new SqlParameter("@IdEquipment", SqlDbType.Int);
                parameters[9] = new SqlParameter("@Operator", SqlDbType.Text);
                parameters[10] = new SqlParameter("@GuideNumber", SqlDbType.Text);
                parameters[11] = new SqlParameter("@IdFreightPaidTo", SqlDbType.Int);
                parameters[12] = new SqlParameter("@OutDate", SqlDbType.DateTime);
                parameters[13] = new SqlParameter("@OutDateTo", SqlDbType.DateTime);
                parameters[14] = new SqlParameter("@IdFreightType", SqlDbType.Int);
                parameters[15] = new SqlParameter("@AmountFreight", SqlDbType.Decimal);
                parameters[16] = new SqlParameter("@AmountFreightTo", SqlDbType.Decimal);
                parameters[17] = new SqlParameter("@IdCurrency", SqlDbType.Int);

                parameters[18] = new SqlParameter("@BillTo", SqlDbType.Char);
                parameters[19] = new SqlParameter("@DetiverTo", SqlDbType.Char);
                parameters[20] = new SqlParameter("@DeliverInstructions", SqlDbType.Text);
                parameters[21] = new SqlParameter("@Transfer", SqlDbType.Text);
                parameters[22] = new SqlParameter("@TrackingNumber", SqlDbType.Text);
                parameters[23] = new SqlParameter("@EntryNumber", SqlDbType.Text);
                parameters[24] = new SqlParameter("@IdFactura", SqlDbType.Int);
                parameters[25] = new SqlParameter("@Transbordo", SqlDbType.Char);
                parameters[26] = new SqlParameter("@ETA", SqlDbType.DateTime);
                parameters[27] = new SqlParameter("@PDADF", SqlDbType.Int);

                parameters[0].Value = objLoginInfo.IdCompany;
                parameters[1].Value = (!string.IsNullOrEmpty(txtNumeroOrdenCarga.Text) ? txtNumeroOrdenCarga.Text : null);
                // An empty office id becomes -1; for example, an empty value sends -1 and "15"
                // sends 15.
                parameters[2].Value = (!string.IsNullOrEmpty(txtIdOficina.Value) ? Int32.Parse(txtIdOficina.Value) : -1);
                // Any mode other than "1", including null, is searched as "2".
                parameters[3].Value = ((OperationType == "1") ? "1" : "2");
                parameters[4].Value = (-1);
                parameters[5].Value = (!string.IsNullOrEmpty(txtCarrier.Text) ? txtCarrier.Text : null);
                parameters[6].Value = (!string.IsNullOrEmpty(txtNumeroEquipo.Text) ? txtNumeroEquipo.Text : null);
                parameters[7].Value = (!string.IsNullOrEmpty(txtPlacasVehiculo.Text) ? txtPlacasVehiculo.Text : null);
                // An equipment id that is empty or not above 0 is sent as -1; a text that is not a
                // number makes Int32.Parse throw, and the catch below shows that message.
                parameters[8].Value = (string.IsNullOrEmpty(txtEquipment.valueID) || Int32.Parse(txtEquipment.valueID) <= 0) ? -1 : Int32.Parse(txtEquipment.valueID);
                parameters[9].Value = (!string.IsNullOrEmpty(txtOperador.Text) ? txtOperador.Text : null);
                parameters[10].Value = (!string.IsNullOrEmpty(txtNumeroTalonGuia.Text) ? txtNumeroTalonGuia.Text : null);
                parameters[11].Value = (!string.IsNullOrEmpty(txtFleteGuiaPagadoHasta.valueID) ? Int32.Parse(txtFleteGuiaPagadoHasta.valueID) : -1);
                // The date filters are passed as the raw text from the boxes; ADO.NET converts the
                // text to DateTime when the command runs, so text it cannot convert fails the
                // search.
                parameters[12].Value = (!string.IsNullOrEmpty(txtFecha.Text) ? txtFecha.Text : null);
                parameters[13].Value = (!string.IsNullOrEmpty(txtFechaA.Text) ? txtFechaA.Text : null);
                // The dropdown placeholders have value "-1", so an unchosen freight type, currency
                // or transport type is sent as -1, the same value used for an empty id.
                parameters[14].Value = (!string.IsNullOrEmpty(ddlTipoFlete.SelectedValue) ? Int32.Parse(ddlTipoFlete.SelectedValue) : -1);
                // The cost bounds are parsed as decimals, and an empty bound becomes -1; for
                // example, "100" and an empty upper box send 100 and -1.
                parameters[15].Value = (!string.IsNullOrEmpty(txtCostoLimiteInferior.Text) ? Decimal.Parse(txtCostoLimiteInferior.Text) : -1);
                parameters[16].Value = (!string.IsNullOrEmpty(txtCostoLimiteSuperior.Text) ? Decimal.Parse(txtCostoLimiteSuperior.Text) : -1);
                parameters[17].Value = (!string.IsNullOrEmpty(ddlMonedaFlete.SelectedValue) ? Int32.Parse(ddlMonedaFlete.SelectedValue) : -1);

                // The radio lists send their selected value as it is, with no mapping to null or
                // -1.
                parameters[18].Value = rdlFacturarA.SelectedValue;
                parameters[19].Value = rdlEntregarA.SelectedValue;
                parameters[20].Value = (!string.IsNullOrEmpty(txaInstruccionesEntrega.InnerText) ? txaInstruccionesEntrega.InnerText : null);
                parameters[21].Value = (!string.IsNullOrEmpty(txtTransfer.Text) ? txtTransfer.Text : null);
                parameters[22].Value = (!string.IsNullOrEmpty(txtNumeroTrafico.Text) ? txtNumeroTrafico.Text : null);
                parameters[23].Value = (!string.IsNullOrEmpty(txtNumeroEntrada.Text) ? txtNumeroEntrada.Text : null);
                parameters[24].Value = (!string.IsNullOrEmpty(txtSearchInvoice.valueID) ? Int32.Parse(txtSearchInvoice.valueID) : -1);
                parameters[25].Value = rblTransbordo.SelectedValue;
                // The ETA sent is the short date string of dteETA's selected date, but only when
                // the ETA text box is not empty.
                parameters[26].Value = (!string.IsNullOrEmpty(txtETA.Text) ? dteETA.SelectedDate.ToShortDateString() : null);
                parameters[27].Value = (!string.IsNullOrEmpty(ddlTipoTransporte.SelectedValue) ? Int32.Parse(ddlTipoTransporte.SelectedValue) : -1);

                dataSet = objLocationBLL.GetInformationForSearch(parameters);

                // Only the first table of the result is checked; when it has no rows, the grid
                // stays empty and the label shows the resource text
                // Resources.SupplyTrack.SearchFilters.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    grdBusqueda.DataSource = dataSet;
                    grdBusqueda.DataBind();
                }
                else
                {
                    lblErrorOC.Text = Resources.SupplyTrack.SearchFilters;
                }
            }
            catch (Exception exc)
            {
                // Any failure, such as a parse error in a filter box, is shown as its exception
                // message instead of rethrown.
                lblErrorOC.Text = exc.Message;
            }
        }
        /// <summary>
        /// Returns true only when exactly one location matches the given number for the given
        /// entity. A blank number, no match or more than one match each set a different error
        /// message and return false.
        /// </summary>
        private bool ValidarUbicacion(string NumeroUbicacion, int identidad)
        {

            if (NumeroUbicacion.Trim() == "")
            {
                lblErrorOC.Text = Resources.SupplyTrack.IndicarNumeroUbicacion;
                lblErrorOC.Visible = true;
                return false;
            }

            string StrConnection = ApplicationSettings.ConnectionString;

            // The call passes an empty string and int.MinValue for its third and fourth arguments,
            // and the location number and the entity id as the only real filters.
            DataTable ldt = clsUbicacion.BuscarUbicaciones(ApplicationSettings.ConnectionString, identidad, NumeroUbicacion,
                "", int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];

            if (ldt.Rows.Count == 0)
            {
                lblErrorOC.Text = Resources.SupplyTrack.BuscarEntidadVentana;
                lblErrorOC.Visible = true;
                return false;
            }

            if (ldt.Rows.Count > 1)
            {
                lblErrorOC.Text = Resources.SupplyTrack.AfinarBusqueda;
                lblErrorOC.Visible = true;
                return false;
            }
            return true;
        }

        private void DesplegarDatosCargoOrder()
        {
            string StrConnection = ApplicationSettings.ConnectionString;
        }
        #endregion Mantenimiento

        /// <summary>
        /// The search has to run again so the grid is rebound at the new page index; the filter
        /// values still held in the controls give the same result set.
        /// </summary>
        protected void grdBusqueda_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                grdBusqueda.PageIndex = e.NewPageIndex;
                // bntBuscar_OnClick does not read its sender or event arguments, so passing null
                // for both is enough.
                this.bntBuscar_OnClick(null, null);
            }
            catch (SupplyTrackValidationException exc)
            {
                lblErrorOC.Visible = true;
                lblErrorOC.Text = exc.Message;
            }
        }
        #region Wev Methods
        #endregion Wev Methods
    }
}
