/*
 * Searches for merchandise that has not been shipped and adds the rows a user ticks to a transport
 * document. It works in one of two modes, picked by the idPackingList query value: with a packing
 * list it lists loose received items and packages, and with -1 it lists cross-docking packing
 * lists. Page_Load checks the role, sets the session culture and creates LocRM before any click
 * handler runs, since every caption, message and header is read through it. The lookup handlers
 * turn typed or chosen codes into ids kept in hidden fields, and the grid loaders turn those ids
 * and the text boxes into finder criteria for the BLL queries. btnAdd_Click reads the checked rows
 * back into objects, calls AddMerchandise, reloads the grids, then inserts insurances once per
 * distinct cargo release touched.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Globalization;
    using System.Resources;
    using System.Threading;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.WEB.Scripts;
    using System.Collections.Generic;

    /// <summary>
    /// Derives from SupplyTrackPage, from which it inherits postEventArgumentID,
    /// getSupplyTrackErrorMessage and the static getLoginInfo used by the handlers below.
    /// </summary>
    public class Pop_SearchNotShippedMerchandise : SupplyTrackPage
    {
        #region Fields
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel udpSearchParams;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        /// <summary>
        /// These three hidden fields carry the query-string ids across postbacks.
        /// idDocumentoTransporte and idPackingList hold "-1" and idCargoRelease an empty string
        /// when the parameter is absent. idPackingList decides the search mode, and every grid
        /// loader parses idDocumentoTransporte with int.Parse.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField idDocumentoTransporte;
        protected System.Web.UI.WebControls.HiddenField idPackingList;
        protected System.Web.UI.WebControls.HiddenField idCargoRelease;
        protected System.Web.UI.WebControls.Label lblLocationTitle;
        protected System.Web.UI.WebControls.Label lblEntity;
        protected System.Web.UI.WebControls.Label lblEntityData;
        protected System.Web.UI.WebControls.Label lblCargoReleaseNumber;
        protected System.Web.UI.WebControls.TextBox txtCargoReleaseNumber;
        protected System.Web.UI.WebControls.Label lblPart;
        protected System.Web.UI.WebControls.TextBox txtPart;
        protected System.Web.UI.WebControls.Button btnPartNumber;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchPartNumber;
        /// <summary>
        /// Hidden id fields like this one hold the record id resolved for the matching text box.
        /// The grid loaders use the id only while the text box is not blank, and Page_Load blanks
        /// the description label whenever the value is "-1".
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnPart;
        protected System.Web.UI.WebControls.Label lblPartDescription;
        protected System.Web.UI.WebControls.Label lblCompanyName;
        protected System.Web.UI.WebControls.Label lblCompanyNameData;
        protected System.Web.UI.WebControls.Label lblPRONumber;
        protected System.Web.UI.WebControls.TextBox txtPRONumber;
        protected System.Web.UI.WebControls.Label lblModel;
        protected System.Web.UI.WebControls.TextBox txtModel;
        protected System.Web.UI.WebControls.Button btnModel;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchModel;
        protected System.Web.UI.WebControls.HiddenField hdnModel;
        protected System.Web.UI.WebControls.Label lblModelDescription;
        protected System.Web.UI.WebControls.Label lblLocationNumber;
        protected System.Web.UI.WebControls.TextBox txtLocationNumber;
        protected System.Web.UI.WebControls.Button btnLocationNumber;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchLocationNumber1;
        /// <summary>
        /// Filled by btnLocationNumber_Click with the resolved location id. A value of "-1" makes
        /// Page_Load blank every destination-location label and the location text box on each
        /// request.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnLocationNumber;
        protected System.Web.UI.WebControls.Label lblTrackingNumber;
        protected System.Web.UI.WebControls.TextBox txtTrackingNumber;
        protected System.Web.UI.WebControls.Label lblCarrier;
        protected System.Web.UI.WebControls.TextBox txtCarrier;
        protected System.Web.UI.WebControls.Button btnCarrier;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchCarrier;
        protected System.Web.UI.WebControls.HiddenField hdnCarrier;
        protected System.Web.UI.WebControls.Label lblCarrierDescription;
        protected System.Web.UI.WebControls.Label lblType;
        protected System.Web.UI.WebControls.Label lblTypeData;
        protected System.Web.UI.WebControls.Label lblEquipment;
        protected System.Web.UI.WebControls.TextBox txtEquipment;
        protected System.Web.UI.WebControls.Label lblSupplier;
        protected System.Web.UI.WebControls.TextBox txtSupplier;
        protected System.Web.UI.WebControls.Button btnSupplier;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchSupplier;
        protected System.Web.UI.WebControls.HiddenField hdnSupplier;
        protected System.Web.UI.WebControls.Label lblSupplierDescription;
        protected System.Web.UI.WebControls.Label lblAdress;
        protected System.Web.UI.WebControls.Label lblAdressData;
        protected System.Web.UI.WebControls.Label lblOrder;
        protected System.Web.UI.WebControls.TextBox txtOrder;
        protected System.Web.UI.WebControls.Label lblCustomer;
        protected System.Web.UI.WebControls.TextBox txtCustomer;
        protected System.Web.UI.WebControls.Button btnCustomer;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnSearchCustomer;
        protected System.Web.UI.WebControls.HiddenField hdnCustomer;
        protected System.Web.UI.WebControls.Label lblCustomerDescription;
        protected System.Web.UI.WebControls.Label lblCity;
        protected System.Web.UI.WebControls.Label lblCityData;
        /// <summary>
        /// Release number filter with no caption field of its own. All three grid loaders pass its
        /// trimmed text unchanged to their finders.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtReleaseNumber;
        protected System.Web.UI.WebControls.Label lblInvoice;
        protected System.Web.UI.WebControls.TextBox txtInvoice;
        protected System.Web.UI.WebControls.Label lblState;
        protected System.Web.UI.WebControls.Label lblStateData;
        protected System.Web.UI.WebControls.Label lblCountry;
        protected System.Web.UI.WebControls.Label lblCountryData;
        protected System.Web.UI.UpdatePanel udpMessage;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.UpdatePanel udpGrids;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Label lblWithoutPackageTitle;
        /// <summary>
        /// Each result area is an HtmlTable that is shown by setting its style attribute. The
        /// loose-item area and the packages area each pair an FC grid with a main grid. Both grids
        /// of a pair are bound to the same list and kept on the same page index.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable CrossDockingTable;
        protected System.Web.UI.WebControls.GridView grdCrossDocking;
        protected System.Web.UI.HtmlControls.HtmlTable WithoutPackageTable;
        protected System.Web.UI.WebControls.GridView grdWithoutMerchandizeFC;
        protected System.Web.UI.WebControls.GridView grdWithoutMerchandize;
        protected System.Web.UI.WebControls.Label lblPackagesTitle;
        protected System.Web.UI.HtmlControls.HtmlTable PackagesTable;
        protected System.Web.UI.WebControls.GridView grdPackagesFC;
        protected System.Web.UI.WebControls.GridView grdPackages;
        protected System.Web.UI.WebControls.Button btnAdd;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected System.Web.UI.WebControls.Panel pnlPopup;
        
        /// <summary>
        /// LocRM control.
        /// </summary>
        protected global::System.Resources.ResourceManager LocRM;

        #endregion

        #region Methods - Event

        /// <summary>
        /// Runs on every request before the click and grid events, so the role check, the thread
        /// cultures and LocRM are already in place when those handlers run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Sends the user to the no-access page unless the session login is in the role checked
            // here. Response.Redirect with a single argument ends the response, so nothing below
            // runs for that user.
            SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!objSecurityBLL.IsInRole("1073"))
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

            // CurrentCulture governs parsing and formatting, such as decimal.Parse of quantities
            // in btnAdd_Click. CurrentUICulture picks the language LocRM returns.
            // CreateSpecificCulture turns a neutral name such as "es" into a specific one such as
            // "es-ES", which formatting needs.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            //Obtiene el projectid del WEB.Config de donde se obtendrán los recursos
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Query values are copied only on the first request. Later postbacks read them back
            // from the hidden fields, so links that reload this page must pass them again to
            // change mode.
            if (!IsPostBack)
            {
                this.idDocumentoTransporte.Value = Request.QueryString["idDocumentoTransporte"] != null ? Request.QueryString["idDocumentoTransporte"].ToString() : "-1";
                this.idPackingList.Value = Request.QueryString["idPackingList"] != null ? Request.QueryString["idPackingList"].ToString() : "-1";
                this.idCargoRelease.Value = Request.QueryString["idCargoRelease"] != null ? Request.QueryString["idCargoRelease"].ToString() : string.Empty;
                loadLabels();
            }

            // Cleared on every request so messages from an earlier postback do not linger.
            // btnPart_Click and btnModel_Click append to it with += and rely on this reset.
            this.lblMessage.Text = string.Empty;
            Script s = new Script();
            // Each lookup registers one client script block under its own key, and only once per
            // key. Script.OpenPopUpWindow builds it from the search page, the client id of the
            // server button whose click handler resolves the selection, the text box client id and
            // a window size. For locations, "&SelectType=CargoRelease" is concatenated onto the
            // button id argument.
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocationNumber"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchLocationNumber", s.OpenPopUpWindow("OpenWindowSearchLocationNumber", "Pop_SearchLocations.aspx", this.btnLocationNumber.ClientID + "&SelectType=CargoRelease", this.txtLocationNumber.ClientID, 700, 500), true);
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart", s.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", this.btnPartNumber.ClientID, this.txtPart.ClientID, 600, 550), true);
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModel", s.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", this.btnModel.ClientID, this.txtModel.ClientID, 600, 550), true);
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrier"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrier", s.OpenPopUpWindow("OpenWindowSearchCarrier", "Pop_SearchCarriers.aspx", this.btnCarrier.ClientID, this.txtCarrier.ClientID, 600, 550), true);
            // The customer and supplier searches both open Pop_SearchEntity.aspx. They differ only
            // in the "L" or "P" argument and in the controls they target.
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomer"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomer", s.OpenPopUpWindow("OpenWindowSearchCustomer", "Pop_SearchEntity.aspx", this.btnCustomer.ClientID, this.txtCustomer.ClientID, "L", 700, 500), true);
            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", s.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchEntity.aspx", this.btnSupplier.ClientID, this.txtSupplier.ClientID, "P", 700, 500), true);

            // The blur handlers hand each lookup's text box, description label and hidden id
            // client ids to the browser-side functions. The location box instead calls
            // removeLocation with no arguments.
            this.txtLocationNumber.Attributes.Add("onblur", "removeLocation()");
            this.txtPart.Attributes.Add("onblur", "CleanValidators(" + this.txtPart.ClientID + ", " + this.lblPartDescription.ClientID + ", " + this.hdnPart.ClientID + ")");
            this.txtModel.Attributes.Add("onblur", "CleanValidators(" + this.txtModel.ClientID + ", " + this.lblModelDescription.ClientID + ", " + this.hdnModel.ClientID + ")");
            this.txtCarrier.Attributes.Add("onblur", "CleanValidators(" + this.txtCarrier.ClientID + ", " + this.lblCarrierDescription.ClientID + ", " + this.hdnCarrier.ClientID + ")");
            this.txtSupplier.Attributes.Add("onblur", "CleanValidators(" + this.txtSupplier.ClientID + ", " + this.lblSupplierDescription.ClientID + ", " + this.hdnSupplier.ClientID + ")");
            this.txtCustomer.Attributes.Add("onblur", "CleanValidators(" + this.txtCustomer.ClientID + ", " + this.lblCustomerDescription.ClientID + ", " + this.hdnCustomer.ClientID + ")");

            // A hidden id of "-1" means no record is selected, so any description left from an
            // earlier lookup is blanked before rendering.
            if (hdnPart.Value == "-1")
                this.lblPartDescription.Text = string.Empty;
            if (hdnModel.Value == "-1")
                this.lblModelDescription.Text = string.Empty;
            if (hdnCarrier.Value == "-1")
                this.lblCarrierDescription.Text = string.Empty;
            if (hdnSupplier.Value == "-1")
                this.lblSupplierDescription.Text = string.Empty;
            if (hdnCustomer.Value == "-1")
                this.lblCustomerDescription.Text = string.Empty;
            // One chained assignment blanks every destination-location display label and the
            // location text box together.
            if (hdnLocationNumber.Value == "-1")
                this.lblEntityData.Text = this.lblCompanyNameData.Text = this.txtLocationNumber.Text = this.lblTypeData.Text = this.lblAdressData.Text = this.lblCityData.Text = this.lblStateData.Text = this.lblCountryData.Text = string.Empty;

        }

        #endregion

        #region Methods - Load

        /// <summary>
        /// Fills static captions and grid headers from LocRM. It runs only on the first request, so
        /// later requests depend on these controls keeping their texts between postbacks.
        /// </summary>
        protected void loadLabels()
        {
            // The page title and the HTML title element share one resource string through chained
            // assignment.
            this.Page.Title = this.lblTitle.InnerHtml = LocRM.GetString("NotShippedMerchandise");
            this.lblLocationTitle.Text = LocRM.GetString("UbicacionDestino");
            this.lblEntity.Text = LocRM.GetString("Entidad") + ":";
            this.lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
            this.lblLocationNumber.Text = LocRM.GetString("DestinationLocationNumber") + ":";
            this.lblType.Text = LocRM.GetString("Tipo") + ":";
            this.lblAdress.Text = LocRM.GetString("Domicilio");
            this.lblCity.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
            this.lblState.Text = LocRM.GetString("Estado") + ":";
            this.lblCountry.Text = LocRM.GetString("Pais") + ":";
            this.lblCargoReleaseNumber.Text = LocRM.GetString("Numero") + ":";
            this.lblPRONumber.Text = LocRM.GetString("PRONumber") + ":";
            this.lblTrackingNumber.Text = LocRM.GetString("NoGuia") + ":";
            this.lblEquipment.Text = LocRM.GetString("Equipo") + ":";
            this.lblOrder.Text = LocRM.GetString("Orden") + ":";
            this.lblInvoice.Text = LocRM.GetString("Factura") + ":";
            this.lblPart.Text = LocRM.GetString("Parte") + ":";
            this.lblModel.Text = LocRM.GetString("Modelo") + ":";
            this.lblCarrier.Text = LocRM.GetString("Transportista") + ":";
            this.lblSupplier.Text = LocRM.GetString("Proveedor") + ":";
            this.lblCustomer.Text = LocRM.GetString("Cliente") + ":";
            this.btnSearch.Text = LocRM.GetString("SearchAvailableMerchandize");
            this.btnAdd.Text = LocRM.GetString("Add");

            
            // Headers are set by column index, so the indexes must follow the column order
            // declared for each grid. Columns 1 and 2 of this grid keep their declared header
            // text.
            this.grdCrossDocking.Columns[0].HeaderText = LocRM.GetString("CargoRelease");
            this.grdCrossDocking.Columns[3].HeaderText = LocRM.GetString("Date");
            this.grdCrossDocking.Columns[4].HeaderText = LocRM.GetString("Destino");
            this.grdCrossDocking.Columns[5].HeaderText = LocRM.GetString("Equipo");
            this.grdCrossDocking.Columns[6].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            this.grdCrossDocking.Columns[7].HeaderText = LocRM.GetString("Orden");
            // Release is read from the strongly typed Resources.SupplyTrack class rather than
            // LocRM, here and in the packages header below.
            this.grdCrossDocking.Columns[8].HeaderText = Resources.SupplyTrack.Release;
            this.grdCrossDocking.Columns[9].HeaderText = LocRM.GetString("Factura");
            this.grdCrossDocking.Columns[10].HeaderText = LocRM.GetString("Add");

            // The FC grids get only their first header here. The main grids carry the remaining
            // columns.
            this.grdWithoutMerchandizeFC.Columns[0].HeaderText = LocRM.GetString("CargoRelease");

            // Column 4 keeps its declared header. Column 8 is the serial number cell that
            // grdWithoutMerchandize_RowDataBound later overwrites for rows with zero or one
            // serial.
            this.grdWithoutMerchandize.Columns[0].HeaderText = LocRM.GetString("Date");
            this.grdWithoutMerchandize.Columns[1].HeaderText = LocRM.GetString("Destino");
            this.grdWithoutMerchandize.Columns[2].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            this.grdWithoutMerchandize.Columns[3].HeaderText = LocRM.GetString("Orden");
            this.grdWithoutMerchandize.Columns[5].HeaderText = LocRM.GetString("Factura");
            this.grdWithoutMerchandize.Columns[6].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            this.grdWithoutMerchandize.Columns[7].HeaderText = LocRM.GetString("Descripcion");
            this.grdWithoutMerchandize.Columns[8].HeaderText = LocRM.GetString("Serie");
            this.grdWithoutMerchandize.Columns[9].HeaderText = LocRM.GetString("Quantity");
            this.grdWithoutMerchandize.Columns[10].HeaderText = LocRM.GetString("UMC");
            this.grdWithoutMerchandize.Columns[11].HeaderText = LocRM.GetString("Estatus");
            this.grdWithoutMerchandize.Columns[12].HeaderText = LocRM.GetString("WMSLocation");
            this.grdWithoutMerchandize.Columns[13].HeaderText = LocRM.GetString("Quantity");
            this.grdWithoutMerchandize.Columns[14].HeaderText = LocRM.GetString("Add");

            this.grdPackagesFC.Columns[0].HeaderText = LocRM.GetString("CargoRelease");
            this.grdPackages.Columns[0].HeaderText = LocRM.GetString("Date");
            this.grdPackages.Columns[1].HeaderText = LocRM.GetString("Destino");
            this.grdPackages.Columns[2].HeaderText = LocRM.GetString("Cantidad");
            this.grdPackages.Columns[3].HeaderText = LocRM.GetString("Identificador");
            this.grdPackages.Columns[4].HeaderText = LocRM.GetString("Empaque");
            // Column 5 gets a literal HTML table as its header. Its eight headed cells, with fixed
            // pixel widths, sit above the per-row package content bound under that column.
            this.grdPackages.Columns[5].HeaderText = "<div><table style=\"width:600px;\" CellSpacing=\"0\">" +
                                "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">" +
                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>" +
                                    "<th scope=\"col\" width=\"60px\">" + LocRM.GetString("Orden") + "</th>" +
                                    "<th scope=\"col\" width=\"60px\">" + Resources.SupplyTrack.Release + "</th>" +
                                    "<th scope=\"col\" width=\"60px\">" + LocRM.GetString("Factura") + "</th>" +
                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo") + "</th>" +
                                    "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th>" +
                                    "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th>" +
                                    "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Quantity") + "</th>" +
                                "</tr></table></div>";
            this.grdPackages.Columns[6].HeaderText = LocRM.GetString("Estatus");
            this.grdPackages.Columns[7].HeaderText = LocRM.GetString("Empaques");
            this.grdPackages.Columns[8].HeaderText = LocRM.GetString("Add");


        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a fresh LoginInfo from the session keys culture, Login and IdCompania for the BLL
        /// constructors. A missing key makes ToString throw NullReferenceException, and a
        /// non-numeric company id makes int.Parse throw FormatException. Neither exception is
        /// caught here.
        /// </summary>
        protected LoginInfo login()
        {
            return new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }

        /// <summary>
        /// Resolves the destination location either from the id posted as the event argument or
        /// from the typed number within the user's company. It shows the location's details only
        /// when exactly one location matches.
        /// </summary>
        protected void btnLocationNumber_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            UbicacionFinder finder = new UbicacionFinder();

            UbicacionBLL bllUbicacion = new UbicacionBLL(login);
            // A non-blank event argument is parsed as a location id. That parse runs before the
            // try block below, so a non-numeric argument throws FormatException to the caller.
            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
            {
                // When the argument is zero or negative, the finder stays empty and the Select
                // below runs with neither an id nor a number set.
                if (int.Parse(Request.Params[postEventArgumentID].Trim()) > 0)//valida que no se haya hecho clic en Seleccionar del popup
                    finder.IdUbicacion = int.Parse(Request.Params[postEventArgumentID].Trim());
            }
            else
            {
                // With no event argument, the typed number is matched within the login's company
                // only.
                finder.NumeroUbicacion = txtLocationNumber.Text.Trim();
                finder.IdCompany = login.IdCompany;
            }
            try
            {
                IList<Ubicacion> lst = bllUbicacion.Select(finder);
                // Zero matches and several matches show the same resource message. In either case
                // the hidden id and display labels keep their earlier values.
                if (lst.Count == 1)
                {
                    lblEntityData.Text = lst[0].NumeroEntidad;
                    lblCompanyNameData.Text = lst[0].RazonSocial;
                    txtLocationNumber.Text = lst[0].NumeroUbicacion;
                    lblTypeData.Text = lst[0].TipoUbicacion;
                    lblAdressData.Text = lst[0].Domicilio;
                    lblCityData.Text = lst[0].Ciudad + "/" + lst[0].CP;
                    lblStateData.Text = lst[0].Estado;
                    lblCountryData.Text = lst[0].Pais;
                    // The three grid loaders parse this id into their location filter.
                    hdnLocationNumber.Value = lst[0].IdUbicacion.ToString();
                }
                else
                    this.lblMessage.Text = LocRM.GetString("1BLL0020");
            }
            catch (SupplyTrackValidationException ex)
            {
                // The base page helper turns BLL validation errors into display text. Exceptions
                // of any other type propagate out of the handler.
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves a part from the posted id or the typed company number. On exactly one match it
        /// fills the text box, the hidden id and the description. Otherwise it empties the text box
        /// and appends the not-found message.
        /// </summary>
        protected void btnPart_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            ParteModeloFinder finderPM = new ParteModeloFinder();
            if (Request.Params[this.postEventArgumentID] != null && Request.Params[this.postEventArgumentID].Trim() != string.Empty)
                finderPM.IdParteModelo = int.Parse(Request.Params[this.postEventArgumentID].Trim());
            else
                finderPM.NumeroCompania = this.txtPart.Text.Trim();
            // Company and culture are set for both lookup styles, not only for the typed-number
            // path.
            finderPM.IdCompania = login.IdCompany;
            finderPM.Culture = login.Culture;
            IList<Parte> catlogs = new List<Parte>();
            try
            {
                ParteBLL bll = new ParteBLL(login);
                catlogs = bll.Select(finderPM);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
            // If Select throws a validation error, catlogs keeps the empty list created above and
            // the else branch still runs. The error text then shows with the not-found text
            // appended after it.
            if (catlogs != null && catlogs.Count == 1)
            {
                txtPart.Text = catlogs[0].NumeroCompania;
                hdnPart.Value = catlogs[0].IdCatalog.ToString();
                lblPartDescription.Text = catlogs[0].Description;
            }
            else
            {
                // The hidden id is not reset here. The emptied text box still makes every grid
                // loader ignore it, because each id filter needs non-blank text.
                this.txtPart.Text = string.Empty;
                this.lblMessage.Text += LocRM.GetString("ParteNFound");
            }
        }

        /// <summary>
        /// Mirrors btnPart_Click for models, using ModeloBLL and the model controls. The same
        /// message-appending and reset rules apply.
        /// </summary>
        protected void btnModel_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            ParteModeloFinder finderMC = new ParteModeloFinder();
            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                finderMC.IdParteModelo = int.Parse(Request.Params[postEventArgumentID].Trim());
            else
                finderMC.NumeroCompania = this.txtModel.Text.Trim();
            finderMC.IdCompania = login.IdCompany;
            finderMC.Culture = login.Culture;
            IList<Modelo> catlogs = new List<Modelo>();
            try
            {
                ModeloBLL bll = new ModeloBLL(login);
                catlogs = bll.Select(finderMC);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
            if (catlogs != null && catlogs.Count == 1)
            {
                txtModel.Text = catlogs[0].NumeroCompania;
                hdnModel.Value = catlogs[0].IdCatalog.ToString();
                lblModelDescription.Text = catlogs[0].Description;
            }
            else
            {
                this.txtModel.Text = string.Empty;
                this.lblMessage.Text += LocRM.GetString("ModeloNFound");
            }
        }

        /// <summary>
        /// Resolves a carrier either by posted id through Select(int) or by typed entity number
        /// through a company-scoped EntidadFinder. The list path requires exactly one match.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            TransportistaBLL bll = new TransportistaBLL(login);

            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
            {
                Transportista Transportista = new Transportista();
                try
                {
                    // Convert.ToInt32 is used here where the other handlers use int.Parse. Both
                    // throw FormatException on non-numeric text, and that exception is not caught.
                    Transportista = bll.Select(Convert.ToInt32(Request.Params[postEventArgumentID].Trim()));
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                // A null result shows the not-found text followed by the typed carrier text. That
                // text is HTML-encoded because it is user input placed into a label.
                if (Transportista != null)
                {
                    txtCarrier.Text = Transportista.NumeroEntidad;
                    hdnCarrier.Value = Transportista.IdEntidad.ToString();
                    lblCarrierDescription.Text = Transportista.RazonSocial;
                }
                else
                {
                    this.lblMessage.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + Server.HtmlEncode(this.txtCarrier.Text);
                }
            }
            else
            {
                EntidadFinder finder = new EntidadFinder();
                finder.NumeroEntidad = this.txtCarrier.Text.Trim();
                finder.IdCompania = login.IdCompany;
                IList<Transportista> carriersList = new List<Transportista>();
                try
                {
                    carriersList = bll.Select(finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                // Zero or several matches replace any validation message with the not-found text,
                // because this branch assigns the message with = rather than +=.
                if (carriersList != null && carriersList.Count == 1)
                {
                    txtCarrier.Text = carriersList[0].NumeroEntidad;
                    hdnCarrier.Value = carriersList[0].IdEntidad.ToString();
                    lblCarrierDescription.Text = carriersList[0].RazonSocial;
                }
                else
                {
                    this.lblMessage.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + Server.HtmlEncode(this.txtCarrier.Text);
                }
            }

        }

        /// <summary>
        /// Uses the same two-path lookup as the carrier handler, with ClienteBLL. An outer try also
        /// catches SupplyTrackValidationException raised outside the inner blocks, such as while
        /// building the login or the BLL.
        /// </summary>
        protected void btnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = this.login();
                ClienteBLL bll = new ClienteBLL(login);
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    Cliente Customer = new Cliente();
                    try
                    {
                        Customer = bll.Select(int.Parse(Request.Params[postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (Customer != null)
                    {
                        txtCustomer.Text = Customer.NumeroEntidad;
                        lblCustomerDescription.Text = Customer.RazonSocial;
                        hdnCustomer.Value = Customer.IdEntidad.ToString();
                    }
                    else
                    {
                        // The posted-id path and the typed-number path share the same customer
                        // not-found resource message.
                        this.lblMessage.Text = LocRM.GetString("1BLL0013"); 
                    }
                }
                else
                {
                    EntidadFinder finder = new EntidadFinder();
                    finder.IdCompania = login.IdCompany;
                    finder.NumeroEntidad = this.txtCustomer.Text.Trim();
                    IList<Cliente> custumersList = new List<Cliente>();
                    try
                    {
                        custumersList = bll.Select(finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                    }
                    // Only a single match is accepted. The entity number, name and id are then
                    // written to the controls that the grid loaders read.
                    if (custumersList != null && custumersList.Count == 1)
                    {
                        txtSupplier.Text = custumersList[0].NumeroEntidad;
                        hdnSupplier.Value = custumersList[0].IdEntidad.ToString();
                        txtCustomer.Text = custumersList[0].NumeroEntidad;
                        lblCustomerDescription.Text = custumersList[0].RazonSocial;
                        hdnCustomer.Value = custumersList[0].IdEntidad.ToString();
                    }
                    else
                    {
                        this.lblMessage.Text = LocRM.GetString("1BLL0013"); 
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Supplier counterpart of btnCustomer_Click, using ProveedorBLL. On the posted-id path a
        /// null result leaves the controls unchanged and sets no message. The typed-number path
        /// shows its own not-found resource when it does not find exactly one match.
        /// </summary>
        protected void btnSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo login = this.login();
                ProveedorBLL bll = new ProveedorBLL(login);
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID].Trim() != string.Empty)
                {
                    Proveedor Supplier = new Proveedor();
                    try
                    {
                        Supplier = bll.Select(int.Parse(Request.Params[postEventArgumentID].Trim()));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (Supplier != null)
                    {
                        txtSupplier.Text = Supplier.NumeroEntidad;
                        hdnSupplier.Value = Supplier.IdEntidad.ToString();
                        lblSupplierDescription.Text = Supplier.RazonSocial;
                    }
                }
                else
                {
                    EntidadFinder finder = new EntidadFinder();
                    finder.IdCompania = login.IdCompany;
                    finder.NumeroEntidad = this.txtSupplier.Text.Trim();
                    IList<Proveedor> supplierList = new List<Proveedor>();
                    try
                    {
                        supplierList = bll.Select(finder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (supplierList != null && supplierList.Count == 1)
                    {
                        txtSupplier.Text = supplierList[0].NumeroEntidad;
                        lblSupplierDescription.Text = supplierList[0].RazonSocial;
                        hdnSupplier.Value = supplierList[0].IdEntidad.ToString();
                    }
                    else
                    {
                        this.lblMessage.Text = LocRM.GetString("1BLL0012");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region GridView

        /// <summary>
        /// Builds a PackingListFinder from the filter controls. It then binds the cross-docking
        /// grid with the not-shipped equipment for the current transport document.
        /// </summary>
        protected void loadGridCrossDocking()
        {
            try
            {
                LoginInfo login = this.login();
                PackingListBLL bll = new PackingListBLL(login);
                PackingListFinder finder = new PackingListFinder();
                // Each id filter applies only when its hidden field is non-empty and its text box
                // is not blank, so clearing the text drops the filter even though the hidden id is
                // kept. For example, hdnPart "42" with a blank txtPart leaves IdPart unset.
                if (!hdnLocationNumber.Value.Equals(string.Empty) && !txtLocationNumber.Text.Trim().Equals(string.Empty))
                    finder.IdDestinationLocation = Int32.Parse(this.hdnLocationNumber.Value);
                // Text filters are always assigned, and blank ones are passed as empty strings.
                finder.CargoReleaseNumber = txtCargoReleaseNumber.Text.Trim();
                finder.CargoReleasePRONumber = txtPRONumber.Text.Trim();
                finder.EquipmentNumber = txtEquipment.Text.Trim();
                finder.TrackingNumberCargoRelease = txtTrackingNumber.Text.Trim();
                finder.OrderNumber = txtOrder.Text.Trim();
                finder.InvoiceNumber = txtInvoice.Text.Trim();
                if (!hdnPart.Value.Equals(string.Empty) && !txtPart.Text.Trim().Equals(string.Empty))
                    finder.IdPart = int.Parse(this.hdnPart.Value);
                if (!hdnModel.Value.Equals(string.Empty) && !txtModel.Text.Trim().Equals(string.Empty))
                    finder.IdModel = int.Parse(this.hdnModel.Value);
                if (!hdnCarrier.Value.Equals(string.Empty) && !txtCarrier.Text.Trim().Equals(string.Empty))
                    finder.IdTransportSupplier = int.Parse(this.hdnCarrier.Value);
                if (!hdnSupplier.Value.Equals(string.Empty) && !txtSupplier.Text.Trim().Equals(string.Empty))
                    finder.IdSupplier = Int32.Parse(this.hdnSupplier.Value);
                if (!hdnCustomer.Value.Equals(string.Empty) && !txtCustomer.Text.Trim().Equals(string.Empty))
                    finder.IdCustomer = Int32.Parse(this.hdnCustomer.Value);
                finder.ReleaseNumber = txtReleaseNumber.Text.Trim();
                IList<PackingList> lstPackingList = new List<PackingList>();
                try
                {
                    // idDocumentoTransporte holds "-1" when the query string had none, and that
                    // value is passed on unchanged.
                    lstPackingList = bll.SelectNotShippedEquipment(int.Parse(this.idDocumentoTransporte.Value), finder);

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                // The title label is shared between the two modes. This line sets its
                // cross-docking caption.
                this.lblWithoutPackageTitle.Text = LocRM.GetString("CrossDockingOperations");
                // After a validation error, lstPackingList is still the empty list created above,
                // so the grid binds with no rows instead of failing.
                this.grdCrossDocking.DataSource = lstPackingList;
                this.grdCrossDocking.DataBind();
                this.CrossDockingTable.Attributes["style"] = "display:block; margin-left: auto; margin-right:auto;";

            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same filters as the cross-docking loader, but on a ReceptionDetailFinder for
        /// loose received items via CargoReleaseBLL.SelectNotShippedMerchandise. One result list
        /// feeds both the FC grid and the main grid.
        /// </summary>
        protected void loadGridWithoutPackage()
        {
            try
            {
                LoginInfo login = this.login();
                CargoReleaseBLL bll = new CargoReleaseBLL(login);
                ReceptionDetailFinder finder = new ReceptionDetailFinder();

                if (!hdnLocationNumber.Value.Equals(string.Empty) && !txtLocationNumber.Text.Trim().Equals(string.Empty))
                    finder.IdLocation = Int32.Parse(this.hdnLocationNumber.Value);
                finder.CargoReleaseNumber = txtCargoReleaseNumber.Text.Trim();
                finder.CargoReleasePRONumber = txtPRONumber.Text.Trim();
                finder.EquipmentNumber = txtEquipment.Text.Trim();
                finder.TrackingNumberCargoRelease = txtTrackingNumber.Text.Trim();
                finder.OrderNumber = txtOrder.Text.Trim();
                finder.InvoiceNumber = txtInvoice.Text.Trim();
                if (!hdnPart.Value.Equals(string.Empty) && !txtPart.Text.Trim().Equals(string.Empty))
                    finder.IdPart = Int32.Parse(this.hdnPart.Value);
                if (!hdnModel.Value.Equals(string.Empty) && !txtModel.Text.Trim().Equals(string.Empty))
                    finder.IdModel = Int32.Parse(this.hdnModel.Value);
                if (!hdnCarrier.Value.Equals(string.Empty) && !txtCarrier.Text.Trim().Equals(string.Empty))
                    finder.IdTransportSupplier = Int32.Parse(this.hdnCarrier.Value);
                if (!hdnSupplier.Value.Equals(string.Empty) && !txtSupplier.Text.Trim().Equals(string.Empty))
                    finder.IdSupplier = Int32.Parse(this.hdnSupplier.Value);
                if (!hdnCustomer.Value.Equals(string.Empty) && !txtCustomer.Text.Trim().Equals(string.Empty))
                    finder.IdCustomer = Int32.Parse(this.hdnCustomer.Value);
                finder.ReleaseNumber = txtReleaseNumber.Text.Trim();
                // The pipe-separated cargo release ids from the query become comma-separated. For
                // example, "12|15" becomes "12,15", and an empty value stays empty.
                finder.StrIdCargoRelease = idCargoRelease.Value != string.Empty ? idCargoRelease.Value.Replace('|', ',') : string.Empty;

                IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
                try
                {
                    lstReceptionDetail = bll.SelectNotShippedMerchandise(int.Parse(this.idDocumentoTransporte.Value), finder);

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                this.lblWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");

                // Both grids get the same list and are bound separately, so their rows correspond
                // one to one for the row-matching script in the PreRender handlers.
                this.grdWithoutMerchandizeFC.DataSource = this.grdWithoutMerchandize.DataSource = lstReceptionDetail;
                this.grdWithoutMerchandizeFC.DataBind();
                // The footer shows only when the rows exceed one page. For example, with PageSize
                // 10, 25 rows show it and 10 rows do not. It is set before DataBind so the bound
                // grid reflects it.
                this.grdWithoutMerchandize.ShowFooter = lstReceptionDetail.Count > this.grdWithoutMerchandize.PageSize;
                this.grdWithoutMerchandize.DataBind();

                this.WithoutPackageTable.Attributes["display"] = "display:block; margin-left: auto; margin-right:auto;";
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Package counterpart of the loader above, using a BLPackageFinder and the BLPackage
        /// overload of SelectNotShippedMerchandise. Unlike that loader, it sends no cargo release
        /// id list.
        /// </summary>
        protected void loadGridPackage()
        {
            try
            {
                LoginInfo login = this.login();
                CargoReleaseBLL bll = new CargoReleaseBLL(login);
                BLPackageFinder finder = new BLPackageFinder();

                if (!hdnLocationNumber.Value.Equals(string.Empty) && !txtLocationNumber.Text.Trim().Equals(string.Empty))
                    finder.IdLocation = Int32.Parse(this.hdnLocationNumber.Value);
                finder.CargoReleaseNumber = txtCargoReleaseNumber.Text.Trim();
                finder.CargoReleasePRONumber = txtPRONumber.Text.Trim();
                finder.EquipmentNumber = txtEquipment.Text.Trim();
                finder.TrackingNumberCargoRelease = txtTrackingNumber.Text.Trim();
                finder.OrderNumber = txtOrder.Text.Trim();
                finder.InvoiceNumber = txtInvoice.Text.Trim();
                if (!hdnPart.Value.Equals(string.Empty) && !txtPart.Text.Trim().Equals(string.Empty))
                    finder.IdPart = Int32.Parse(this.hdnPart.Value);
                if (!hdnModel.Value.Equals(string.Empty) && !txtModel.Text.Trim().Equals(string.Empty))
                    finder.IdModel = Int32.Parse(this.hdnModel.Value);
                if (!hdnCarrier.Value.Equals(string.Empty) && !txtCarrier.Text.Trim().Equals(string.Empty))
                    finder.IdTransportSupplier = Int32.Parse(this.hdnCarrier.Value);
                if (!hdnSupplier.Value.Equals(string.Empty) && !txtSupplier.Text.Trim().Equals(string.Empty))
                    finder.IdSupplier = Int32.Parse(this.hdnSupplier.Value);
                if (!hdnCustomer.Value.Equals(string.Empty) && !txtCustomer.Text.Trim().Equals(string.Empty))
                    finder.IdCustomer = Int32.Parse(this.hdnCustomer.Value);
                finder.ReleaseNumber = txtReleaseNumber.Text.Trim();

                IList<BLPackage> lstBLPackage = new List<BLPackage>();
                try
                {
                    lstBLPackage = bll.SelectNotShippedMerchandise(int.Parse(this.idDocumentoTransporte.Value), finder);

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }

                // As with the loose items, one list feeds both grids so their rows line up.
                this.grdPackagesFC.DataSource = this.grdPackages.DataSource = lstBLPackage;
                this.grdPackagesFC.DataBind();
                // Reads PageCount of grdPackagesFC, which is known only after its DataBind just
                // above, so these lines must keep this order. The main grid's footer is hidden
                // only when that count is exactly one.
                this.grdPackages.ShowFooter = this.grdPackagesFC.PageCount == 1 ? false : true;
                this.grdPackages.DataBind();
                this.lblPackagesTitle.Text = LocRM.GetString("Empaques");
                
                // Shows the packages area. btnSearch_Click sets the same style again after this
                // loader returns.
                this.PackagesTable.Attributes["style"] = "display:block; margin-left: auto; margin-right:auto;";

            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each data row, summarises the nested serial number grid in cell 8. No serials shows
        /// "--", one serial shows its text, and two or more reveal btnSerial instead.
        /// </summary>
        protected void grdWithoutMerchandize_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdSerialNumbers = (GridView)( e.Row.FindControl("grdSerialNumbers") as GridView );

                switch (grdSerialNumbers.Rows.Count)
                {
                    case 0:
                        // Assigning TableCell.Text replaces the cell's child controls with the
                        // plain text.
                        e.Row.Cells[8].Text = "--";
                        break;
                    case 1:
                        e.Row.Cells[8].Text = grdSerialNumbers.Rows[0].Cells[0].Text;
                        break;
                    // With several serials, cell 8 keeps its bound content and the button is made
                    // visible.
                    default:
                        ((Button)(e.Row.FindControl("btnSerial") as Button)).Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Localises the two header cells of each nested serial number grid. Data rows are left as
        /// bound.
        /// </summary>
        protected void grdSerialNumbers_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("NoSerie");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        /// <summary>
        /// For each package row, decides how its identifiers are shown from the BLPackage being
        /// bound. Several identifiers fill a nested grid, one is shown as plain text, and none
        /// leaves the row untouched.
        /// </summary>
        protected void grdPackages_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdIdentifiers = (GridView)(e.Row.FindControl("grdIdentifiers") as GridView);

                // DataItem is a BLPackage from the list bound in loadGridPackage, so this logic
                // works only while that binding is running and DataItem is set.
                IList<PackageIdentifier> lstPackageIdentifier = ( (BLPackage)e.Row.DataItem).LstPackageIdentifier;

                if (lstPackageIdentifier.Count > 1)
                {
                    grdIdentifiers.DataSource = lstPackageIdentifier;
                    grdIdentifiers.DataBind();
                    // With a single page there is nothing to page, so the nested footer and the
                    // filter button are hidden. Otherwise the filter button carries this row's
                    // index for grdPackages_RowCommand.
                    if (grdIdentifiers.PageCount == 1)
                    {
                        grdIdentifiers.FooterRow.Visible = false;
                        ((Button)(e.Row.FindControl("btnFilter") as Button)).Visible = false;
                    }
                    else
                        ((Button)(e.Row.FindControl("btnFilter") as Button)).CommandArgument = e.Row.RowIndex.ToString();
                }
                else
                    if (lstPackageIdentifier.Count == 1)
                    {
                        ((Button)(e.Row.FindControl("btnIdentifiers") as Button)).Visible = false;
                        // A single identifier is shown as a label added to cell 3, and its list
                        // button is hidden.
                        Label lblSinglePackage = new Label();
                        lblSinglePackage.Text = lstPackageIdentifier[0].Number;
                        e.Row.Cells[3].Controls.Add(lblSinglePackage);
                    }
            }
        }

        /// <summary>
        /// Summarises three nested grids of a package content row into cells 1 to 3, reusing one
        /// variable for each. A single order or invoice replaces its cell text, and several leave
        /// the cell as bound. Releases follow the 0/1/many rule: "--" for none, the text for one,
        /// btnRelease for several.
        /// </summary>
        protected void grdPackageContent_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdOrders;
                grdOrders = (GridView)(e.Row.FindControl("grdOrders") as GridView);
                if (grdOrders.Rows.Count == 1)
                {
                    e.Row.Cells[1].Text = grdOrders.Rows[0].Cells[0].Text;
                }
                grdOrders = (GridView)(e.Row.FindControl("grdRelease") as GridView);

                switch (grdOrders.Rows.Count)
                {
                    case 0:
                        e.Row.Cells[2].Text = "--";
                        break;
                    case 1:
                        e.Row.Cells[2].Text = grdOrders.Rows[0].Cells[0].Text;
                        break;
                    default:
                        ((Button)(e.Row.FindControl("btnRelease") as Button)).Visible = true;
                        break;
                }
                grdOrders = (GridView)(e.Row.FindControl("grdInvoices") as GridView);
                if (grdOrders.Rows.Count == 1)
                {
                    e.Row.Cells[3].Text = grdOrders.Rows[0].Cells[0].Text;
                }
            }
        }

        /// <summary>
        /// Localises the header of each nested identifier grid: the identifier column and the add
        /// column.
        /// </summary>
        protected void grdIdentifiers_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        /// <summary>
        /// Header captions for the nested customer/supplier grid: entity number and a combined
        /// supplier / customer caption.
        /// </summary>
        protected void grdCustomerSupplier_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Numero");
                e.Row.Cells[1].Text = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            }
        }

        /// <summary>
        /// Header caption for nested order grids. Both the cross-docking rows and the package
        /// content rows use it.
        /// </summary>
        protected void grdOrders_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString("NoOrden");
        }

        /// <summary>
        /// Header caption for nested invoice grids.
        /// </summary>
        protected void grdInvoices_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString("NumeroFactura");
        }
        
        /// <summary>
        /// Paging from the FC grid moves both grids to the new page in one chained assignment. It
        /// then re-queries the BLL, because a GridView bound through DataSource keeps no data
        /// between postbacks.
        /// </summary>
        protected void grdPackagesFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView gridpass = (GridView)sender;
            this.grdPackages.PageIndex = gridpass.PageIndex = e.NewPageIndex;

            this.loadGridPackage();
        }

        /// <summary>
        /// The nested grid's NamingContainer is the grdPackages row it sits in. The ids in that
        /// row's labels rebuild the query, so those labels must hold integers for Int32.Parse.
        /// </summary>
        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView gridpass = (GridView)sender;

            gridpass.PageIndex = e.NewPageIndex;
            gridpass.DataSource = this.BuscaLista(
                Int32.Parse(( (Label)( (GridViewRow)gridpass.NamingContainer ).FindControl("lblIdBLPackage") ).Text),
                Int32.Parse(( (Label)( (GridViewRow)gridpass.NamingContainer ).FindControl("lblIdWMSLocation") ).Text),
                Int32.Parse(( (Label)( (GridViewRow)gridpass.NamingContainer ).FindControl("lblIdStatusWMS") ).Text),
                Int32.Parse(( (Label)( (GridViewRow)gridpass.NamingContainer ).FindControl("lblIdCargoRelease") ).Text),
                Int32.Parse(( (Label)( (GridViewRow)gridpass.NamingContainer ).FindControl("lblIdDestinationLocation") ).Text)
                );
            gridpass.DataBind();
        }

        /// <summary>
        /// Queries the identifiers of one package that are not re-shipped, filtered by WMS
        /// location, WMS status, cargo release and destination location. A validation error is
        /// shown in lblMessage, and that catch path returns an empty list rather than null.
        /// </summary>
        protected IList<PackageIdentifier> BuscaLista(int idBLPackage, int idWMSLocation, int idStatusWMS, int IdCargoRelease, int IdDestinationLocation)
        {
            PackageIdentifierFinder finder = new PackageIdentifierFinder();

            finder.IdBLPackage = idBLPackage;
            finder.IdCargoRelease = IdCargoRelease;
            // The row's destination location id is sent as the finder's general IdLocation.
            finder.IdLocation = IdDestinationLocation;
            finder.IdStatusWMS = idStatusWMS;
            finder.IdWMSLocation = idWMSLocation;
            finder.ReShipped = false;

            PackageIdentifierBLL bll = new PackageIdentifierBLL(login());
            IList<PackageIdentifier> lstPI;
            try
            {
                lstPI = bll.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                lstPI = new List<PackageIdentifier>();
            }
            return lstPI;
        }

        /// <summary>
        /// CommandArgument is the row index set on btnFilter in grdPackages_RowDataBound. It is
        /// converted before CommandName is checked, so every command raised in this grid must carry
        /// a numeric row index.
        /// </summary>
        protected void grdPackages_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            GridView grdIdentifiers = (GridView)grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers");

            if (e.CommandName.Equals("FilterIdentifier"))
            {
                // The filter text comes from the nested grid's footer box when that grid has rows.
                // Otherwise it is an empty string.
                string filter = grdIdentifiers.Rows.Count > 0 ? ((TextBox)grdIdentifiers.FooterRow.FindControl("txtNumberFilter")).Text : "";
                PackageIdentifierFinder finder = new PackageIdentifierFinder();
                PackageIdentifierBLL bll = new PackageIdentifierBLL(login());
                // This query sets only the package id and the number text, fewer criteria than
                // BuscaLista sets when paging the same nested grid.
                finder.IdBLPackage = int.Parse(((Label)grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage")).Text);
                finder.Number = filter;
                IList<PackageIdentifier> lst = new List<PackageIdentifier>();
                try
                {
                    grdIdentifiers.DataSource = bll.Select(finder);
                    grdIdentifiers.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Chooses the mode from idPackingList. Any value other than -1 loads the loose-item and
        /// package grids, and -1 loads the cross-docking grid. int.Parse throws on a non-numeric
        /// hidden value.
        /// </summary>
        protected void btnSearch_Click(Object sender, EventArgs e)
        {
            if (int.Parse(idPackingList.Value) != -1)
            {
                loadGridWithoutPackage();
                loadGridPackage();
                lblWithoutPackageTitle.Visible = lblPackagesTitle.Visible = true;
                PackagesTable.Attributes["style"] = "display:block; margin-left:auto; margin-right:auto;";
                WithoutPackageTable.Attributes["style"] = "display:block; margin-left:auto; margin-right:auto;";
            }
            else
            {
                loadGridCrossDocking();
                lblWithoutPackageTitle.Visible = true;
                CrossDockingTable.Attributes["style"] = "display:block; margin-left:auto; margin-right:auto;";
            }
            // btnAdd is enabled once any grid has rows. This handler only enables it and never
            // disables it.
            if( grdPackages.Rows.Count > 0 || grdWithoutMerchandize.Rows.Count > 0 || grdCrossDocking.Rows.Count > 0)
                btnAdd.Enabled = true;
        }

        /// <summary>
        /// Turns the ticked rows of the current mode into BLL objects and sends them to
        /// DocumentoTransporteBLL.AddMerchandise. It then reloads the grids and inserts insurances
        /// for each cargo release the added rows belong to.
        /// </summary>
        protected void btnAdd_Click(Object sender, EventArgs e)
        {

            // Collects each cargo release id touched by the added rows, once each, for the
            // insurance step at the end. For example, rows from releases 7, 7 and 9 give [7, 9].
            IList<int> lstIdCargoReleaseAux = new List<int>();
            if (int.Parse(idPackingList.Value) != -1)
            {
                IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();
                IList<BLPackage> lstBLPackage = new List<BLPackage>();

                foreach (GridViewRow row in grdWithoutMerchandize.Rows)
                {
                    // A row counts only when it is checked and its quantity box is not empty.
                    // Checked rows with a blank quantity are skipped with no message.
                    if (((CheckBox)row.FindControl("ckbAdd")).Checked && ((TextBox)row.FindControl("txtQuantity")).Text != string.Empty)
                    {
                        ReceptionDetail receptionDetail = new ReceptionDetail();

                        // decimal.Parse uses the session culture set in Page_Load. "1,5" is one
                        // and a half under a comma-decimal culture, but under en-US it parses as
                        // 15. Text that does not parse throws FormatException, which is not
                        // caught.
                        receptionDetail.QuantityCUM = decimal.Parse(((TextBox)row.FindControl("txtQuantity")).Text);
                        
                        receptionDetail.IdReceptionDetail = int.Parse(((Label)row.FindControl("lblIdReceptionDetail")).Text);
                        receptionDetail.IdStorageWMS = int.Parse(((Label)row.FindControl("lblIdStorageWMS")).Text);
                        receptionDetail.IdCargoReleaseDetail = int.Parse(((Label)row.FindControl("lblIdCargoReleaseDetail")).Text);
                        GridView grdSN = (GridView)row.FindControl("grdSerialNumbers");
                        IList<RelPackageIdentifierSerialNumber> lstRPISN = new List<RelPackageIdentifierSerialNumber>();
                        // Only serial numbers ticked in the nested grid are attached, each by its
                        // id alone.
                        foreach (GridViewRow rowSN in grdSN.Rows)
                        {
                            if (((CheckBox)rowSN.FindControl("ckbSerialNumber")).Checked)
                            {
                                RelPackageIdentifierSerialNumber rpisn = new RelPackageIdentifierSerialNumber();
                                rpisn.IdSerialNumber = int.Parse( ( (Label)rowSN.FindControl("lblIdSerialNumber") ).Text );
                                lstRPISN.Add(rpisn);

                            }
                        }
                        receptionDetail.LstRPISerialNumber = lstRPISN;

                        
                        lstReceptionDetail.Add(receptionDetail);

                        // Each added row costs one CargoReleaseDetails lookup, which supplies the
                        // cargo release id for the insurance step. This call sits outside any try
                        // block.
                        CargoReleaseDetailsBLL bllCRD = new CargoReleaseDetailsBLL(login());
                        CargoReleaseDetails CRD = bllCRD.Select(receptionDetail.IdCargoReleaseDetail);
                        if (!lstIdCargoReleaseAux.Contains(CRD.IdCargoRelease))
                            lstIdCargoReleaseAux.Add(CRD.IdCargoRelease);

                    }
                }
                // Packages follow the same checked-and-quantity rule. Their quantity must be a
                // whole number for int.Parse, and the cargo release id is read directly from the
                // row's label.
                foreach (GridViewRow row in grdPackages.Rows)
                {
                    if (((CheckBox)row.FindControl("ckbAdd")).Checked && ((TextBox)row.FindControl("txtQuantity")).Text != string.Empty)
                    {
                        BLPackage bl = new BLPackage();

                        bl.Quantity = int.Parse(((TextBox)row.FindControl("txtQuantity")).Text);
                        bl.IdBLPackage = int.Parse(((Label)row.FindControl("lblIdBLPackage")).Text);
                        bl.IdWMSLocation = int.Parse(((Label)row.FindControl("lblIdWMSLocation")).Text);
                        bl.IdCargoRelease = int.Parse(((Label)row.FindControl("lblIdCargoRelease")).Text);
                        bl.IdDestinationLocation = int.Parse(((Label)row.FindControl("lblIdDestinationLocation")).Text);
                        bl.IdStatusWMS = int.Parse(((Label)row.FindControl("lblIdStatusWMS")).Text);

                        GridView grdID = (GridView)row.FindControl("grdIdentifiers");
                        IList<PackageIdentifier> lstPI = new List<PackageIdentifier>();
                        // Only identifiers ticked on the nested grid's current page are attached
                        // to the package.
                        foreach (GridViewRow rowID in grdID.Rows)
                        {
                            if (((CheckBox)rowID.FindControl("ckbIdentifier")).Checked)
                            {
                                PackageIdentifier pi = new PackageIdentifier();
                                pi.IdPackageIdentifier = int.Parse(((Label)rowID.FindControl("lblIdPackageIdentifier")).Text);
                                lstPI.Add(pi);

                            }
                        }
                        bl.LstPackageIdentifier = lstPI;
                        lstBLPackage.Add(bl);

                        if (!lstIdCargoReleaseAux.Contains(bl.IdCargoRelease))
                            lstIdCargoReleaseAux.Add(bl.IdCargoRelease);
                    }
                }
                DocumentoTransporteBLL bll = new DocumentoTransporteBLL(login());
                try
                {
                    // Both lists go to AddMerchandise with the packing list id in one call, even
                    // when one of them is empty.
                    bll.AddMerchandise(int.Parse(idPackingList.Value), lstReceptionDetail, lstBLPackage);

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                // The grids reload whether or not AddMerchandise raised a validation error, so the
                // lists show the state after the call.
                this.loadGridWithoutPackage();
                this.loadGridPackage();
                if (this.grdPackages.Rows.Count > 0 || this.grdWithoutMerchandize.Rows.Count > 0)
                    this.btnAdd.Enabled = true;
            }
            else
            {
                // Cross-docking rows need only the checkbox. Each builds a PackingList from the
                // row's labels, including the old and new equipment numbers and the trimmed
                // payment type.
                IList<PackingList> lstPackingList = new List<PackingList>();
                foreach (GridViewRow row in grdCrossDocking.Rows)
                {
                    if (((CheckBox)row.FindControl("ckbAdd")).Checked)
                    {
                        PackingList pl = new PackingList();
                        pl.IdPackingList = int.Parse(((Label)row.FindControl("lblIdPackingList")).Text);
                        pl.IdCargoRelease = int.Parse(((Label)row.FindControl("lblIdCargoRelease")).Text);
                        pl.NewEquipmentNumber = ((Label)row.FindControl("lblNewEquipmentNumber")).Text;
                        pl.PaymentType = ((Label)row.FindControl("lblNewPaymentType")).Text.Trim();
                        pl.IdBLMaster = int.Parse(((Label)row.FindControl("lblIdBLMaster")).Text);
                        pl.EquipmentNumber = ((Label)row.FindControl("lblOldEquipmentNumber")).Text;
                        lstPackingList.Add(pl);

                        if (!lstIdCargoReleaseAux.Contains(pl.IdCargoRelease))
                            lstIdCargoReleaseAux.Add(pl.IdCargoRelease);
                    }
                }
                DocumentoTransporteBLL bll = new DocumentoTransporteBLL(login());
                try
                {
                    // In this mode AddMerchandise receives the transport document id, not the
                    // packing list id.
                    bll.AddMerchandise(int.Parse(idDocumentoTransporte.Value), lstPackingList);

                }
                catch (SupplyTrackValidationException ex)
                {
                    this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
                }
                this.loadGridCrossDocking();
                if (this.grdCrossDocking.Rows.Count > 0)
                    this.btnAdd.Enabled = true;
            }

            // Runs after either mode, including when AddMerchandise reported a validation error,
            // because that error is caught above. It calls InsertInsurances once per collected
            // cargo release id, and an empty list makes no calls.
            try
            {
                foreach (int idCarRel in lstIdCargoReleaseAux)
                {
                    int idDOcT = -1;
                    // TryParse sets idDOcT to 0, not to its initial -1, when the hidden value does
                    // not parse. The default "-1" from the query string parses to -1.
                    int.TryParse(idDocumentoTransporte.Value.Trim(), out idDOcT);

                    // This BLL is built from SupplyTrackPage.getLoginInfo(), not from the
                    // session-based login() method that the rest of the page uses.
                    DocumentoTransporteBLL bllTDocT = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());
                    bllTDocT.InsertInsurances(idCarRel, idDOcT);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessage.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Registers, through the ScriptManager against udpGrids, a startup script that calls
        /// igualarows for each index from 0 to Rows.Count with both packages grids' client ids. For
        /// example, 3 rows give four calls, j = 0 to 3.
        /// </summary>
        protected void grdPackages_PreRender(Object sender, EventArgs e)
        {
            if (grdPackages.Rows.Count > 0)
            {
                ScriptManager.RegisterStartupScript(udpGrids, this.GetType(), "grid1", "for (var j = 0; j < " + (grdPackages.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + grdPackagesFC.ClientID.ToString() + ", " + grdPackages.ClientID.ToString() + ");", true);
            }
        }

        /// <summary>
        /// Summarises nested grids into cells 6 to 9. A single customer/supplier joins its number
        /// and name with " / ", and a single order or invoice replaces cell 7 or 9. Releases use
        /// the 0/1/many rule with "--" and btnRelease.
        /// </summary>
        protected void grdCrossDocking_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdOrders;

                grdOrders = (GridView)(e.Row.FindControl("grdCustomerSupplier") as GridView);
                if (grdOrders.Rows.Count == 1)
                {
                    e.Row.Cells[6].Text = grdOrders.Rows[0].Cells[0].Text + " / " + grdOrders.Rows[0].Cells[1].Text;
                }

                grdOrders = (GridView)(e.Row.FindControl("grdOrders") as GridView);
                if (grdOrders.Rows.Count == 1)
                {
                    e.Row.Cells[7].Text = grdOrders.Rows[0].Cells[0].Text;
                }
                grdOrders = (GridView)(e.Row.FindControl("grdRelease") as GridView);

                switch (grdOrders.Rows.Count)
                {
                    case 0:
                        e.Row.Cells[8].Text = "--";
                        break;
                    case 1:
                        e.Row.Cells[8].Text = grdOrders.Rows[0].Cells[0].Text;
                        break;
                    default:
                        ((Button)(e.Row.FindControl("btnRelease") as Button)).Visible = true;
                        break;
                }
                grdOrders = (GridView)(e.Row.FindControl("grdInvoices") as GridView);
                if (grdOrders.Rows.Count == 1)
                {
                    e.Row.Cells[9].Text = grdOrders.Rows[0].Cells[0].Text;
                }
            }
        }

        /// <summary>
        /// Same paging rule as grdPackagesFC_PageIndexChanging: both loose-item grids move to the
        /// new page together, and the data is queried again.
        /// </summary>
        protected void grdWithoutMerchandizeFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView gridpass = (GridView)sender;
            this.grdWithoutMerchandize.PageIndex = gridpass.PageIndex = e.NewPageIndex;

            this.loadGridWithoutPackage();
        }

        /// <summary>
        /// Same row-matching script as grdPackages_PreRender, under its own key "grid2", so both
        /// scripts can be registered in one response.
        /// </summary>
        protected void grdWithoutMerchandize_PreRender(Object sender, EventArgs e)
        {
            if (grdWithoutMerchandize.Rows.Count > 0)
            {
                ScriptManager.RegisterStartupScript(udpGrids, this.GetType(), "grid2", "for (var j = 0; j < " + (grdWithoutMerchandize.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + grdWithoutMerchandizeFC.ClientID.ToString() + ", " + grdWithoutMerchandize.ClientID.ToString() + ");", true);
            }
        }
        #endregion
    }
}
