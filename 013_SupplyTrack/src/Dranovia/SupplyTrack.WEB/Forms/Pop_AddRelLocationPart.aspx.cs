/*
 * Drives a popup page that pairs a part or a model with a location and an inspection frequency,
 * and lists or removes the pairs already stored for that location. Page_Load checks roles, sets
 * the thread cultures and the ResourceManager, and labels the grids. On the first request it also
 * reads idLocation, nPart and nModel from the query string into hidden fields, which every later
 * postback reads back. Choosing a location or a part/model fills an upper grid of suppliers or
 * customers and a lower grid of stored pairs through the four LoadList methods. btnAplicar_Click
 * saves the frequencies typed in the upper grid, btnEliminar_Click removes checked rows of the
 * lower grid, and the radio buttons switch between part and model mode.
 */
using System;
using System.Data;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection;
using System.Configuration;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Define la p‡gina Pop_AddRelLocationPart de donde se 
    /// generar‡ el objeto Partes que se guardar‡ en la B.D.
    /// </summary>
    public partial class Pop_AddRelLocationPart : SupplyTrackPage
    {
        /// <summary>
        /// Manejador de Recursos
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Runs on every request before any click or change handler, so LocRM, the thread cultures
        /// and the grid headers are ready when those handlers run. The query-string reading and the
        /// initial lookups run only on the first request, and their results survive later postbacks
        /// through the hidden fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Builds the role checker from the LoginInfo kept in session under objLoginInfo,
                // not from the separate session values used to build LoginInfo elsewhere on this
                // page.
                SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // The user must hold at least one of these six role codes to use the page at all.
                if (!security.IsInRole("1010") && !security.IsInRole("1019") && !security.IsInRole("1028")
                    && !security.IsInRole("1037") && !security.IsInRole("1046") && !security.IsInRole("1055"))
                {
                    // Response.Redirect with a single argument ends the request, so nothing below
                    // runs for a user holding none of the codes above.
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }
                // Without any of these six codes, the Apply button starts hidden on this request;
                // the upper-grid loaders set it visible again whenever they bind.
                if (!security.IsInRole("1011") && !security.IsInRole("1020") && !security.IsInRole("1029")
                    && !security.IsInRole("1039") && !security.IsInRole("1047") && !security.IsInRole("1056"))
                {
                    this.btnAplicar.Visible = false;
                }
                // Same pattern for the Delete button with its own six codes; the lower-grid
                // loaders set it visible again whenever they bind.
                if (!security.IsInRole("1012") && !security.IsInRole("1021") && !security.IsInRole("1030")
                    && !security.IsInRole("1039") && !security.IsInRole("1048") && !security.IsInRole("1057"))
                    this.btnEliminar.Visible = false;

                // The formatting culture must be specific, so CreateSpecificCulture turns a
                // neutral name such as es into es-ES, while the UI culture may stay neutral. Both
                // are set before any GetString call because ResourceManager.GetString without a
                // culture argument reads CurrentUICulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                // The resource base name comes from the AppStrings application setting, and every
                // label, title and error text on the page is read through LocRM, which is rebuilt
                // on each request.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Headers are reset on every request, postbacks included, and always after LocRM
                // exists, since load_grid_labels reads from it.
                load_grid_labels();

                if (!IsPostBack)
                {
                    // With no idLocation in the query string, -1 marks that no location is chosen
                    // yet, which sends the positive-id check below to its part/model path.
                    if (Request.QueryString["idLocation"] != null)
                        this.idLocation.Value = Request.QueryString["idLocation"];
                    else
                        this.idLocation.Value = "-1";
                    // These hidden fields carry the part and model numbers across postbacks; the
                    // grid titles and the reloads after saving read them back.
                    this.nModel.Value = Request.QueryString["nModel"];
                    this.nPart.Value = Request.QueryString["nPart"];
                    // -1 is the starting supplier and customer filter handed to the grid loaders
                    // until a search popup supplies a real id.
                    this.idCustomer.Value = this.idSupplier.Value = "-1";
                    // A LoginInfo built from three session values; every BLL object on this page
                    // is constructed with one built this way.
                    LoginInfo login = new LoginInfo();
                    login.Culture = Session["culture"].ToString();
                    login.Login = Session["Login"].ToString();
                    login.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    this.lblTitulo.InnerText = LocRM.GetString("ConfiguracionInspeccion");
                    this.lblNumero.Text = LocRM.GetString("Numero") + ":";
                    this.lblRazonSoc.Text = LocRM.GetString("RazonSocial") + ":";
                    this.lblNumUbicacion.Text = LocRM.GetString("NumeroUbicacion") + ":";
                    this.lblTipo.Text = LocRM.GetString("Tipo") + ":";
                    this.lblDomicilio.Text = LocRM.GetString("Domicilio") + ":";
                    this.lblCiudad.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
                    this.lblEstado.Text = LocRM.GetString("Estado") + ":";
                    this.lblPais.Text = LocRM.GetString("Pais") + ":";
                    this.rdbParte.Text = LocRM.GetString("Parte");
                    this.rdbModelo.Text = LocRM.GetString("Modelo");
                    this.btnAplicar.Text = LocRM.GetString("Aplicar");
                    this.btnEliminar.Text = LocRM.GetString("Eliminar");

                    // A positive id means the page was opened for a known location: its details
                    // are shown, the location is locked, and the lower grid lists its stored
                    // pairs. Zero or -1 take the else path, where the caller gave a part or model
                    // instead. A non-numeric idLocation makes int.Parse throw FormatException,
                    // which the outer handler, catching only SupplyTrackValidationException, does
                    // not handle.
                    if (int.Parse(this.idLocation.Value) > 0)
                    {
                        // Looks the location up by id only; the result fills the detail labels
                        // through Show_Destination.
                        UbicacionBLL bllDestination = new UbicacionBLL(login);
                        UbicacionFinder finder = new UbicacionFinder();
                        finder.IdUbicacion = int.Parse(this.idLocation.Value);
                        IList<Ubicacion> destinos = new List<Ubicacion>();
                        try
                        {
                            // An empty result makes destinos[0] throw, and that lands in the catch
                            // below like any BLL failure.
                            destinos = bllDestination.Select(finder);
                            Show_Destination(destinos[0]);
                        }
                        catch (Exception ex)
                        {
                            // Messages starting with 1 are treated as resource keys and shown
                            // localized; anything else is shown raw behind a tier, file and method
                            // prefix.
                            if (ex.Message.StartsWith("1"))
                                this.lblMessage.Text = LocRM.GetString(ex.Message);
                            else
                                this.lblMessage.Text = "Error - Tier:BLL; Location:Pop_AddRelLocationPart.aspx.cs; Method:UbicacionBLL.Select;" + ex.Message + "<br/>";
                        }
                        // The location came from the caller, so it cannot be edited or searched
                        // for here.
                        this.txtNumUbicacion.ReadOnly = true;
                        this.btnValidateLocation.Visible = false;
                        this.btnSearchDestinationLocation.Visible = false;
                        // Chooses the lower grid by whichever radio button is checked at this
                        // point of the first request.
                        if (this.rdbParte.Checked)
                            LoadListPartsLocation(int.Parse(this.idLocation.Value));
                        else
                            LoadListModelsLocation(int.Parse(this.idLocation.Value));
                    }
                    else
                    {
                        // A part number in the query string selects part mode; otherwise the model
                        // branch runs, even when nModel is empty.
                        if (!string.IsNullOrEmpty(this.nPart.Value))
                        {
                            try
                            {
                                ParteModeloFinder finder = new ParteModeloFinder();
                                // The part is matched by its supplier part number, and only the
                                // first match is used.
                                finder.NumeroParteProveedor = this.nPart.Value;
                                ParteBLL bll = new ParteBLL(login);
                                IList<Parte> parte = new List<Parte>();
                                parte = bll.Select(finder);
                                if (parte.Count > 0)
                                {
                                    // A found part fixes the page in part mode by disabling the
                                    // model radio button; later handlers read that state through
                                    // rdbParte.Checked and rdbParte.Enabled.
                                    this.rdbParte.Checked = true;
                                    this.rdbModelo.Enabled = false;
                                    this.txtNumParteModelo.Text = parte[0].NumeroCompania;
                                }
                                else
                                {
                                    // Appended with += so an earlier message is kept; when the
                                    // part is not found the location fields are locked as well,
                                    // leaving nothing to edit on the page.
                                    this.lblMessage.Text += LocRM.GetString("ParteNFound");
                                    this.txtNumUbicacion.ReadOnly = true;
                                    this.btnValidateLocation.Visible = false;
                                    this.btnSearchDestinationLocation.Visible = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message.StartsWith("1"))
                                    this.lblMessage.Text = LocRM.GetString(ex.Message);
                                else
                                    this.lblMessage.Text = "Error - Tier:BLL; Location:Pop_AddRelLocationPart.aspx.cs; Method:ParteBLL.Select;" + ex.Message + "<br/>";
                            }
                        }
                        else
                        {
                            try
                            {
                                ParteModeloFinder finder = new ParteModeloFinder();
                                // Model lookup by customer model number, mirroring the part branch
                                // above.
                                finder.NumeroModeloCliente = nModel.Value;
                                ModeloBLL bll = new ModeloBLL(login);
                                IList<Modelo> modelo = new List<Modelo>();
                                modelo = bll.Select(finder);
                                if (modelo.Count > 0)
                                {
                                    // A found model disables the part radio button, and because
                                    // rdbParte.Enabled is then false, btnValidateLocation_Click
                                    // takes its model branch.
                                    this.rdbModelo.Checked = true;
                                    this.rdbParte.Enabled = false;
                                    this.txtNumParteModelo.Text = modelo[0].NumeroCompania;
                                }
                                else
                                {

                                    this.lblMessage.Text += LocRM.GetString("ModeloNFound");
                                    this.txtNumUbicacion.ReadOnly = true;
                                    this.btnValidateLocation.Visible = false;
                                    this.btnSearchDestinationLocation.Visible = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message.StartsWith("1"))
                                    this.lblMessage.Text = LocRM.GetString(ex.Message);
                                else
                                    this.lblMessage.Text = "Error - Tier:BLL; Location:Pop_AddRelLocationPart.aspx.cs; Method:ModeloBLL.Select;" + ex.Message + "<br/>";
                            }
                        }
                        // On this path the part or model is fixed by the caller, so its textbox is
                        // locked and its validate and search buttons are hidden whether or not the
                        // lookup succeeded; only the location is left to choose.
                        this.txtNumParteModelo.ReadOnly = true;
                        this.btnValidatePartClient.Visible = false;
                        this.btnSearchPart.Visible = false;
                        this.btnSearchModel.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException stEx)
            {
                // Only validation exceptions are handled here; any other exception from Page_Load
                // propagates.
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

            Script script = new Script();

            // Each popup script is registered under its own key, and the same key is passed to
            // OpenPopUpWindow as the script name; this one names the location search page with
            // btnValidateLocation and txtNumUbicacion client ids.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(),
                                                "OpenWindowSearchDestinationLocation",
                                            script.OpenPopUpWindow(
                                            "OpenWindowSearchDestinationLocation",
                                            "Pop_SearchLocations.aspx",
                                            btnValidateLocation.ClientID,
                                            txtNumUbicacion.ClientID,
                                            700,
                                            550
                                            ),
                        true);
            }

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
            {
                // The part and model search scripts append an inspection flag and the current
                // idLocation to the button id argument. The value used is the one Page_Load sees,
                // so a location chosen by a click handler later in this same request is not yet in
                // the script text.
                ClientScript.RegisterClientScriptBlock(this.GetType(),
                                                "OpenWindowSearchPart",
                                            script.OpenPopUpWindow(
                                            "OpenWindowSearchPart",
                                            "Pop_SearchParts.aspx",
                                            btnValidatePartServer.ClientID + "&Inspection=1&idLocation=" + this.idLocation.Value,
                                            txtNumParteModelo.ClientID,
                                            600,
                                            550
                                            ),
                        true);

            }

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
            {
                // Same arguments as the part search but naming the model search page; both name
                // btnValidatePartServer, whose click handler reads an id and a supplier or
                // customer id from the posted event argument.
                ClientScript.RegisterClientScriptBlock(this.GetType(),
                                                "OpenWindowSearchModel",
                                            script.OpenPopUpWindow(
                                            "OpenWindowSearchModel",
                                            "Pop_SearchModels.aspx",
                                            btnValidatePartServer.ClientID + "&Inspection=1&idLocation=" + this.idLocation.Value,
                                            txtNumParteModelo.ClientID,
                                            600,
                                            550
                                            ),
                        true);

            }
        }

        /// <summary>
        /// Settings in the Grid the Column Labels Order and Names
        /// </summary>
        protected void load_grid_labels()
        {
            // Headers are set by column position, so reordering a grid's columns means updating
            // these indexes; btnEliminar_Click also reads the frequency from position 5 of
            // grdPartLocation.
            this.grdPartsSupplier.Columns[0].HeaderText = LocRM.GetString("Parte");
            this.grdPartsSupplier.Columns[1].HeaderText = LocRM.GetString("Descripcion");
            this.grdPartsSupplier.Columns[2].HeaderText = LocRM.GetString("Proveedor");
            this.grdPartsSupplier.Columns[3].HeaderText = LocRM.GetString("Nombre");
            this.grdPartsSupplier.Columns[4].HeaderText = LocRM.GetString("Frecuencia");

            this.grdModelCustomer.Columns[0].HeaderText = LocRM.GetString("Modelo");
            this.grdModelCustomer.Columns[1].HeaderText = LocRM.GetString("Descripcion");
            this.grdModelCustomer.Columns[2].HeaderText = LocRM.GetString("Cliente");
            this.grdModelCustomer.Columns[3].HeaderText = LocRM.GetString("Nombre");
            this.grdModelCustomer.Columns[4].HeaderText = LocRM.GetString("Frecuencia");

            // The location grids add a leading location column and a trailing Eliminar column, so
            // frequency sits at index 5 here instead of 4 as in the two upper grids.
            this.grdPartLocation.Columns[0].HeaderText = LocRM.GetString("Ubicacion");
            this.grdPartLocation.Columns[1].HeaderText = LocRM.GetString("Parte");
            this.grdPartLocation.Columns[2].HeaderText = LocRM.GetString("Descripcion");
            this.grdPartLocation.Columns[3].HeaderText = LocRM.GetString("Proveedor");
            this.grdPartLocation.Columns[4].HeaderText = LocRM.GetString("Nombre");
            this.grdPartLocation.Columns[5].HeaderText = LocRM.GetString("Frecuencia");
            this.grdPartLocation.Columns[6].HeaderText = LocRM.GetString("Eliminar");

            this.grdModelLocation.Columns[0].HeaderText = LocRM.GetString("Ubicacion");
            this.grdModelLocation.Columns[1].HeaderText = LocRM.GetString("Modelo");
            this.grdModelLocation.Columns[2].HeaderText = LocRM.GetString("Descripcion");
            this.grdModelLocation.Columns[3].HeaderText = LocRM.GetString("Cliente");
            this.grdModelLocation.Columns[4].HeaderText = LocRM.GetString("Nombre");
            this.grdModelLocation.Columns[5].HeaderText = LocRM.GetString("Frecuencia");
            this.grdModelLocation.Columns[6].HeaderText = LocRM.GetString("Eliminar");
        }

        protected void Show_Destination(Ubicacion ubication)
        {
            // Copies a location into the detail labels and three hidden fields.
            // hdnDestinationLocationId is the fallback id btnValidateLocation_Click uses when no
            // event argument is posted, and hdnDestinationLocationNumber keeps the last accepted
            // number so a failed lookup can put it back in txtNumUbicacion.
            this.idLocation.Value = ubication.IdUbicacion.ToString();
            this.txtNumUbicacion.Text = ubication.NumeroUbicacion;
            this.lblRNum.Text = ubication.NumeroEntidad;
            this.lblRRazonSoc.Text = ubication.RazonSocial;
            this.lblRTipo.Text = ubication.TipoUbicacion;
            this.lblRDomicilio.Text = ubication.Domicilio;
            // City and postal code share one label, so a city Alpha with CP 12345 shows as Alpha /
            // 12345.
            this.lblRCiudad.Text = ubication.Ciudad + " / " + ubication.CP;
            this.lblREstado.Text = ubication.Estado;
            this.lblRPais.Text = ubication.Pais;
            this.hdnDestinationLocationId.Value = ubication.IdUbicacion.ToString();
            this.hdnDestinationId.Value = ubication.IdEntidad.ToString();
            this.hdnDestinationLocationNumber.Value = this.txtNumUbicacion.Text;
        }


        protected void LoadListPartSupplier(string NumberPart, int idLocation, int idSupplier)
        {
            // Each loader rebuilds LoginInfo from session; a missing culture, login or company
            // value throws before any query runs.
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            // Filters the suppliers of the part by part number, supplier and location, scoped by
            // culture and company; idSupplier is -1 until a supplier arrives from the search
            // popup.
            RelPartModelLocationFinder finder = new RelPartModelLocationFinder();
            finder.NumberPart = NumberPart;
            finder.IdSupplier = idSupplier;
            finder.IdLocation = idLocation;
            finder.Culture = Session["culture"].ToString();
            finder.IdCompania = int.Parse(Session["IdCompania"].ToString());

            RelPartSupplierBLL bll = new RelPartSupplierBLL(login);
            IList<RelPartSupplier> listProviderParts = new List<RelPartSupplier>();
            // On a validation error the list stays empty, so the grid binds with no rows and Apply
            // ends up disabled.
            try
            {
                listProviderParts = bll.Select(finder);
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

            this.grdPartsSupplier.DataSource = listProviderParts;
            this.grdPartsSupplier.DataBind();

            // The resource text holds an XXXXX placeholder that is replaced by nPart.Value, not by
            // the NumberPart argument; every caller passes nPart.Value or sets nPart to the same
            // number first, so with nPart A-100 the title shows A-100 in its place.
            this.lblTitle1.Text = LocRM.GetString("PartSuppliers").Replace("XXXXX", this.nPart.Value);

            // Apply is made visible together with the panel and enabled only when at least one row
            // was bound; zero suppliers leave it visible but disabled.
            this.pnlGrdProvsParte.Visible = true;
            this.btnAplicar.Visible = true;
            this.btnAplicar.Enabled = this.grdPartsSupplier.Rows.Count > 0;
        }

        protected void LoadListModelCustomer(string NumberModel, int idLocation, int idCustomer)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            // Model counterpart of LoadListPartSupplier, filtering the customers of the model by
            // model number, customer and location.
            RelPartModelLocationFinder finder = new RelPartModelLocationFinder();
            finder.NumberModel = NumberModel;
            finder.IdCustomer = idCustomer;
            finder.IdLocation = idLocation;
            finder.Culture = Session["culture"].ToString();
            finder.IdCompania = int.Parse(Session["IdCompania"].ToString());

            RelModelCustomerBLL bll = new RelModelCustomerBLL(login);
            IList<RelModelCustomer> listCustomerModels = new List<RelModelCustomer>();
            try
            {
                // A validation error leaves the list empty, which binds an empty grid and disables
                // Apply.
                listCustomerModels = bll.Select(finder);
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

            this.grdModelCustomer.DataSource = listCustomerModels;
            this.grdModelCustomer.DataBind();

            // nModel.Value fills the XXXXX placeholder; every caller either passes nModel.Value or
            // sets nModel to the same number first.
            this.lblTitle1.Text = LocRM.GetString("ModelCustomers").Replace("XXXXX", this.nModel.Value);

            this.pnlGrdClientsModelo.Visible = true;
            this.btnAplicar.Visible = true;
            this.btnAplicar.Enabled = this.grdModelCustomer.Rows.Count > 0;
        }

        protected void LoadListPartsLocation(int idPartLocation)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            // Lists the part pairs already stored for the location; only location and culture are
            // set on this finder, with no company or part filter.
            RelPartModelLocationFinder finder = new RelPartModelLocationFinder();
            finder.IdLocation = idPartLocation;
            finder.Culture = Session["culture"].ToString();

            RelPartLocationSupplierBLL bll = new RelPartLocationSupplierBLL(login);
            IList<RelPartLocationSupplier> listPartLocation = new List<RelPartLocationSupplier>();
            try
            {
                listPartLocation = bll.Select(finder);
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

            // A validation error above leaves the list empty, which binds an empty grid and
            // disables Delete.
            this.grdPartLocation.DataSource = listPartLocation;
            this.grdPartLocation.DataBind();

            // Fills the lower half of the page: title, panel, and Delete visible but enabled only
            // when rows exist.
            this.lblTitle2.Text = LocRM.GetString("PartesInspeccionCiclica");
            this.pnlGridParteUbicacion.Visible = true;
            this.btnEliminar.Visible = true;
            this.btnEliminar.Enabled = grdPartLocation.Rows.Count > 0;
        }

        protected void LoadListModelsLocation(int idModelLocation)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());


            // Model counterpart of LoadListPartsLocation, filtering by location and culture only.
            RelPartModelLocationFinder finder = new RelPartModelLocationFinder();
            finder.IdLocation = idModelLocation;
            finder.Culture = Session["culture"].ToString();

            RelModelLocationCustomerBLL bll = new RelModelLocationCustomerBLL(login);
            IList<RelModelLocationCustomer> listPartLocation = new List<RelModelLocationCustomer>();

            try
            {
                // Failures other than validation exceptions propagate to the calling handler.
                listPartLocation = bll.Select(finder);
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

            this.grdModelLocation.DataSource = listPartLocation;
            this.grdModelLocation.DataBind();

            this.lblTitle2.Text = LocRM.GetString("ModelosInspeccionCiclica");
            this.pnlGridModeloUbicacion.Visible = true;
            this.btnEliminar.Visible = true;
            this.btnEliminar.Enabled = grdModelLocation.Rows.Count > 0;
        }

        /// <summary>
        /// Handles the Click event of the btnValidateLocation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnValidateLocation_Click(object sender, EventArgs e)
        {
            try
            {
                string locationId;
                lblMessage.Text = String.Empty;

                // postEventArgumentID names the posted event argument. When one is present and the
                // event was not raised by the page itself, it carries the location id, trimmed so
                // an argument of " 15 " gives 15; otherwise the id last stored by Show_Destination
                // is used.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    locationId = Request.Params[postEventArgumentID].Trim();
                else
                    locationId = hdnDestinationLocationId.Value;

                // Proceeds when either an id or a typed location number exists; with neither, the
                // else branch reports not found and restores the last accepted number.
                if (locationId != string.Empty || txtNumUbicacion.Text.Trim() != string.Empty)
                {
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(new LoginInfo()
                               {
                                   Culture = Session["culture"].ToString(),
                                   Login = Session["Login"].ToString(),
                                   IdCompany = int.Parse(Session["IdCompania"].ToString())
                               });

                    // An id takes precedence over the typed number.
                    if (locationId != string.Empty)
                    {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        // Convert.ToInt32 throws FormatException on a non-numeric id, which the
                        // handler's catch, limited to validation exceptions, does not handle.
                        ubicacionFinder.IdUbicacion = Convert.ToInt32(locationId);

                        IList<Ubicacion> lstUbicaciones = new List<Ubicacion>();

                        try
                        {
                            // A validation error leaves the list empty, which the count check
                            // below then reports as not found.
                            lstUbicaciones = ubicacionBLL.Select(ubicacionFinder);

                        }
                        catch (SupplyTrackValidationException stEx)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
                        }

                        // Exactly one match is required; zero or several both count as not found.
                        if (lstUbicaciones != null && lstUbicaciones.Count == 1)
                        {
                            Show_Destination(lstUbicaciones[0]);
                            // idLocation is set before the loaders run because
                            // LoadListPartsLocation and LoadListModelsLocation read it back
                            // through int.Parse.
                            this.idLocation.Value =  lstUbicaciones[0].IdUbicacion.ToString();
                            // rdbParte.Enabled picks the mode; in this file it turns false only
                            // after Page_Load found the caller's model, so all other cases load
                            // the part grids.
                            if (this.rdbParte.Enabled)
                            {
                                LoadListPartSupplier(this.nPart.Value, lstUbicaciones[0].IdUbicacion, int.Parse(this.idSupplier.Value));
                                LoadListPartsLocation(int.Parse(this.idLocation.Value));
                            }
                            else
                            {
                                LoadListModelCustomer(this.nModel.Value, lstUbicaciones[0].IdUbicacion, int.Parse(this.idCustomer.Value));
                                LoadListModelsLocation(int.Parse(this.idLocation.Value));
                            }
                        }
                        else
                        {
                            // The bad number is reported and txtNumUbicacion is reset to the last
                            // accepted number; return skips the message clearing below.
                            lblMessage.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtNumUbicacion.Text;
                            txtNumUbicacion.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        // Lookup by location number is scoped to the session's company, unlike the
                        // id lookup above.
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        ubicacionFinder.NumeroUbicacion = txtNumUbicacion.Text.Trim();
                        ubicacionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        IList<Ubicacion> lstUbicaciones = new List<Ubicacion>();

                        try
                        {
                            // Same validation handling as the id lookup: an error leaves the list
                            // empty and falls through to not found.
                            lstUbicaciones = ubicacionBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException stEx)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
                        }

                        if (lstUbicaciones != null && lstUbicaciones.Count == 1)
                        {
                            Show_Destination(lstUbicaciones[0]);
                            this.idLocation.Value = lstUbicaciones[0].IdUbicacion.ToString();
                            if (this.rdbParte.Enabled)
                            {
                                LoadListPartSupplier(this.nPart.Value, lstUbicaciones[0].IdUbicacion, int.Parse(this.idSupplier.Value));
                                LoadListPartsLocation(int.Parse(this.idLocation.Value));
                            }
                            else
                            {
                                LoadListModelCustomer(this.nModel.Value, lstUbicaciones[0].IdUbicacion, int.Parse(this.idCustomer.Value));
                                LoadListModelsLocation(int.Parse(this.idLocation.Value));
                            }
                        }
                        else
                        {
                            // Here the not-found text is appended, so a validation message from
                            // the lookup stays in front of it.
                            lblMessage.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtNumUbicacion.Text;
                            txtNumUbicacion.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }

                    // Reached only after a successful lookup; it empties the message label,
                    // including any text the grid loaders wrote on validation errors.
                    lblMessage.Text = string.Empty;
                }
                else
                {
                    lblMessage.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtNumUbicacion.Text;
                    txtNumUbicacion.Text = hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

        }
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            // Part mode requires rdbParte both checked and enabled; any other state saves models.
            if (this.rdbParte.Checked && this.rdbParte.Enabled)
            {
                IList<RelPartLocationSupplier> partes = new List<RelPartLocationSupplier>();
                // Only rows with a typed frequency become pairs and blank rows are skipped, so a
                // row with 30 typed becomes a pair with Frequency 30 for that row's part and
                // supplier at the current location. Non-numeric text makes int.Parse throw, and
                // this handler has no catch.
                for (int i = 0; i < this.grdPartsSupplier.Rows.Count; i++)
                {
                    TextBox txtFrequency = (TextBox)this.grdPartsSupplier.Rows[i].FindControl("txtFrequencyParts");
                    if (txtFrequency.Text != String.Empty)
                    {
                        RelPartLocationSupplier parte = new RelPartLocationSupplier();
                        parte.Frequency = int.Parse(txtFrequency.Text);
                        // Part and supplier ids are read from labels found by id in each row with
                        // FindControl.
                        Label idPart = (Label)this.grdPartsSupplier.Rows[i].FindControl("idPart");
                        Label idSupplier = (Label)this.grdPartsSupplier.Rows[i].FindControl("idSupplier");
                        parte.IdPart = int.Parse(idPart.Text);
                        parte.IdSupplier = int.Parse(idSupplier.Text);
                        parte.IdLocation = int.Parse(this.idLocation.Value);
                        partes.Add(parte);
                    }
                }

                // ApplyInspection is called once with the whole list; nothing is saved or reloaded
                // when no row had a frequency. Both grids are reloaded afterwards so the stored
                // pairs reflect the change.
                if (partes.Count > 0)
                {
                    ParteBLL bll = new ParteBLL(login);
                    bll.ApplyInspection(partes);
                    LoadListPartSupplier(this.nPart.Value, int.Parse(this.idLocation.Value), int.Parse(this.idSupplier.Value));
                    LoadListPartsLocation(int.Parse(this.idLocation.Value));
                }
            }
            else
            {
                IList<RelModelLocationCustomer> models = new List<RelModelLocationCustomer>();
                for (int i = 0; i < this.grdModelCustomer.Rows.Count; i++)
                {
                    // Same rule as the part grid: only rows with a frequency are collected.
                    TextBox txtFrequency = (TextBox)this.grdModelCustomer.Rows[i].FindControl("txtFrequencyModels");
                    if (txtFrequency.Text != String.Empty)
                    {
                        RelModelLocationCustomer model = new RelModelLocationCustomer();
                        model.Frequency = int.Parse(txtFrequency.Text);
                        Label idModel = (Label)this.grdModelCustomer.Rows[i].FindControl("idModel");
                        Label idCustomer = (Label)this.grdModelCustomer.Rows[i].FindControl("idCustomer");
                        model.IdModel = int.Parse(idModel.Text);
                        model.IdCustomer = int.Parse(idCustomer.Text);
                        model.IdLocation = int.Parse(this.idLocation.Value);
                        models.Add(model);
                    }
                }

                // Saves all collected model pairs in one ApplyInspection call, then reloads the
                // customer grid and the stored model pairs.
                if (models.Count > 0)
                {
                    ModeloBLL bll = new ModeloBLL(login);
                    bll.ApplyInspection(models);
                    LoadListModelCustomer(this.nModel.Value, int.Parse(this.idLocation.Value), int.Parse(this.idCustomer.Value));
                    LoadListModelsLocation(int.Parse(this.idLocation.Value));
                }
            }
        }

        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());
            // Mode test matches btnAplicar_Click: part pairs only when rdbParte is both checked
            // and enabled.
            if (this.rdbParte.Checked && this.rdbParte.Enabled)
            {
                IList<RelPartLocationSupplier> partes = new List<RelPartLocationSupplier>();
                // Collects every lower-grid row whose delete checkbox is ticked.
                for (int i = 0; i < this.grdPartLocation.Rows.Count; i++)
                {
                    CheckBox ckbDelete = this.grdPartLocation.Rows[i].FindControl("chkDeletePart") as CheckBox;
                    if (ckbDelete.Checked)
                    {
                        RelPartLocationSupplier parte = new RelPartLocationSupplier();
                        Label idPartLocation = (Label)this.grdPartLocation.Rows[i].FindControl("idPartLocation");
                        Label idSupplierLocation = (Label)this.grdPartLocation.Rows[i].FindControl("idSupplierLocation");
                        parte.IdLocation = int.Parse(this.idLocation.Value);
                        parte.IdPart = int.Parse(idPartLocation.Text);
                        parte.IdSupplier = int.Parse(idSupplierLocation.Text);
                        // Frequency is read from the text of cell 5, the Frecuencia column; the
                        // cell must hold a plain integer or int.Parse throws.
                        parte.Frequency = int.Parse(this.grdPartLocation.Rows[i].Cells[5].Text);
                        partes.Add(parte);
                    }
                }

                // DeleteInspection is called once per pair. After deleting parts only the lower
                // grid is reloaded, and the supplier grid, Apply and its title are hidden; the
                // model branch below reloads both grids instead.
                if (partes.Count > 0)
                {
                    ParteBLL bll = new ParteBLL(login);
                    foreach (RelPartLocationSupplier parte in partes)
                        bll.DeleteInspection(parte);
                    LoadListPartsLocation(int.Parse(this.idLocation.Value));
                    this.pnlGrdProvsParte.Visible = false;
                    this.btnAplicar.Visible = false;
                    this.lblTitle1.Visible = false;
                }
            }
            else
            {
                IList<RelModelLocationCustomer> models = new List<RelModelLocationCustomer>();
                for (int i = 0; i < this.grdModelLocation.Rows.Count; i++)
                {
                    CheckBox ckbDelete = this.grdModelLocation.Rows[i].FindControl("chkDeleteModel") as CheckBox;
                    if (ckbDelete.Checked)
                    {
                        // Model pairs are built with location, model and customer ids only; no
                        // frequency is set.
                        RelModelLocationCustomer model = new RelModelLocationCustomer();
                        model.IdLocation = int.Parse(this.idLocation.Value);
                        Label idModelLocation = (Label)this.grdModelLocation.Rows[i].FindControl("idModelLocation");
                        Label idCustomerLocation = (Label)this.grdModelLocation.Rows[i].FindControl("idCustomerLocation");
                        model.IdModel = int.Parse(idModelLocation.Text);
                        model.IdCustomer = int.Parse(idCustomerLocation.Text);
                        models.Add(model);
                    }
                }

                if (models.Count > 0)
                {
                    ModeloBLL bll = new ModeloBLL(login);
                    foreach (RelModelLocationCustomer model in models)
                        bll.DeleteInspection(model);
                    LoadListModelCustomer(this.nModel.Value, int.Parse(this.idLocation.Value), int.Parse(this.idCustomer.Value));
                    LoadListModelsLocation(int.Parse(this.idLocation.Value));
                }
            }
        }

        protected void rdbParte_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to part mode clears the typed number, hides both upper panels, the model
            // pairs and both buttons, then reloads the part pairs of the current location, which
            // shows its panel and sets Delete by row count.
            this.btnSearchPart.Visible = true;
            this.btnSearchModel.Visible = false;
            this.txtNumParteModelo.Text = String.Empty;
            this.pnlGrdClientsModelo.Visible = false;
            this.pnlGrdProvsParte.Visible = false;
            this.pnlGridModeloUbicacion.Visible = false;
            this.btnAplicar.Visible = false;
            this.btnEliminar.Visible = false;
            this.lblMessage.Text = String.Empty;
            this.lblTitle1.Text = this.lblTitle2.Text = String.Empty;
            LoadListPartsLocation(int.Parse(this.idLocation.Value));
        }

        protected void rdbModelo_CheckedChanged(object sender, EventArgs e)
        {
            // Model counterpart of rdbParte_CheckedChanged, hiding the part pairs and reloading
            // the model pairs of the current location.
            this.btnSearchPart.Visible = false;
            this.btnSearchModel.Visible = true;
            this.txtNumParteModelo.Text = String.Empty;
            this.pnlGrdClientsModelo.Visible = false;
            this.pnlGrdProvsParte.Visible = false;
            this.pnlGridParteUbicacion.Visible = false;
            this.btnAplicar.Visible = false;
            this.btnEliminar.Visible = false;
            this.lblMessage.Text = String.Empty;
            this.lblTitle1.Text = this.lblTitle2.Text = String.Empty;
            LoadListModelsLocation(int.Parse(this.idLocation.Value));
        }

        protected void btnValidatePartClient_Click(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = String.Empty;
                // With an empty textbox nothing happens apart from clearing the message.
                if (this.txtNumParteModelo.Text.Trim() != String.Empty)
                {
                    LoginInfo login = new LoginInfo();
                    login.Culture = Session["culture"].ToString();
                    login.Login = Session["Login"].ToString();
                    login.IdCompany = int.Parse(Session["IdCompania"].ToString());

                    ParteModeloFinder finder = new ParteModeloFinder();
                    // The typed text is matched as the company number in both modes; the model
                    // branch reuses the same finder.
                    finder.NumeroParteCompania = this.txtNumParteModelo.Text.Trim();
                    finder.IdCompania = int.Parse(Session["IdCompania"].ToString());

                    IList<Parte> lstPartes = null;
                    IList<Modelo> lstModelos = null;

                    try
                    {
                        if (this.rdbParte.Checked && this.rdbParte.Enabled)
                        {
                            ParteBLL ParteBLL = new ParteBLL(login);
                            lstPartes = ParteBLL.Select(finder);
                        }
                        else
                        {
                            // A validation error leaves the list null, which the checks below
                            // report as not found.
                            ModeloBLL ModeloBLL = new ModeloBLL(login);
                            lstModelos = ModeloBLL.Select(finder);
                        }

                    }
                    catch (SupplyTrackValidationException stEx)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
                    }

                    // Exactly one match is required. On success the textbox shows the supplier
                    // part number or customer model number, while nPart or nModel hold the company
                    // number that the grid loaders and titles use.
                    if (this.rdbParte.Checked && this.rdbParte.Enabled)
                        if (lstPartes != null && lstPartes.Count == 1)
                        {
                            this.txtNumParteModelo.Text = lstPartes[0].NumeroParteProveedor;
                            this.nPart.Value = lstPartes[0].NumeroCompania;
                            // A typed entry carries no supplier, so the filter resets to -1 before
                            // the upper grid loads.
                            this.idSupplier.Value = "-1";
                            LoadListPartSupplier(lstPartes[0].NumeroCompania, int.Parse(this.idLocation.Value), int.Parse(this.idSupplier.Value));
                        }
                        else
                        {
                            this.txtNumParteModelo.Text = string.Empty;
                            this.lblMessage.Text += LocRM.GetString("ParteNFound");
                        }
                    else
                        if (lstModelos != null && lstModelos.Count == 1)
                        {
                            this.txtNumParteModelo.Text = lstModelos[0].NumeroModeloCliente;
                            this.nModel.Value = lstModelos[0].NumeroCompania;
                            this.idCustomer.Value = "-1";
                            LoadListModelCustomer(lstModelos[0].NumeroCompania, int.Parse(this.idLocation.Value), int.Parse(this.idCustomer.Value));
                        }
                        else
                        {
                            this.txtNumParteModelo.Text = string.Empty;
                            this.lblMessage.Text += LocRM.GetString("ModeloNFound");
                        }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one catches every exception and shows it raw
                // behind a WEB tier prefix.
                this.lblMessage.Text = "Error - Tier:WEB; Location:Pop_AddRelLocationPart.aspx.cs; Event:btnValidatePartClient_Click;\n" + ex.Message;
            }
        }

        protected void btnValidatePartServer_Click(object sender, EventArgs e)
        {
            try
            {
                lblMessage.Text = String.Empty;

                string id = String.Empty;
                string idSupplierCustomer = String.Empty;

                // The posted argument is split on commas into an id and a supplier or customer id,
                // so 42,7 gives id 42 and 7. An argument without a comma makes index 1 throw
                // IndexOutOfRangeException, which this handler does not catch.
                if (Request.Params[postEventArgumentID] != null)
                {
                    id = Request.Params[postEventArgumentID].ToString().Split(',')[0];
                    idSupplierCustomer = Request.Params[postEventArgumentID].ToString().Split(',')[1];
                }

                if (id != String.Empty)
                {
                    LoginInfo login = new LoginInfo();
                    login.Culture = Session["culture"].ToString();
                    login.Login = Session["Login"].ToString();
                    login.IdCompany = int.Parse(Session["IdCompania"].ToString());

                    ParteModeloFinder finder = new ParteModeloFinder();
                    // Looks up by internal id rather than by number, in whichever mode the radio
                    // buttons select.
                    finder.IdParteModelo = int.Parse(id);

                    IList<Parte> lstPartes = null;
                    IList<Modelo> lstModelos = null;

                    try
                    {
                        if (this.rdbParte.Checked && this.rdbParte.Enabled)
                        {
                            ParteBLL ParteBLL = new ParteBLL(login);
                            lstPartes = ParteBLL.Select(finder);
                        }
                        else
                        {
                            // A validation error leaves the list null and is reported as not found
                            // below.
                            ModeloBLL ModeloBLL = new ModeloBLL(login);
                            lstModelos = ModeloBLL.Select(finder);
                        }

                    }
                    catch (SupplyTrackValidationException stEx)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
                    }

                    if (this.rdbParte.Checked && this.rdbParte.Enabled)
                        if (lstPartes != null && lstPartes.Count == 1)
                        {
                            this.txtNumParteModelo.Text = lstPartes[0].NumeroParteProveedor;
                            this.nPart.Value = lstPartes[0].NumeroCompania;
                            // The supplier id from the popup becomes the upper grid's filter,
                            // unlike btnValidatePartClient_Click, which resets it to -1.
                            this.idSupplier.Value = idSupplierCustomer;
                            LoadListPartSupplier(lstPartes[0].NumeroCompania, int.Parse(this.idLocation.Value), int.Parse(this.idSupplier.Value));
                        }
                        else
                        {
                            this.txtNumParteModelo.Text = string.Empty;
                            this.lblMessage.Text += LocRM.GetString("ParteNFound");
                        }
                    else
                        if (lstModelos != null && lstModelos.Count == 1)
                        {
                            this.txtNumParteModelo.Text = lstModelos[0].NumeroModeloCliente;
                            this.nModel.Value = lstModelos[0].NumeroCompania;
                            this.idCustomer.Value = idSupplierCustomer;
                            LoadListModelCustomer(lstModelos[0].NumeroCompania, int.Parse(this.idLocation.Value), int.Parse(this.idCustomer.Value));
                        }
                        else
                        {
                            this.txtNumParteModelo.Text = string.Empty;
                            this.lblMessage.Text += LocRM.GetString("ModeloNFound");
                        }
                }
                else
                {
                    // With no posted id the textbox is simply cleared.
                    this.txtNumParteModelo.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException stEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stEx.Message);
            }

        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // When the page was opened for a given location it keeps it and clears only the
            // part/model textbox; otherwise idLocation becomes 0 and the location details and
            // hidden fields are cleared, so later int.Parse calls on idLocation still succeed.
            if (Request.QueryString["idLocation"] == null)
            {
                this.idLocation.Value = "0";
                this.txtNumUbicacion.Text = string.Empty;
                this.lblRNum.Text = string.Empty;
                this.lblRRazonSoc.Text = string.Empty;
                this.lblRTipo.Text = string.Empty;
                this.lblRDomicilio.Text = string.Empty;
                this.lblRCiudad.Text = string.Empty;
                this.lblREstado.Text = string.Empty;
                this.lblRPais.Text = string.Empty;
                this.hdnDestinationLocationId.Value = string.Empty;
                this.hdnDestinationId.Value = string.Empty;
                this.hdnDestinationLocationNumber.Value = string.Empty;
            }
            else
                this.txtNumParteModelo.Text = string.Empty;
            // Binding empty lists clears the rows of all four grids; the panels and buttons are
            // then hidden and both titles emptied.
            IList<RelPartSupplier> listProviderParts = new List<RelPartSupplier>();
            this.grdPartsSupplier.DataSource = listProviderParts;
            this.grdPartsSupplier.DataBind();

            IList<RelModelCustomer> listCustomerModels = new List<RelModelCustomer>();
            this.grdModelCustomer.DataSource = listCustomerModels;
            this.grdModelCustomer.DataBind();

            IList<RelPartLocationSupplier> listPartLocation = new List<RelPartLocationSupplier>();
            this.grdPartLocation.DataSource = listPartLocation;
            this.grdPartLocation.DataBind();

            IList<RelModelLocationCustomer> listModelLocation = new List<RelModelLocationCustomer>();
            this.grdModelLocation.DataSource = listModelLocation;
            this.grdModelLocation.DataBind();

            this.pnlGrdClientsModelo.Visible = false;
            this.pnlGrdProvsParte.Visible = false;
            this.pnlGridModeloUbicacion.Visible = false;
            this.pnlGridParteUbicacion.Visible = false;
            this.btnAplicar.Visible = false;
            this.btnEliminar.Visible = false;
            this.lblTitle1.Text = this.lblTitle2.Text = String.Empty;
        }
    }
}
