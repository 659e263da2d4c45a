/*
 * Builds a shipment search screen. On the first request it fills four dropdowns from
 * culture-specific catalogs, each topped by a "(---)" item with value -1. The search button turns
 * about forty filter controls into SQL parameters for
 * ShipmentTraficoBLL.GetInformationSearchTrafico and binds the first result table to a grid. Empty
 * text filters become null, empty ID filters become -1, and several text filters are wrapped in %
 * for partial matching. Two static page methods serve office and customs broker lookups. Picking
 * an operation type locks the client or the supplier box to the logged-in company, and grid paging
 * re-runs the whole search from the current filter values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.ApplicationBlocks.Data;
using DrameTec.Flyout2;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web.Services;
using SupplyTrack.BLL;



namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// <para>Pantalla que permite buscar por determinado filtos y lo manda a Pag_Shipment.</para>
    /// </summary>
    public partial class Pag_SearchShipmentTrafico : SupplyTrackPage
    {
        #region attributes
        /// <summary>
        /// Points at the SearchOficina method on Pag_Shipment.aspx, not at the method of the same
        /// name on this page, so calls through this path reach that page's method.
        /// </summary>
        public String URLWSOfficeLocation
        {
            get { return "Pag_Shipment.aspx/SearchOficina"; }
        }

        public String URLWSCustomsBroker
        {
            get { return "Pag_Shipment.aspx/SearchCustomsBroker"; }
        }

        /// <summary>
        /// Built anew on each read by creating a SupplyTrack.Tools.WebService object and asking it
        /// for the invoice autocomplete address; nothing is cached.
        /// </summary>
        public String URLWSFacturasTrafico
        {
            get
            {
                String serviceURL = new SupplyTrack.Tools.WebService().URLWS( WService.GetInvoicesAutocompleteTrafico );
                return serviceURL;
            }
        }
        #endregion
        #region WebMethods
        /// <summary>
        /// Static page method callable from client script; EnableSession makes the session
        /// available during the call, which the login info passed to the BLL is built from.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> SearchOficina(string value)
        {
            UbicacionBLL ubicacionBLL = new UbicacionBLL(getLoginInfo());
            // The partial text in value goes to SelectUbicacionOficina unchanged, with no trimming
            // or length check here.
            IList<Ubicacion> lcat = ubicacionBLL.SelectUbicacionOficina(value);
            return lcat;
        }
        /// <summary>
        /// Same pattern as SearchOficina, but it asks EntidadBLL for customs broker entities
        /// matching value.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Entidad> SearchCustomsBroker(string value)
        {
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            IList<Entidad> lcat = entidadBLL.SelectEntidadCustomsBroker(value);
            return lcat;
        }
        #endregion
        #region events
        /// <summary>
        /// Event Load del Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Catalogs load only on the first request; rebinding them on a postback would replace
            // the items and drop the user's selections before the search reads them.
            if (!Page.IsPostBack)
            {
                CargarTransportType();
                CargarBoxType();
                CargarCargoType();
                CargarEquipmentType();
                // The results panel stays hidden until a search returns at least one row.
                pnlResults.Visible = false;
            }
        }
        /// <summary>
        /// Event click del boton Clear, limpia todos los campos del search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            // The reset values match what btnBuscar_OnClick reads as unset: empty text becomes
            // null or -1, a "-1" dropdown value passes through as -1, status "0" becomes null, and
            // "A" is sent to the search as is.
            txtTrackingNumber.Text = string.Empty;
            txtCustomsBroker.Text = string.Empty;
            hdnIdCustomsBroker.Value = string.Empty;
            rblOperationType.SelectedValue = "A";
            txtOffice.Text = string.Empty;
            hdnIdOffice.Value = string.Empty;
            rblInbound.SelectedValue = "A";
            txtShipmentOf.Text = string.Empty;
            hdnIdShipmentOf.Value = string.Empty;
            // Autocomplete controls are reset through their own Clear() rather than by assigning
            // Text, because the search reads both their Text and their valueID.
            txtAutoCompBuyer.Clear();
            txtFecha.Text = string.Empty;
            txtFechaA.Text = string.Empty;
            txtCarrier.Clear();
            // Setting SelectedValue to a value that is not in the list throws, so the "-1"
            // placeholder inserted by the loaders below must stay in these dropdowns.
            ddlTransportTypePEPO.SelectedValue = "-1";
            txtBLHouseGuide.Text = string.Empty;
            txtMasterGuide.Text = string.Empty;
            txtShippingPoint.Clear();
            txtOriginPort.Clear();
            txtDepertureDate.Text = string.Empty;
            txtDepertureDateTo.Text = string.Empty;
            txtShipmentDate.Text = string.Empty;
            txtShipmentDateTo.Text = string.Empty;
            ddlCargoType.SelectedValue = "-1";
            txtEquipmentNumber.Text = string.Empty;
            ddlEquipmentType.SelectedValue = "-1";
            ddlBoxType.SelectedValue = "-1";
            txtSearchInvoice.Clear();
            ddlTransportTypePOPD.SelectedValue = "-1";
            txtDestinationPort.Clear();
            txtDateArrivalPort.Text = string.Empty;
            txtDateArrivalPortTo.Text = string.Empty;
            txtCargoOrderNumber.Text = string.Empty;
            txtPortEntryNumber.Text = string.Empty;
            txtAutoCliente.Clear();
            txtAutoNumeroParte.Clear();
            txtAutoProveedor.Clear();
            // "0" is the status value the search turns into a null @Estatus, meaning no status
            // filter.
            rblEstatus.SelectedValue = "0";

            //limpiar calendarios.
            calStartDate.SelectedDate = new DateTime();
            // new DateTime() equals DateTime.MinValue, which a Calendar treats as no selected
            // date.
            calEndDate.SelectedDate = new DateTime();
            Calendar1.SelectedDate = new DateTime();
            txtOrdenCompraVenta.Text = string.Empty;

            // These warehouse date boxes feed @FechaIniDep and @FechaFinDep in the search, not the
            // departure date boxes.
            txtWarehouseDate.Text = string.Empty;
            txtWarehouseDateTo.Text = string.Empty;
            Calendar2.SelectedDate = new DateTime();
            Calendar3.SelectedDate = new DateTime();
            Calendar4.SelectedDate = new DateTime();
            Calendar5.SelectedDate = new DateTime();
            Calendar6.SelectedDate = new DateTime();
            Calendar7.SelectedDate = new DateTime();
            Calendar8.SelectedDate = new DateTime();
        }

        /// <summary>
        /// Busqueda de embarques de acuerdo a los filtros capturados.
        /// </summary>
        protected void btnBuscar_OnClick(object sender, EventArgs e)
        {
            // Any exception raised while building the parameters or running the search, including
            // int.Parse on a malformed ID, ends up as its message in lblError instead of escaping
            // the handler.
            try
            {
                lblError.Text = string.Empty;
                // The grid is emptied first so that a failed or empty search does not leave the
                // previous results bound.
                grdBusqueda.DataSource = null;
                grdBusqueda.DataBind();
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

                ShipmentTraficoBLL ShipmentTraficoBLL = new ShipmentTraficoBLL(loginInfo);
                DataSet SearchResults = null;

                // Slot order matters: the @CarrierName value reads oParam[9].Value, so slot 9 must
                // be filled before slot 38, and all forty slots must be set.
                SqlParameter[] oParam = new SqlParameter[40];
                oParam[0] = new SqlParameter("@TrackingNumber", SqlDbType.Text);
                oParam[1] = new SqlParameter("@IdCompany", SqlDbType.Int);
                oParam[2] = new SqlParameter("@IdCustomsBroker", SqlDbType.Int);
                oParam[3] = new SqlParameter("@OperationType", SqlDbType.Text);
                oParam[4] = new SqlParameter("@IdOffice", SqlDbType.Int);
                oParam[5] = new SqlParameter("@Inbound", SqlDbType.Text);
                oParam[6] = new SqlParameter("@FechaIniCrea", SqlDbType.DateTime);
                oParam[7] = new SqlParameter("@FechaFinCrea", SqlDbType.DateTime);
                oParam[8] = new SqlParameter("@RecibidoPor", SqlDbType.Text);
                oParam[9] = new SqlParameter("@IdCarrier", SqlDbType.Int);
                oParam[10] = new SqlParameter("@TransportTypePEPO", SqlDbType.Int);
                oParam[11] = new SqlParameter("@GuiaHouse", SqlDbType.Text);
                oParam[12] = new SqlParameter("@GuiaMaster", SqlDbType.Text);
                oParam[13] = new SqlParameter("@TipoCarga", SqlDbType.Int);
                oParam[14] = new SqlParameter("@EquipmentNumber", SqlDbType.Text);
                oParam[15] = new SqlParameter("@TipoContenedor", SqlDbType.Int);
                oParam[16] = new SqlParameter("@TipoCaja", SqlDbType.Int);
                oParam[17] = new SqlParameter("@PuntoEmbarque", SqlDbType.Int);
                oParam[18] = new SqlParameter("@PuertoOrigen", SqlDbType.Int);
                oParam[19] = new SqlParameter("@FechaIniOut", SqlDbType.DateTime);
                oParam[20] = new SqlParameter("@FechaFinOut", SqlDbType.DateTime);
                oParam[21] = new SqlParameter("@FechaIniEmb", SqlDbType.DateTime);
                oParam[22] = new SqlParameter("@FechaFinEmb", SqlDbType.DateTime);
                oParam[23] = new SqlParameter("@TransportTypePOPD", SqlDbType.Int);
                oParam[24] = new SqlParameter("@PuertoDestino", SqlDbType.Int);
                oParam[25] = new SqlParameter("@FechaArriboIni", SqlDbType.DateTime);
                oParam[26] = new SqlParameter("@FechaArriboFin", SqlDbType.DateTime);
                oParam[27] = new SqlParameter("@FechaIniDep", SqlDbType.DateTime);
                oParam[28] = new SqlParameter("@FechaFinDep", SqlDbType.DateTime);
                oParam[29] = new SqlParameter("@CargoOrderNum", SqlDbType.Text);
                oParam[30] = new SqlParameter("@EntryNumber", SqlDbType.Text);
                oParam[31] = new SqlParameter("@OrdenCompraVenta", SqlDbType.Text);
                oParam[32] = new SqlParameter("@NumFactura", SqlDbType.Int);
                oParam[33] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                oParam[34] = new SqlParameter("@IdModeloParte", SqlDbType.Int);
                oParam[35] = new SqlParameter("@IdCliente", SqlDbType.Int);
                oParam[36] = new SqlParameter("@IdShipmentOf", SqlDbType.Int);
                oParam[37] = new SqlParameter("@Estatus", SqlDbType.Text);
                oParam[38] = new SqlParameter("@CarrierName", SqlDbType.Text);
                oParam[39] = new SqlParameter("@Culture", SqlDbType.Text);

                oParam[0].Value = !string.IsNullOrEmpty(txtTrackingNumber.Text) ? txtTrackingNumber.Text : null;
                // The company comes from the current login, not from any control on the page.
                oParam[1].Value = loginInfo.IdCompany;
                // The hidden fields hold the ID picked in the customs broker and office lookups;
                // an empty field means nothing was picked and is sent as -1.
                oParam[2].Value = !string.IsNullOrEmpty(hdnIdCustomsBroker.Value) ? int.Parse(hdnIdCustomsBroker.Value) : -1;
                oParam[3].Value = rblOperationType.SelectedValue;
                oParam[4].Value = !string.IsNullOrEmpty(hdnIdOffice.Value) ? int.Parse(hdnIdOffice.Value) : -1;
                oParam[5].Value = rblInbound.SelectedValue;
                // Dates are passed as the raw typed text and are not parsed here; text that cannot
                // be converted to DateTime fails when the command runs, and its message is caught
                // below.
                oParam[6].Value = !string.IsNullOrEmpty(txtFecha.Text) ? txtFecha.Text : null;
                oParam[7].Value = !string.IsNullOrEmpty(txtFechaA.Text) ? txtFechaA.Text : null;
                // The buyer is sent as the valueID string without parsing, and typed text whose
                // valueID is "0" counts as no buyer.
                oParam[8].Value = !string.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" ? txtAutoCompBuyer.valueID : null;
                // The carrier ID is used only when text, a non-empty valueID and a value other
                // than "0" are all present; otherwise it is -1. For example, typing "ABC" without
                // picking a suggestion leaves valueID empty, gives -1, and sends "%ABC%" as
                // @CarrierName.
                oParam[9].Value = !string.IsNullOrEmpty(txtCarrier.Text) && !string.IsNullOrEmpty(txtCarrier.valueID) && txtCarrier.valueID != "0" ? int.Parse(txtCarrier.valueID) : -1;
                // Dropdown values are parsed directly; the "(---)" placeholder gives -1.
                oParam[10].Value = int.Parse(ddlTransportTypePEPO.SelectedValue);
                // Guide numbers are wrapped for substring matching, so "123" becomes "%123%".
                oParam[11].Value = (!string.IsNullOrEmpty(txtBLHouseGuide.Text)) ? "%" + txtBLHouseGuide.Text + "%" : null;
                oParam[12].Value = (!string.IsNullOrEmpty(txtMasterGuide.Text)) ? "%" + txtMasterGuide.Text + "%" : null;
                oParam[13].Value = int.Parse(ddlCargoType.SelectedValue);
                oParam[14].Value = !string.IsNullOrEmpty(txtEquipmentNumber.Text) ? txtEquipmentNumber.Text : null;
                // For a DropDownList, Text returns the selected value, so this gives -1 while the
                // placeholder is selected.
                oParam[15].Value = int.Parse(ddlEquipmentType.Text);
                oParam[16].Value = int.Parse(ddlBoxType.Text);

                // Only the Text decides whether this filter is set; the value sent is valueID
                // parsed as an int.
                oParam[17].Value = (!string.IsNullOrEmpty(txtShippingPoint.Text)) ? int.Parse(txtShippingPoint.valueID) : -1;
                oParam[18].Value = (!string.IsNullOrEmpty(txtOriginPort.Text)) ? int.Parse(txtOriginPort.valueID) : -1;
                oParam[19].Value = !string.IsNullOrEmpty(txtDepertureDate.Text) ? txtDepertureDate.Text : null;
                oParam[20].Value = !string.IsNullOrEmpty(txtDepertureDateTo.Text) ? txtDepertureDateTo.Text : null;
                oParam[21].Value = !string.IsNullOrEmpty(txtShipmentDate.Text) ? txtShipmentDate.Text : null;
                oParam[22].Value = !string.IsNullOrEmpty(txtShipmentDateTo.Text) ? txtShipmentDateTo.Text : null;

                oParam[23].Value = int.Parse(ddlTransportTypePOPD.SelectedValue);
                oParam[24].Value = (!string.IsNullOrEmpty(txtDestinationPort.Text)) ? int.Parse(txtDestinationPort.valueID) : -1;
                oParam[25].Value = !string.IsNullOrEmpty(txtDateArrivalPort.Text) ? txtDateArrivalPort.Text : null;
                oParam[26].Value = !string.IsNullOrEmpty(txtDateArrivalPortTo.Text) ? txtDateArrivalPortTo.Text : null;
                oParam[27].Value = !string.IsNullOrEmpty(txtWarehouseDate.Text) ? txtWarehouseDate.Text : null;
                oParam[28].Value = !string.IsNullOrEmpty(txtWarehouseDateTo.Text) ? txtWarehouseDateTo.Text : null;

                // The same % wrapping applies here, so a fragment such as "45" matches any value
                // that contains it.
                oParam[29].Value = (!string.IsNullOrEmpty(txtCargoOrderNumber.Text)) ? "%" + txtCargoOrderNumber.Text + "%" : null;
                oParam[30].Value = (!string.IsNullOrEmpty(txtPortEntryNumber.Text)) ? "%" + txtPortEntryNumber.Text + "%" : null;
                oParam[31].Value = (!string.IsNullOrEmpty(txtOrdenCompraVenta.Text)) ? "%" + txtOrdenCompraVenta.Text + "%" : null;

                // The invoice, supplier, part and client lookups follow the same rule: text
                // present means valueID is parsed, otherwise -1.
                oParam[32].Value = (!string.IsNullOrEmpty(txtSearchInvoice.Text)) ? int.Parse(txtSearchInvoice.valueID) : -1;
                oParam[33].Value = (!string.IsNullOrEmpty(txtAutoProveedor.Text)) ? int.Parse(txtAutoProveedor.valueID) : -1;
                oParam[34].Value = (!string.IsNullOrEmpty(txtAutoNumeroParte.Text)) ? int.Parse(txtAutoNumeroParte.valueID) : -1;
                oParam[35].Value = (!string.IsNullOrEmpty(txtAutoCliente.Text)) ? int.Parse(txtAutoCliente.valueID) : -1;
                oParam[36].Value = (!string.IsNullOrEmpty(hdnIdShipmentOf.Value)) ? int.Parse(hdnIdShipmentOf.Value) : -1;
                // Status "0" means any status; any other value is wrapped in % for a partial
                // match.
                oParam[37].Value = (rblEstatus.SelectedValue != "0") ? "%" + rblEstatus.SelectedValue + "%" : null;
                // A free-text carrier name is sent only when no carrier ID was resolved above
                // (value below 0), so the procedure gets an ID or a name pattern, never both.
                oParam[38].Value = ((int)oParam[9].Value) < 0 && !string.IsNullOrEmpty(txtCarrier.Text) ? "%" + txtCarrier.Text + "%" : null;
                // Session["culture"] must be set; if the key is missing this throws, and the catch
                // shows the message in lblError.
                oParam[39].Value = Session["culture"].ToString();

                SearchResults = ShipmentTraficoBLL.GetInformationSearchTrafico(oParam);
                // Only Tables[0] is checked and bound; an empty result hides the panel instead of
                // showing an empty grid.
                if (SearchResults.Tables[0].Rows.Count > 0)
                {
                    pnlResults.Visible = true;
                    grdBusqueda.DataSource = SearchResults;
                    grdBusqueda.DataBind();
                }
                else
                {
                    pnlResults.Visible = false;
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Event Click del Boton Nuevo Embarque
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends the current response, so nothing after it runs.
            Response.Redirect("~/WEB/Forms/Pag_Shipment.aspx");
        }
        #endregion

        #region methods
        /// <summary>
        /// Both transport type dropdowns share one data source and one placeholder ListItem
        /// instance, inserted at the top of each list.
        /// </summary>
        private void CargarTransportType()
        {
            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;
            ListItem li = new ListItem("(---)", "-1");
            ShipmentTransportTypeBLL BLL = new ShipmentTransportTypeBLL(oLoginInfo);
            ddlTransportTypePEPO.Items.Clear();
            ddlTransportTypePOPD.Items.Clear();
            ddlTransportTypePOPD.DataTextField= ddlTransportTypePEPO.DataTextField= "Description";
            ddlTransportTypePOPD.DataValueField = ddlTransportTypePEPO.DataValueField = "IdShipmentTransportType";
            ddlTransportTypePOPD.DataSource = ddlTransportTypePEPO.DataSource = BLL.SelectAllShipmentTransportTypeByCulture(Session["culture"].ToString());
            ddlTransportTypePEPO.DataBind();
            ddlTransportTypePOPD.DataBind();
            // The placeholder is inserted after DataBind because binding replaces the list's
            // existing items and would drop it.
            ddlTransportTypePOPD.Items.Insert(0, li);
            ddlTransportTypePEPO.Items.Insert(0, li);
        }
        private void CargarCargoType()
        {
            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;
            ListItem li = new ListItem("(---)", "-1");
            ChargeType filtro = new ChargeType();
            ChargeTypeBLL BLL = new ChargeTypeBLL(oLoginInfo);
            // The charge type filter carries only the culture, so all charge types for that
            // culture are listed.
            filtro.Culture = Session["culture"].ToString();
            ddlCargoType.DataSource = BLL.Select(filtro);
            ddlCargoType.DataTextField = "Description";
            ddlCargoType.DataValueField = "IdChargeType";
            ddlCargoType.DataBind();
            ddlCargoType.Items.Insert(0, li);
        }
        private void CargarEquipmentType()
        {
            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;
            CatEquipmentTypeBLL oCatEquipmentTypeBLL = new CatEquipmentTypeBLL(oLoginInfo);
            // The catalog filter carries only the culture taken from the session.
            CatalogFinder oCatalogFinder = new CatalogFinder(); oCatalogFinder.Culture = Session["culture"].ToString();
            IList<CatEquipmentType> lstShippingPoint = new List<CatEquipmentType>();
            lstShippingPoint = oCatEquipmentTypeBLL.Select(oCatalogFinder);
            ListItem item = new ListItem("(---)", "-1");

            ddlEquipmentType.DataSource = lstShippingPoint;
            ddlEquipmentType.DataTextField = "Name";
            ddlEquipmentType.DataValueField = "IdCatalog";
            ddlEquipmentType.DataBind();
            ddlEquipmentType.Items.Insert(0, item);
        }

        private void CargarBoxType()
        {
            ListItem li = new ListItem("(---)", "-1");
            SqlParameter[] parameters = new SqlParameter[]{                        
                new SqlParameter("@culture", SqlDbType.Char)
            };
            parameters[0].Value = Session["culture"].ToString();
            // Box types come straight from the stored procedure ST_ConsultarTiposCaja through
            // SqlHelper, with culture as the only parameter; a DataSet bound without a DataMember
            // uses its first table, which must have Descripcion and IdTipoCaja columns.
            ddlBoxType.DataSource = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarTiposCaja", parameters);
            ddlBoxType.DataTextField = "Descripcion";
            ddlBoxType.DataValueField = "IdTipoCaja";
            ddlBoxType.DataBind();
            ddlBoxType.Items.Insert(0, li);
        }

        #endregion

        #region Events
        protected void grdBusqueda_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The grid's data source is not kept between postbacks, so paging sets the new
                // index and then rebuilds the results by running the search again.
                grdBusqueda.PageIndex = e.NewPageIndex;
                // Passing nulls is safe because btnBuscar_OnClick never reads sender or e.
                btnBuscar_OnClick(null, null);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Visible = true;
                lblError.Text = ex.Message;
            }
        }

        protected void rblOperationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The company's default location is looked up before the switch; its RazonSocial is
            // the name shown in whichever box gets locked.
            EntidadFinder entidadFinder = new EntidadFinder() { IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany };
            FacturasLiteBLL facturaLiteBLL = new FacturasLiteBLL();
            Ubicacion _ubicacion = facturaLiteBLL.SelectDefaultLocation(entidadFinder);
            // "A" reopens both boxes and searches parts by model, "I" fixes the client to the
            // company and uses WService.Part, and "O" fixes the supplier and uses WService.Modelo;
            // any other value changes nothing.
            switch (rblOperationType.SelectedValue)
            {
                case ("A"):
                    txtAutoNumeroParte.WebServiceType = WService.PartModel;
                    txtAutoProveedor.Clear();
                    txtAutoCliente.Clear();
                    txtAutoProveedor.Enabled(true);
                    txtAutoCliente.Enabled(true);
                    break;
                case ("I"):
                    txtAutoNumeroParte.WebServiceType = WService.Part;
                    txtAutoCliente.Text = _ubicacion.RazonSocial;
                    // The search parses this valueID, so choosing "I" sends @IdCliente equal to
                    // the company ID.
                    txtAutoCliente.valueID = LoginInfo.CurrentLoginInfo.IdCompany.ToString();
                    txtAutoCliente.Enabled(false);
                    txtAutoProveedor.Enabled(true);
                    txtAutoProveedor.Clear();
                    break;
                case ("O"):
                    txtAutoNumeroParte.WebServiceType = WService.Modelo;
                    txtAutoProveedor.Text = _ubicacion.RazonSocial;
                    // Likewise, choosing "O" sends @IdProveedor equal to the company ID.
                    txtAutoProveedor.valueID = LoginInfo.CurrentLoginInfo.IdCompany.ToString();
                    txtAutoProveedor.Enabled(false);
                    txtAutoCliente.Enabled(true);
                    txtAutoCliente.Clear();
                    break;
            }
            // The Update() calls re-render these three regions, because the controls inside them
            // changed during this postback.
            updCliente.Update();
            updProveedor.Update();
            updNumeroParte.Update();
        }
        #endregion
    }
}
