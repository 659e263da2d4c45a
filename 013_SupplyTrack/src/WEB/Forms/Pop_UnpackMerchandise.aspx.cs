/*
 * Runs a popup page for unpacking received goods held at a WMS location. The user settles a
 * destination location, then may narrow the search by part, model or reception; each validate
 * handler resolves typed text or a posted id to exactly one record and stores its id in a hidden
 * field. Search reads those hidden fields and ViewState["idLocation"] to bind two pairs of grids:
 * goods without a package and packages. Each pair has a fixed grid and a content grid that share
 * one data source and page index, so their rows line up. Unpacking collects package identifier
 * ids, passes them to DestroyPackages, and rebinds both pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Threading;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using System.Configuration;
using System.Reflection;
using System.Resources;
using SupplyTrack.WEB.UserControls;


namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page class; every handler below reads its selection state from the hidden id fields and from
    /// ViewState["idLocation"], which -1 marks as having no location.
    /// </summary>
    public class Pop_UnpackMerchandise : SupplyTrackPage
    {
        #region Controls

        /// <summary>
        /// Built again on every load in Page_Load, after the thread culture is set, so any handler
        /// that calls GetString depends on Page_Load having run first.
        /// </summary>
        protected ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected MerchandiseRequestNotificationWindow stwMerchandiseRequest;
        protected UpdatePanel UdPWMSRelocation;
        protected HtmlGenericControl lblTitle;
        protected Label lblNumber;
        protected Label lbl_Number;
        protected Label lblPart;
        protected TextBox txtPart;
        protected Button btnValidatePart;
        protected HtmlInputButton btnSearchPart;
        protected HiddenField hdnPartId;
        protected Label lblCompanyName;
        protected Label lbl_CompanyName;
        protected Label lblModel;
        protected TextBox txtModel;
        protected Button btnValidateModel;
        protected HtmlInputButton btnSearchModel;
        protected HiddenField hdnModelId;
        protected Label lblLocationNumber;
        protected TextBox txtLocationNumber;
        protected Button btnValidateLocation;
        protected HtmlInputButton btnSearchLocation;
        protected HiddenField hdnDestinationId;
        protected Label lblReception;
        protected TextBox txtReception;
        protected Button btnValidateReception;
        protected HtmlInputButton btnSearchReception;
        protected HiddenField hdnReceptionId;
        protected Label lblType;
        protected Label lbl_Type;
        protected Label lblAddress;
        protected Label lbl_Address;
        protected Label lblCityZipCode;
        protected Label lbl_CityZipCode;
        protected Label lblEstate;
        protected Label lbl_Estate;
        protected Label lblCountry;
        protected Label lbl_Country;
        protected Button btnSearch;
        protected Label lblMessage;
        protected Panel pnlFirst;
        protected Label lblGoodsWithoutPackageTitle;
        protected HtmlTable Table1;
        protected GridView grdChangeWithoutPackageFC;
        protected GridView grdChangeWithoutPackageContent;
        protected Label lblGoodsPackageTitle;
        protected CheckBox ckbChangeDisaggregate;
        protected HtmlTable Table2;
        protected GridView grdChangePackageFC;
        protected GridView grdChangePackageContent;
        protected Button btnGlobalUnpack;
        protected DropDownList ddl;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;

        #endregion

        #region Events

        #region PageEvents

        /// <summary>
        /// Order matters here: the role check, then the culture, then LocRM, then the first-load
        /// setup. The first-load setup can call the validate handlers, and those handlers read
        /// LocRM.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try {
                SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // A user with neither role code is redirected. Response.Redirect(string) ends the
                // response by default, so the rest of the load does not run for that user.
                if (!security.IsInRole("1251") && !security.IsInRole("1250"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                // Only the first role code can unpack. A user who holds only the second one can
                // still search but does not see the global unpack button.
                btnGlobalUnpack.Visible = security.IsInRole("1251");
                // The specific culture drives formatting and the neutral culture drives resource
                // lookup. Both come from the same session value.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["Culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["Culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // The message is cleared at the start of each request. The handlers append to it
                // with +=, so one postback can collect several messages in one label.
                lblMessage.Text = string.Empty;



                LoginInfo login = getLoginInfo();
                if (!IsPostBack)
                {
                    LoadLabels();
                    // A missing query value defaults to -1, meaning no location. A value that is
                    // not a number raises a FormatException, and the
                    // SupplyTrackValidationException handlers on this page do not catch that.
                    ViewState["idLocation"] = int.Parse(Request.QueryString["idLocation"] ?? "-1");
                    int idWMSReception = int.Parse(Request.QueryString["idWMSReception"] ?? "-1");
                    // This value is written here and is not read anywhere else in this class.
                    ViewState["wmslocationcount"] = 0;

                    UbicacionBLL ubiBLL = new UbicacionBLL(login);
                    try
                    {
                        // When the company has a default WMS location, it takes priority over the
                        // idLocation query value. Its search and validate buttons are hidden so
                        // the user cannot switch away from it.
                        Ubicacion defaultWMSLocation = ubiBLL.SelectWMSLocationDefault();

                        if (defaultWMSLocation != null)
                        {
                            hdnDestinationId.Value = defaultWMSLocation.IdUbicacion.ToString();
                            btnValidateLocation.Visible = false;
                            btnSearchLocation.Visible = false;
                        }
                        else
                        {
                            // With no default location, the id from the query string is used, but
                            // only if one was given. Otherwise the hidden field keeps whatever
                            // value the markup gives it.
                            if ((int)ViewState["idLocation"] != -1)
                                hdnDestinationId.Value = ViewState["idLocation"].ToString();
                        }

                        // The page is passed as the sender, so btnValidateLocation_Click ignores
                        // any posted argument and looks the location up by the hidden id that was
                        // just set.
                        if (hdnDestinationId.Value != "-1" && hdnDestinationId.Value != string.Empty)
                            btnValidateLocation_Click(this, new EventArgs());
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }


                    // A reception id in the query string is preselected. The button, not the page,
                    // is passed as the sender, so the handler still reads a posted argument first
                    // when the request carries one.
                    if (idWMSReception != -1)
                    {
                        hdnReceptionId.Value = idWMSReception.ToString();
                        btnValidateReception_Click(btnValidateReception, new EventArgs());
                    }
                }


                // The popup scripts are registered on every request, including postbacks. The
                // IsClientScriptBlockRegistered guards stop a key from being emitted twice within
                // one request.
                Script script = new Script();
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchLocation"))
                {
                    // The third argument carries the validate button's client id with extra query
                    // text appended. In this call that text is "&SelectType=WMSCU", which is how
                    // the location popup gets its selection mode.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchLocation",
                        script.OpenPopUpWindow("OpenWindowSearchLocation", "Pop_SearchLocations.aspx", btnValidateLocation.ClientID
                        + "&SelectType=WMSCU", txtLocationNumber.ClientID, 700, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart",
                        script.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx", btnValidatePart.ClientID, txtPart.ClientID, 700, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModel",
                        script.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx", btnValidateModel.ClientID, txtModel.ClientID, 700, 550), true);
                }
                // Each text box calls a client-side function when it loses focus. Those functions
                // are defined outside this class.
                txtPart.Attributes.Add("onblur", "RemovePart()");
                txtModel.Attributes.Add("onblur", "RemoveModel()");
                txtReception.Attributes.Add("onblur", "RemoveReception()");
                txtLocationNumber.Attributes.Add("onblur", "removeLocation()");

                // The location labels are cleared only when the hidden field holds exactly "-1".
                // An empty hidden field leaves them as they are.
                if (hdnDestinationId.Value == "-1")
                {
                    lbl_Number.Text = lbl_CompanyName.Text = txtLocationNumber.Text = lbl_Type.Text = lbl_Address.Text
                        = lbl_CityZipCode.Text = lbl_Estate.Text = lbl_Country.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Column headers are set by position. Reordering, adding or removing columns in the markup
        /// moves these captions onto other columns or throws ArgumentOutOfRangeException, so these
        /// indexes must change along with the markup.
        /// </summary>
        protected void LoadLabels()
        {
            Page.Title = Resources.SupplyTrack.UnpackMerchandise;
            lblTitle.InnerText = Resources.SupplyTrack.UnpackMerchandise;
            lblNumber.Text = LocRM.GetString("Numero") + ":";
            lblCompanyName.Text = LocRM.GetString("RazonSocial") + ":";
            lblLocationNumber.Text = LocRM.GetString("Ubicacion") + ":";
            lblType.Text = LocRM.GetString("Tipo") + ":";
            lblAddress.Text = LocRM.GetString("Domicilio") + ":";
            lblCityZipCode.Text = LocRM.GetString("Ciudad") + "/" + LocRM.GetString("CP") + ":";
            lblEstate.Text = LocRM.GetString("Estado") + ":";
            lblCountry.Text = LocRM.GetString("Pais") + ":";
            lblPart.Text = LocRM.GetString("Parte") + ":";
            lblModel.Text = LocRM.GetString("Modelo") + ":";
            lblReception.Text = LocRM.GetString("NoRecepcion") + ":";
            lblGoodsWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");
            lblGoodsPackageTitle.Text = LocRM.GetString("Empaques");
            btnSearch.Text = LocRM.GetString("Buscar");
            btnGlobalUnpack.Text = LocRM.GetString("Desempacar");
            ckbChangeDisaggregate.Text = LocRM.GetString("DesglosarporID");

            //Labels GRIDS
            grdChangeWithoutPackageFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            grdChangeWithoutPackageContent.Columns[0].HeaderText = LocRM.GetString("Date");
            grdChangeWithoutPackageContent.Columns[1].HeaderText = LocRM.GetString("Equipo");
            grdChangeWithoutPackageContent.Columns[2].HeaderText = LocRM.GetString("Proveedor") + "/" + LocRM.GetString("Cliente");
            grdChangeWithoutPackageContent.Columns[3].HeaderText = LocRM.GetString("Orden");
            grdChangeWithoutPackageContent.Columns[4].HeaderText = LocRM.GetString("Item");
            grdChangeWithoutPackageContent.Columns[5].HeaderText = Resources.SupplyTrack.Release;
            grdChangeWithoutPackageContent.Columns[6].HeaderText = LocRM.GetString("Factura");
            grdChangeWithoutPackageContent.Columns[7].HeaderText = LocRM.GetString("Item");
            grdChangeWithoutPackageContent.Columns[8].HeaderText = LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo");
            grdChangeWithoutPackageContent.Columns[9].HeaderText = LocRM.GetString("Descripcion");
            grdChangeWithoutPackageContent.Columns[10].HeaderText = LocRM.GetString("QtyWoutAssing");
            grdChangeWithoutPackageContent.Columns[11].HeaderText = LocRM.GetString("UMC");


            grdChangePackageFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            grdChangePackageContent.Columns[0].HeaderText = LocRM.GetString("Date");
            grdChangePackageContent.Columns[1].HeaderText = LocRM.GetString("Equipo");
            grdChangePackageContent.Columns[2].HeaderText = LocRM.GetString("Quantity");
            grdChangePackageContent.Columns[3].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            grdChangePackageContent.Columns[4].HeaderText = LocRM.GetString("Empaque");
            // This header cell holds an HTML table of sub-captions. It lines up with a nested
            // layout inside each row of this column, so the header widths must be kept in step
            // with that row layout.
            grdChangePackageContent.Columns[5].HeaderText = @"<div><table style=""width: 600px;""><tr align=""center"" style=""color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;""><th scope=""col"" width=""100px"">" + LocRM.GetString("Parte")+"/"+LocRM.GetString("Modelo")+@"</th><th scope=""col"" width=""150px"">"+LocRM.GetString("Descripcion")+@"</th><th scope=""col"" width=""150px"">"+LocRM.GetString("CantidadporEmpaque")+@"</th><th scope=""col"" width=""100px"">"+LocRM.GetString("Total")+@"</tr><th scope=""col"" width=""100px"">" + LocRM.GetString("QtyinExistence") + @"</tr></table></div>";
            grdChangePackageContent.Columns[6].HeaderText = LocRM.GetString("Quantity");
            grdChangePackageContent.Columns[7].HeaderText = LocRM.GetString("Seleccionar");
            grdChangePackageContent.Columns[8].HeaderText = LocRM.GetString("Desempacar");
        }
        #endregion


        #region Validate Cargos

        /// <summary>
        /// Makes a resolved location the current destination. It stores the id in ViewState for the
        /// grid loaders, fills the read-only labels and enables the part, model and reception
        /// lookups that depend on a location.
        /// </summary>
        protected void Show_Destination(Ubicacion ubication)
        {
            // LoadGridChangeWithoutPackage and LoadGridChangePackage read this value. Until it is
            // set, both of them treat the page as having no location.
            ViewState["idLocation"] = ubication.IdUbicacion;
            txtLocationNumber.Text = ubication.NumeroUbicacion;
            lbl_Number.Text = ubication.NumeroEntidad; lbl_CompanyName.Text = ubication.RazonSocial;
            lbl_Type.Text = ubication.TipoUbicacion;
            lbl_Address.Text = ubication.Domicilio;
            lbl_CityZipCode.Text = ubication.Ciudad + " / " + ubication.CP;
            lbl_Estate.Text = ubication.Estado;
            lbl_Country.Text = ubication.Pais;
            hdnDestinationId.Value = ubication.IdUbicacion.ToString();
            btnSearch.Enabled = true;
            btnValidateReception.Enabled = btnValidatePart.Enabled = btnValidateModel.Enabled = true;
            // HtmlInputButton uses Disabled rather than Enabled, so false here turns the client
            // search buttons on.
            btnSearchReception.Disabled = btnSearchPart.Disabled = btnSearchModel.Disabled = false;

            // The reception popup URL includes the location id, so it can only be registered after
            // a location is known. It goes through ScriptManager against the update panel so it is
            // emitted on partial postbacks too.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchReception"))
            {
                Script script = new Script();
                ScriptManager.RegisterClientScriptBlock(UdPWMSRelocation, this.GetType(), "OpenWindowSearchReception",
                    script.OpenPopUpWindow("OpenWindowSearchReception", "Pop_SearchReception.aspx", btnValidateReception.ClientID
                    + "&idLocation=" + ViewState["idLocation"].ToString(), txtReception.ClientID, 700, 550), true);
            }
        }

        /// <summary>
        /// Resolves the destination from either a posted id or the typed location number, and
        /// accepts it only when the search returns exactly one location.
        /// </summary>
        protected void btnValidateLocation_Click(object sender, EventArgs e)
        {
            string idLocation;
            try
            {
                // A posted argument is used only when it is non-empty and the call did not come
                // from the page itself. When Page_Load calls this handler with sender = this, it
                // always uses hdnDestinationId.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != ""
                    && !sender.Equals(this))
                    idLocation = Request.Params[postEventArgumentID].Trim();
                else
                    idLocation = hdnDestinationId.Value;

                // When both the id and the typed number are empty, nothing is looked up and the
                // current display stays as it is.
                if (idLocation != string.Empty || txtLocationNumber.Text != string.Empty)
                {
                    LoginInfo login = getLoginInfo();
                    UbicacionBLL ubiBLL = new UbicacionBLL(login);
                    UbicacionFinder filter = new UbicacionFinder();
                    // A known id takes priority over the typed number. For example, id "15" with
                    // text "A-01" searches by IdUbicacion = 15 alone.
                    if (idLocation != string.Empty)
                        filter.IdUbicacion = int.Parse(idLocation);
                    else
                        filter.NumeroUbicacion = txtLocationNumber.Text.Trim();
                    // The company and culture are read from Session. A missing "IdCompania" or
                    // "culture" entry throws NullReferenceException, which the handler does not
                    // catch.
                    filter.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    filter.Culture = Session["culture"].ToString();

                    IList<Ubicacion> item = null;
                    try
                    {
                        // A validation error from the lookup leaves item null. That shows the
                        // error message and then falls through to the not-found message below.
                        item = ubiBLL.SelectWMSLocation(filter);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    // Zero matches and more than one match are handled the same way. For example,
                    // a number that matches two locations appends the not-found text, clears the
                    // box and leaves the previous destination id in the hidden field.
                    if (item != null && item.Count == 1)
                        Show_Destination(item[0]);
                    else
                    {
                        lblMessage.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtLocationNumber.Text;
                        txtLocationNumber.Text = string.Empty;
                        return;
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same resolution pattern as the location handler, but for a part. The result goes into
        /// txtPart and hdnPartId, which the grid loaders and btnSearch_Click read.
        /// </summary>
        protected void btnValidatePart_Click(object sender, EventArgs e)
        {
            string idPart;
            try
            {
                // Unlike the location handler, this accepts a posted argument that is an empty
                // string. An empty argument then falls through to a text search, or does nothing
                // when txtPart is also empty.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idPart = Request.Params[postEventArgumentID].Trim();
                else
                    idPart = hdnPartId.Value;

                if (idPart != string.Empty || txtPart.Text != string.Empty)
                {

                    LoginInfo login = getLoginInfo(); ;

                    ParteModeloFinder filter = new ParteModeloFinder();
                    if (idPart != string.Empty)
                        filter.IdParteModelo = int.Parse(idPart);
                    else
                        filter.NumeroCompania = txtPart.Text.Trim();

                    filter.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    filter.Culture = Session["culture"].ToString();
                    IList<Parte> item = null;

                    try
                    {
                        ParteBLL blParte = new ParteBLL(login);
                        item = blParte.Select(filter);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (item != null && item.Count == 1)
                    {
                        // The box is rewritten with the catalog number, so a text search shows the
                        // canonical value. The id comes from IdCatalog through Convert.ToInt32.
                        txtPart.Text = item[0].NumeroCompania;
                        hdnPartId.Value = Convert.ToInt32(item[0].IdCatalog).ToString();
                    }
                    else
                    {
                        // On no match, or on several, only the text is cleared. hdnPartId keeps
                        // any earlier value, which the grid filters will still use.
                        txtPart.Text = string.Empty;
                        lblMessage.Text += LocRM.GetString("ParteNFound");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same resolution pattern as the part handler, run through ModeloBLL. It fills txtModel
        /// and hdnModelId.
        /// </summary>
        protected void btnValidateModel_Click(object sender, EventArgs e)
        {
            string idModel;
            try
            {
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idModel = Request.Params[postEventArgumentID].Trim();
                else
                    idModel = hdnModelId.Value;

                if (idModel != string.Empty || txtModel.Text != string.Empty)
                {
                    LoginInfo login = getLoginInfo(); ;


                    ParteModeloFinder filter = new ParteModeloFinder();
                    if (idModel != string.Empty)
                        filter.IdParteModelo = int.Parse(idModel);
                    else
                        filter.NumeroCompania = txtModel.Text.Trim();
                    filter.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    filter.Culture = Session["culture"].ToString();

                    IList<Modelo> item = null;
                    try
                    {
                        ModeloBLL blModelo = new ModeloBLL(login);
                        item = blModelo.Select(filter);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (item != null && item.Count == 1)
                    {
                        txtModel.Text = item[0].NumeroCompania;
                        // The model id is taken from IdCatalog, just as for parts. Both are stored
                        // as plain integer strings so the loaders can int.Parse them.
                        hdnModelId.Value = Convert.ToInt32(item[0].IdCatalog).ToString();
                    }
                    else
                    {
                        txtModel.Text = string.Empty;

                        lblMessage.Text += LocRM.GetString("ModeloNFound");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Resolves a reception by posted id, hidden id or typed number through
        /// ReceptionBLL.SelectHeader, and requires exactly one header to match.
        /// </summary>
        protected void btnValidateReception_Click(object sender, EventArgs e)
        {
            string idReception;
            try
            {
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idReception = Request.Params[postEventArgumentID].Trim();
                else
                    idReception = hdnReceptionId.Value;


                if (idReception != string.Empty || txtReception.Text != string.Empty)
                {
                    LoginInfo login = getLoginInfo();
                    ReceptionFinder filter = new ReceptionFinder();
                    if (idReception != string.Empty)
                        filter.IdReception = int.Parse(idReception);
                    else
                        filter.ReceptionNumber = txtReception.Text.Trim();
                    // The reception search is limited to the session company. The location chosen
                    // above is not added to this filter; it reaches the reception popup only
                    // through its URL.
                    filter.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    filter.Culture = Session["culture"].ToString();
                    IList<Reception> item = null;

                    try
                    {
                        ReceptionBLL blReception = new ReceptionBLL(login);
                        item = blReception.SelectHeader(filter);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (item != null && item.Count == 1)
                    {
                        // The box shows the reception's Number, and the hidden field keeps the id
                        // that the grid loaders filter on.
                        txtReception.Text = item[0].Number;
                        hdnReceptionId.Value = Convert.ToInt32(item[0].IdReception).ToString();
                    }
                    else
                    {
                        txtReception.Text = string.Empty;
                        // This text comes from the typed Resources class rather than LocRM. That
                        // is why it does not depend on the AppStrings resource name.
                        lblMessage.Text += Resources.SupplyTrack.ReceptionNotFound;
                    }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Carga el GridView de Merchandise sin empaque
        /// </summary>
        protected void LoadGridChangeWithoutPackage()
        {
            // Binds both grids for goods without a package. With no location, or after a
            // validation error, the grids get an empty list, which clears rows left from an
            // earlier search.
            LoginInfo login = getLoginInfo();
            IList<ReceptionDetail> detailsList = new List<ReceptionDetail>();
            if ((int)ViewState["idLocation"] != -1)
            {
                ReceptionDetailBLL blDetail = new ReceptionDetailBLL(login);
                ReceptionDetailFinder detailFilter = new ReceptionDetailFinder();
                detailFilter.Culture = login.Culture;
                detailFilter.IdLocation = (int)ViewState["idLocation"];

                // Each optional filter is applied only when its hidden field is non-empty. Those
                // fields are set by the validate handlers and are emptied only by clean().
                if (hdnPartId.Value != string.Empty)
                    detailFilter.IdPartModel = int.Parse(hdnPartId.Value);
                if (hdnModelId.Value != string.Empty)
                    detailFilter.IdPartModel = int.Parse(hdnModelId.Value);
                if (hdnReceptionId.Value != string.Empty)
                    detailFilter.IdReception = int.Parse(hdnReceptionId.Value);
                detailFilter.Assigned = true;
                try
                {
                    detailsList = blDetail.Select(detailFilter);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            // Both grids share one list, so row n of the fixed grid and row n of the content grid
            // describe the same detail. The PreRender scripts depend on this.
            grdChangeWithoutPackageFC.DataSource = grdChangeWithoutPackageContent.DataSource = detailsList;
            grdChangeWithoutPackageFC.DataBind();
            // The footer appears only for more than ten rows. For example, 11 details show it and
            // 10 do not.
            grdChangeWithoutPackageContent.ShowFooter = detailsList.Count > 10;
            grdChangeWithoutPackageContent.DataBind();
        }

        /// <summary>
        /// Carga el GridView del Merchandise con empaque
        /// </summary>
        protected void LoadGridChangePackage()
        {
            // Builds the package filter from the same hidden fields and the disaggregate checkbox.
            // It queries and binds only when a location is set, so with no location the package
            // grids keep their previous binding.
            LoginInfo login = getLoginInfo();
            BLPackageBLL blPackage = new BLPackageBLL(login);
            BLPackageFinder filter = new BLPackageFinder();
            filter.Culture = login.Culture;
            filter.IdLocation = (int)ViewState["idLocation"];
            if (hdnPartId.Value != string.Empty)
                filter.IdPart = int.Parse(hdnPartId.Value);
            if (hdnModelId.Value != string.Empty)
                filter.IdModel = int.Parse(hdnModelId.Value);
            if (hdnReceptionId.Value != string.Empty)
                filter.IdReception = int.Parse(hdnReceptionId.Value);
            // When this is checked, packages come back split by identifier.
            // grdChangeWithoutPackage_RowDataBound then skips binding the nested identifier grid
            // and shows the data panel instead.
            filter.DisagregateIdentifiers = ckbChangeDisaggregate.Checked;

            filter.IdCargoRelease = 0;
            filter.IdWWithdrawal = 0;
            filter.Assigned = true;

            filter.WMSReceived = true;
            filter.WMSNew = true;

            IList<BLPackage> listBLPackage = new List<BLPackage>();
            if ((int)ViewState["idLocation"] != -1)
            {
                try
                {
                    listBLPackage = blPackage.SelectForUnpacking(filter);
                    foreach (BLPackage item in listBLPackage)
                    {
                        // A package with exactly one identifier gets that identifier's number and
                        // serial copied onto it, so the row can show them without opening the
                        // nested list.
                        if (item.LstPackageIdentifier.Count == 1)
                        {
                            item.Identifier = item.LstPackageIdentifier[0].Number;
                            item.SerialNumber = item.LstPackageIdentifier[0].SerialNumber;
                        }
                    }

                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // The fixed grid and the content grid share the list and are bound together, which
                // keeps the row pairing used for alignment and by RowCommand indexes.
                grdChangePackageFC.DataSource = grdChangePackageContent.DataSource = listBLPackage;
                grdChangePackageFC.DataBind();
                grdChangePackageContent.ShowFooter = listBLPackage.Count > 10;
                grdChangePackageContent.DataBind();
            }
        }


        /// <summary>
        /// Runs the search. Typed values that have not been resolved yet are validated first, so
        /// their hidden ids exist before the loaders build their filters.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // These are turned on before validation, so the results panel and unpack button
                // show even when a lookup then reports not found.
                btnGlobalUnpack.Enabled = pnlFirst.Visible = true;
                // Text with an empty hidden id means the user typed without validating. Text with
                // an id already present is trusted as it stands and is not looked up again.
                if (txtModel.Text != string.Empty && hdnModelId.Value == string.Empty)
                    btnValidateModel_Click(btnValidateModel, new EventArgs());
                if (txtPart.Text != string.Empty && hdnPartId.Value == string.Empty)
                    btnValidatePart_Click(btnValidatePart, new EventArgs());
                if (txtReception.Text != string.Empty && hdnReceptionId.Value == string.Empty)
                    btnValidateReception_Click(btnValidateReception, new EventArgs());
                LoadGridChangeWithoutPackage();
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only the package grids depend on the checkbox, so the goods without a package grid is
        /// not reloaded.
        /// </summary>
        protected void ckbChangeDisaggregate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resets the page to "no location": ViewState goes back to -1 and the hidden ids go to
        /// empty strings, so neither loader applies a filter.
        /// </summary>
        protected void clean()
        {
            Table1.Visible = Table2.Visible = false;
            ViewState["idLocation"] = -1;
            txtLocationNumber.Text = string.Empty; lbl_Number.Text = string.Empty; lbl_CompanyName.Text = string.Empty;
            lbl_Type.Text = string.Empty; lbl_Address.Text = string.Empty; lbl_CityZipCode.Text = string.Empty;
            lbl_Estate.Text = string.Empty; lbl_Country.Text = string.Empty; hdnDestinationId.Value = string.Empty;
            txtPart.Text = string.Empty; hdnPartId.Value = string.Empty; txtModel.Text = string.Empty;
            hdnModelId.Value = string.Empty; txtReception.Text = string.Empty; hdnReceptionId.Value = string.Empty;
        }

        /// <summary>
        /// One RowDataBound handler is shared by several grids, and the sender's ID decides what
        /// applies. The fixed grids get a pending-state highlight, and the package content grid
        /// gets its nested identifier list and the visibility of its panels.
        /// </summary>
        protected void grdChangeWithoutPackage_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The security object is created for each bound row, so the role check runs once per
            // row.
            SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The flag comes from a hidden label and must parse as a bool. Text other than
                    // "True" or "False" throws FormatException, which the
                    // SupplyTrackValidationException catch does not handle.
                    if (((sender as GridView).ID == "grdChangeWithoutPackageFC"
                        || (sender as GridView).ID == "grdChangePackageFC")
                        && !bool.Parse((e.Row.FindControl("lblLORMETOComplete") as Label).Text))
                    {
                        // Red on the first cell, plus a tooltip on the reception number, marks
                        // rows whose flag is false.
                        e.Row.Cells[0].Style.Add("color", " #FF0000");
                        (e.Row.FindControl("lblReceptionNumber") as Label).ToolTip = LocRM.GetString("PendingLORMETORegister");
                    }

                    if ((sender as GridView).ID == "grdChangePackageContent")
                    {
                        Button btnUnpack = (e.Row.FindControl("btnUnpack") as Button);
                        // The per-row unpack button uses the same role code as the global unpack
                        // button in Page_Load.
                        btnUnpack.Visible = security.IsInRole("1251");

                        // In non-disaggregated mode each package row binds its own nested grid
                        // from the package's LstPackageIdentifier.
                        if (!ckbChangeDisaggregate.Checked)
                        {
                            GridView grdIdentifiers = (e.Row.FindControl("grdIdentifiers") as GridView);

                            grdIdentifiers.DataSource = (e.Row.DataItem as BLPackage).LstPackageIdentifier;

                            grdIdentifiers.DataBind();

                            // With a single page there is nothing to filter, so the footer inputs
                            // and the filter button are hidden. Otherwise the filter button
                            // carries the row index that grdChangePackage_RowCommand uses to find
                            // this row.
                            if (grdIdentifiers.PageCount == 1)
                            {
                                grdIdentifiers.FooterRow.Visible = false;
                                (e.Row.FindControl("btnFilter") as Button).Visible = false;
                            }
                            else
                                (e.Row.FindControl("btnFilter") as Button).CommandArgument = e.Row.RowIndex.ToString();

                            (e.Row.FindControl("btnUnpack") as Button).CommandArgument = e.Row.RowIndex.ToString();

                        }

                        // Rows.Count counts only the nested grid's current page. One identifier
                        // shows the data panel directly, zero identifiers hide all three controls,
                        // and several identifiers keep the markup's default visibility with the
                        // See button.
                        if ((e.Row.FindControl("grdIdentifiers") as GridView).Rows.Count == 1 || ckbChangeDisaggregate.Checked)
                        {
                            (e.Row.FindControl("pnlData") as Panel).Visible = true;

                            (e.Row.FindControl("btnSee") as Button).Visible = false;

                            (e.Row.FindControl("pnlIdentifier") as Panel).Visible = false;
                        }
                        else
                        {
                            if ((e.Row.FindControl("grdIdentifiers") as GridView).Rows.Count == 0)
                            {
                                e.Row.FindControl("pnlIdentifier").Visible = (e.Row.FindControl("btnSee") as Button).Visible
                                    = (e.Row.FindControl("pnlData") as Panel).Visible = false;
                            }
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns the active identifiers of one package. After a validation error it shows the
        /// message and returns an empty list, so callers can loop without a null check.
        /// </summary>
        protected IList<PackageIdentifier> BuscaLista(int IdBLPackage)
        {
            PackageIdentifierFinder filter = new PackageIdentifierFinder();
            filter.IdBLPackage = IdBLPackage;
            filter.Active = true;
            filter.IdIdentifierP = 0;
            PackageIdentifierBLL idBLL = new PackageIdentifierBLL(getLoginInfo());
            try
            {
                return idBLL.Select(filter);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return new List<PackageIdentifier>();
        }

        /// <summary>
        /// Paging the nested grid queries the identifiers again, because a GridView does not keep
        /// its DataSource across postbacks. The package id comes from the enclosing outer row
        /// through NamingContainer.
        /// </summary>
        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView grid = (GridView)sender;
            grid.PageIndex = e.NewPageIndex;
            grid.DataSource = BuscaLista(int.Parse(((Label)(grid.NamingContainer as GridViewRow).FindControl("lblIdBLPackage")).Text));
            grid.DataBind();
        }

        /// <summary>
        /// Unpacks whole packages. For each checked outer row on the current page, every active
        /// identifier of that package is collected, then all of them are passed to DestroyPackages
        /// in one call.
        /// </summary>
        protected void btnGlobalUnpack_Click(object sender, EventArgs e)
        {
            try
            {
                IList<int> listIdentifiers = new List<int>();
                // GridView.Rows holds only the current page, so checked packages on other pages
                // are not included. With nothing checked, an empty list is passed on.
                foreach (GridViewRow r in grdChangePackageContent.Rows)
                    if ((r.FindControl("ckbUnpack") as CheckBox).Checked)
                    {
                        IList<PackageIdentifier> list = BuscaLista(int.Parse(((Label)r.FindControl("lblIdBLPackage")).Text));
                        foreach (PackageIdentifier item in list)
                        {
                            listIdentifiers.Add(item.IdPackageIdentifier);
                        }
                    }
                LoginInfo login = getLoginInfo();
                PackageIdentifierBLL pkiBLL = new PackageIdentifierBLL(login);
                // A validation error here skips the reload, so the grids stay as they were and the
                // message is shown.
                pkiBLL.DestroyPackages(listIdentifiers);
                LoadGridChangeWithoutPackage();
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles commands from inside the package content grid. CommandArgument holds the outer
        /// row index that grdChangeWithoutPackage_RowDataBound stored, and that index is used to
        /// reach the row's nested identifier grid.
        /// </summary>
        protected void grdChangePackage_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                LoginInfo login = getLoginInfo();
                GridView grid;

                // A "Page" command's argument is a page name or number rather than a row index, so
                // it is excluded before the index conversion.
                if (e.CommandName != "Page")
                    grid = grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;

                if (e.CommandName.Equals("FilterIdentifier"))
                {
                    grid = grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;
                    // The footer text boxes are read only when the nested grid has rows. With no
                    // rows, an empty filter is used.
                    string numberTxt = grid.Rows.Count > 0 ? (grid.FooterRow.FindControl("txtNumber") as TextBox).Text : "";
                    string serNumberTxt = grid.Rows.Count > 0 ? (grid.FooterRow.FindControl("txtSerialNumber") as TextBox).Text : "";

                    PackageIdentifierFinder filter = new PackageIdentifierFinder();
                    PackageIdentifierBLL piBLL = new PackageIdentifierBLL(login);
                    filter.IdBLPackage = int.Parse((grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage") as Label).Text);

                 
                    // The filter applies the identifier number together with the package id.
                    filter.Number = numberTxt;

                    try
                    {
                        grid.DataSource = piBLL.Select(filter);
                        grid.DataBind();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }

                if (e.CommandName.Equals("UnpackIdentifier"))
                {
                    // Unpacks only the identifiers checked in this row's nested grid, taking ids
                    // from each row's hidden label. Unchecked identifiers stay in the package.
                    IList<int> listIdentifiers = new List<int>();
                    grid = grdChangePackageContent.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;
                    foreach (GridViewRow r in grid.Rows)
                        if ((r.FindControl("ckbUnpack") as CheckBox).Checked)
                            listIdentifiers.Add(int.Parse((r.FindControl("lblIdPackageIdentifier") as Label).Text));

                    try
                    {
                        PackageIdentifierBLL pkiBLL = new PackageIdentifierBLL(login);
                        pkiBLL.DestroyPackages(listIdentifiers);
                        LoadGridChangeWithoutPackage();
                        LoadGridChangePackage();
                        // Refreshes the update panel so the rebound grids appear in the partial
                        // response.
                        UdPWMSRelocation.Update();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                }


            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The fixed and content package grids are kept on the same page index so their rows stay
        /// paired. For example, moving to page 2 sets both to index 1 before the reload.
        /// </summary>
        protected void grdChangePackageFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grid = (GridView)sender;
                grid.PageIndex = grdChangePackageContent.PageIndex = e.NewPageIndex;
                LoadGridChangePackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same paging rule for the goods without a package pair; both PageIndex values are set
        /// before the reload.
        /// </summary>
        protected void grdChangeWithoutPackageFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                GridView grid = (GridView)sender;
                grid.PageIndex = grdChangeWithoutPackageContent.PageIndex = e.NewPageIndex;
                LoadGridChangeWithoutPackage();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// After binding, registers a startup script that calls igualarows once for each index from
        /// 0 to Rows.Count. For example, 12 rows give 13 calls, passing both grids' client ids.
        /// Errors show in an alert.
        /// </summary>
        protected void grdChangeWithoutPackageContent_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdChangeWithoutPackageFC.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(UdPWMSRelocation, typeof(System.Web.UI.Page), "grdChangeWithoutPackageContent",
                        "try{for (var j = 0; j < " + (grdChangeWithoutPackageContent.Rows.Count + 1).ToString() +
                    "; j++) {igualarows(j, '" + grdChangeWithoutPackageFC.ClientID.ToString() +
                    "','" + grdChangeWithoutPackageContent.ClientID.ToString() +
                        "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same startup script for the package pair. It is registered only when the fixed grid has
        /// rows, under its own key so it does not replace the other pair's script.
        /// </summary>
        protected void grdChangePackageContent_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdChangePackageFC.Rows.Count > 0)
                    ScriptManager.RegisterStartupScript(UdPWMSRelocation, typeof(System.Web.UI.Page), "grdChangePackageContent",
                        "try{for (var j = 0; j < " + (grdChangePackageContent.Rows.Count + 1).ToString() +
                    "; j++) {igualarows(j, '" + grdChangePackageFC.ClientID.ToString() +
                    "','" + grdChangePackageContent.ClientID.ToString() +
                    "');}}catch(ex){alert(ex.message);}", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

    }
}
