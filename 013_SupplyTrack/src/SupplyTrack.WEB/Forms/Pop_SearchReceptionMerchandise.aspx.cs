/*
 * Runs a popup that searches goods pending warehouse receipt at one location and records what the
 * user receives against a WMS reception. Page_Load resolves the location and reception from the
 * query string into ViewState, fills the labels, the location header and the YMS location tree,
 * and sets every search hidden field to -1. btnSearch_Click then binds two pairs of side-by-side
 * grids: loose packing-list lines (grd1_3/grdTransit) and packages (grd2_3/grdPackageinTransit).
 * Checked rows survive paging in two ways: lines as JSON snapshots in ViewState under "Paginando",
 * and packages as GridViewRow lists in Session. btnApply_Click merges checked rows from the
 * visible page and from those stores, enforces the single-invoice rule, updates the reception and
 * closes the popup by posting back its opener, while static page methods resolve typed search
 * numbers to ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web.Services;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{

    public partial class Pop_SearchReceptionMerchandise : SupplyTrackPage
    {
        /// <summary>
        /// Each entry is a JSON array holding one GrdDetail snapshot of a checked grdTransit row
        /// from a page the user has left, identified by its DataItemIndex. grd1_3_PageIndexChanging
        /// stores the list in ViewState under "Paginando" and Page_Load restores it on every
        /// postback, so the handlers that read it rely on Page_Load having run first.
        /// </summary>
        List<String> Cadenas = new List<String>();

        /// <summary>
        /// Resource lookup for the strings named by the AppStrings setting. It is created anew in
        /// Page_Load on each request, so every event handler that calls GetString depends on that
        /// step of the page lifecycle having run before it.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Turns a snapshot list into the JSON string kept in Cadenas; every caller here passes a
        /// list with exactly one GrdDetail.
        /// </summary>
        private static string Serializar(List<GrdDetail> DetailList)
        {
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string output = serializer.Serialize(DetailList);
            return output;
        }

        /// <summary>
        /// Reverses Serializar. Callers read only element 0, so each stored string must hold at
        /// least one GrdDetail or the indexing throws.
        /// </summary>
        private static List<GrdDetail> Deserializar(string grdArchivo)
        {
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            List<GrdDetail> grdDetail = serializer.Deserialize<List<GrdDetail>>(grdArchivo);
            return grdDetail;
        }

        /// <summary>
        /// Scratch holder for the snapshot built in grd1_3_PageIndexChanging; it is serialized at
        /// once into Cadenas.
        /// </summary>
        List<GrdDetail> _grdDetail;

        /// <summary>
        /// Location id used for the storehouse lookups. A value in ViewState, which Page_Load and
        /// loadlocation set, wins over the query string. Any result of zero or below is normalised
        /// to -1, so idLocation=0 in the query yields -1. A non-numeric query value makes int.Parse
        /// throw when ViewState is empty.
        /// </summary>
        protected int IdLocation
        {
            get
            {
                string idLocation = Request.QueryString["idLocation"];
                object viewState = this.ViewState["idLocation"];
                if (viewState == null)
                {
                    // With nothing in ViewState the query value is parsed; a missing or empty
                    // value becomes -1 before the range check.
                    viewState = int.Parse(!String.IsNullOrEmpty(idLocation) ? idLocation : "-1");
                }
                int i = (int)viewState;
                return i > 0 ? i : -1;
            }
            // Stores -1 for any non-positive value, so readers only ever see a positive id or -1.
            set
            {
                this.ViewState["idLocation"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Reads the company setting on every access, without caching. When true, the storehouse
        /// dropdowns are limited to default storehouses, and a search first requires that the
        /// location has one.
        /// </summary>
        protected bool DefaultStorehouse
        {
            get
            {
                LoginInfo objLoginInfo = getLoginInfo();
                Settings objSettings = new Settings(objLoginInfo.IdCompany);
                SettingsBLL objSettingsBLL = new SettingsBLL(objLoginInfo);
                return objSettingsBLL.SelectDefaultStorehouse(objLoginInfo.IdCompany);
            }
        }

        /// <summary>
        /// Runs on every request before the event handlers. It sets the thread cultures from the
        /// session, builds LocRM and reloads the paged snapshots into Cadenas, which is why the
        /// handlers can use both. Only the first request does the permission checks, the ViewState
        /// seeding and the initial loads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Para que ingrese en el idioma correcto
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["Culture"].ToString());
            // Session["Culture"] must be present, or ToString throws before anything else runs.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["Culture"].ToString());
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // Restores the snapshots saved by grd1_3_PageIndexChanging. Without this, lines
            // checked on other pages would be unknown to btnApply_Click and
            // grdTransit_RowDataBound.
            if (this.ViewState["Paginando"] != null)
            {
                Cadenas = (List<String>)this.ViewState["Paginando"];
            }
            // The message label is cleared on each request, so a message shows only in the
            // response that set it.
            lblMessage.Text = String.Empty;
            if (!this.IsPostBack)
            {
                // Users without the first role are redirected to the no-access page. The second
                // role only decides whether the receive button is visible.
                SecurityBLL sec = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!sec.IsInRole("860")) Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                this.btnApply.Visible = sec.IsInRole("859");
                // Both ids are parsed from the query string once and kept in ViewState, with -1
                // meaning absent; a non-numeric value throws here. loadlocation may replace
                // idLocation with the reception's own location.
                this.ViewState["idWMSReception"] = Request.QueryString["idWMSReception"] != null ? int.Parse(Request.QueryString["idWMSReception"]) : -1;
                this.ViewState["idLocation"] = Request.QueryString["idLocation"] != null ? int.Parse(Request.QueryString["idLocation"]) : -1;
                // The order matters. LoadLabels writes default captions that loadlocation then
                // overrides for YMS locations. loadlocation may also fill idLocation from the
                // reception before LoadCombos reads it to build the YMS tree.
                LoadLabels();
                loadlocation();
                LoadCombos();
                // Every search filter starts at -1, meaning no filter. LoadPackagesInTransit and
                // loadTransitMerchandiseGrid int.Parse each of these fields, so each must always
                // hold an integer.
                hdnIdTransportDocument.Value = "-1";
                hdnIdPackingList.Value = "-1";
                hdnIdPurchaseInvoice.Value = "-1";
                hdnIdSaleInvoice.Value = "-1";
                hdnIdPurchaseOrder.Value = "-1";
                hdnIdSaleOrder.Value = "-1";
                hdnIdPart.Value = "-1";
                hdnIdModel.Value = "-1";
                hdnIdSupplier.Value = "-1";
                hdnIdCustomer.Value = "-1";
                hdnIdBLMaster.Value = "-1";
                hdnIdRelease.Value = "-1";
                // Receiving starts enabled only when a reception id was passed; btnSearch_Click
                // and the two grid loaders set it again later.
                btnApply.Enabled = !((int)this.ViewState["idWMSReception"] == -1);
                if (Request.QueryString["IdTrackingNumber"] != null)
                {
                    // A tracking number in the query string pre-selects that transport document
                    // and runs the search at once. validateWaybillNumber returns a one-element
                    // array when nothing matches, so Length > 1 is the success test: val[0] is the
                    // document id and val[1] its waybill number.
                    string[] val = validateWaybillNumber("", int.Parse(Request.QueryString["IdTrackingNumber"]));
                    if (val.Length > 1)
                    {
                        this.txtWayBillNumber.Value = val[1];
                        this.hdnIdTransportDocument.Value = val[0];
                    }
                    btnSearch_Click(null, new EventArgs());
                }
                // A newly opened popup must not inherit package checks that an earlier visit saved
                // in Session.
                if (Session["grdPackageinTransit_CHECKED_ITEMS"] != null)
                    Session.Remove("grdPackageinTransit_CHECKED_ITEMS");
            }
        }
        /// <summary>
        /// Builds the login context straight from the session keys culture, Login and IdCompania.
        /// Each key must be present and IdCompania must be numeric, or this throws.
        /// </summary>
        protected SupplyTrack.Objects.LoginInfo login()
        {
            LoginInfo objLoginInfo = new LoginInfo();
            objLoginInfo.Culture = Session["culture"].ToString();
            objLoginInfo.Login = Session["Login"].ToString();
            objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            return objLoginInfo;
        }

        /// <summary>
        /// Sets captions from LocRM and the shared resources, and applies the visibility rules.
        /// Column indexes are fixed positions in the markup's column lists, so adding or reordering
        /// columns there means renumbering them here.
        /// </summary>
        protected void LoadLabels()
        {
            this.lblTitulo.InnerText = LocRM.GetString("RecepcionAlmacen");
            this.lblNumber.Text = LocRM.GetString("Numero");
            this.lblCompanyName.Text = LocRM.GetString("RazonSocial");
            this.lblLocation.Text = LocRM.GetString("Ubicacion");
            this.lblType.Text = LocRM.GetString("Tipo");
            this.lblAddress.Text = LocRM.GetString("Domicilio");
            this.lblCityZipCode.Text = LocRM.GetString("Ciudad") + " / " + LocRM.GetString("CP");
            this.lblEstate.Text = LocRM.GetString("Estado");
            this.lblCountry.Text = LocRM.GetString("Pais");
            this.lblReceiveBy.Text = LocRM.GetString("RecibirPor");
            this.lblYMSLocation.Text = LocRM.GetString("YMSLocation");
            this.lblGuide.Text = LocRM.GetString("NoGuia");
            this.lblEquipment.Text = LocRM.GetString("Equipo");
            this.lblBuyInvoice.Text = LocRM.GetString("PurchaseInvoice");
            this.lblSellInvoice.Text = LocRM.GetString("FacturaVenta");
            this.lblBuyOrder.Text = LocRM.GetString("OrdenCompra");
            this.lblSellOrder.Text = LocRM.GetString("OrdenVenta");
            this.lblPart.Text = LocRM.GetString("Parte");
            this.lblModel.Text = LocRM.GetString("Modelo");
            this.lblSupplier.Text = LocRM.GetString("Proveedor");
            this.lblCustomer.Text = LocRM.GetString("Cliente");
            this.lblPackageInTransit.Text = LocRM.GetString("PaquetesTransito");
            this.lblTransitTittle.Text = LocRM.GetString("MercanciaTransito");
            this.btnApply.Text = LocRM.GetString("Recibir");

            this.grd1_3.Columns[0].HeaderText = LocRM.GetString("NoGuia");
            this.grdTransit.Columns[0].HeaderText = LocRM.GetString("YMSLocation");
            // The WMSFieldsVisible setting is fetched anew for each use. When true, grd1_3 shows
            // its first two columns and pages, and grdTransit's own pager is hidden. When false,
            // grd1_3's table row is hidden, grdTransit shows its pager and its container is
            // widened to 900px.
            this.grd1_3.Columns[1].Visible = this.grd1_3.Columns[0].Visible = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSFieldsVisible").BoolResult;
            this.grd1_3.AllowPaging = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSFieldsVisible").BoolResult;
            this.grdTransit.PagerSettings.Visible = !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSFieldsVisible").BoolResult;
            if (!new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSFieldsVisible").BoolResult)
            {
                this.tr_grd1_3.Visible = false;
                this.grid1_4.Style["width"] = "900px";
            }
            this.grdTransit.Columns[9].HeaderText = Resources.SupplyTrack.TrackingNumber;
            this.grdTransit.Columns[10].HeaderText = Resources.SupplyTrack.ControlNumber;
            this.grdTransit.Columns[11].HeaderText = Resources.SupplyTrack.CountryOfOrigins;
            this.grdTransit.Columns[12].HeaderText = Resources.SupplyTrack.Package;
            this.grdTransit.Columns[13].HeaderText = Resources.SupplyTrack.Bundles;
            this.grdTransit.Columns[14].HeaderText = Resources.SupplyTrack.WeightInKg;
            this.grdTransit.Columns[15].HeaderText = Resources.SupplyTrack.PercentWeight;
            this.grdTransit.Columns[17].HeaderText = LocRM.GetString("Equipo");
            this.grdTransit.Columns[18].HeaderText = LocRM.GetString("CantidadporEmpaque");
            this.grdTransit.Columns[19].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            this.grdTransit.Columns[20].HeaderText = LocRM.GetString("Empaque");
            // The four packaging and release columns follow the same setting as grd1_3.
            this.grdTransit.Columns[21].Visible = this.grdTransit.Columns[20].Visible = this.grdTransit.Columns[19].Visible = this.grdTransit.Columns[18].Visible = new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSFieldsVisible").BoolResult;
            this.grdTransit.Columns[16].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            this.grdTransit.Columns[2].HeaderText = LocRM.GetString("Orden");
            this.grdTransit.Columns[21].HeaderText = Resources.SupplyTrack.Release;
            this.grdTransit.Columns[3].HeaderText = LocRM.GetString("Factura");
            this.grdTransit.Columns[4].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            this.grdTransit.Columns[5].HeaderText = LocRM.GetString("Descripcion");
            this.grdTransit.Columns[6].HeaderText = LocRM.GetString("CantidadEmbarcada");
            this.grdTransit.Columns[7].HeaderText = LocRM.GetString("UMC");
            this.grdTransit.Columns[8].HeaderText = LocRM.GetString("CantidadRecibida");
            this.grdTransit.Columns[22].HeaderText = LocRM.GetString("EstatusInicial");
            this.grdTransit.Columns[23].HeaderText = LocRM.GetString("Recibir");
            // The receive-and-inspect column shows only for one role; grdTransit_RowDataBound
            // applies the same role to the inspection checkboxes.
            this.grdTransit.Columns[23].Visible = new SecurityBLL(getLoginInfo()).IsInRole("1475");

            this.grd2_3.Columns[0].HeaderText = LocRM.GetString("NoGuia");
            this.grdPackageinTransit.Columns[0].HeaderText = LocRM.GetString("YMSLocation");
            this.grdPackageinTransit.Columns[1].HeaderText = LocRM.GetString("Equipo");
            this.grdPackageinTransit.Columns[2].HeaderText = LocRM.GetString("Quantity");
            this.grdPackageinTransit.Columns[3].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            this.grdPackageinTransit.Columns[4].HeaderText = LocRM.GetString("Empaque");
            // Column 5 of the package grid hosts a nested detail grid, so its header is a
            // hand-built HTML table of eleven captioned cells with fixed widths. This text is
            // emitted as markup into the header cell, so every caption inserted here becomes part
            // of that HTML.
            this.grdPackageinTransit.Columns[5].HeaderText = "<div><table width=\"950px\" cellspacing=\"0\"> <tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\"><th scope=\"col\" width=\"80px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th> <th scope=\"col\" width=\"80px\">" + LocRM.GetString("Orden") + "</th> <th scope=\"col\" width=\"80px\">" + Resources.SupplyTrack.Release + "</th> <th scope=\"col\" width=\"80px\">" + LocRM.GetString("Factura") + "</th> <th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo") + "</th> <th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th> <th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th> <th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th> <th scope=\"col\" width=\"30px\">" + LocRM.GetString("UMC") + "</th> <th scope=\"col\" width=\"100px\">" + LocRM.GetString("CantidadRecibida") + "</th> <th scope=\"col\" width=\"100px\">" + LocRM.GetString("EstatusInicial") + "</th></tr></table></div>";
            this.grdPackageinTransit.Columns[6].HeaderText = LocRM.GetString("Recibir");
        }


        /// <summary>
        /// Fills the location header. With a positive idLocation it selects that location directly.
        /// Otherwise it loads the reception from ViewState and adopts the reception's IdLocation,
        /// writing it back to ViewState so later loaders filter on it.
        /// </summary>
        protected void loadlocation()
        {
            LoginInfo objLoginInfo = login();
            UbicacionBLL objUbicacionBLL = new UbicacionBLL(objLoginInfo);
            UbicacionFinder objUbicacionFinder = new UbicacionFinder();
            objUbicacionFinder.IdUbicacion = (int)this.ViewState["idLocation"];
            objUbicacionFinder.Culture = Session["culture"].ToString();
            IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
            try
            {
                if ((int)this.ViewState["idLocation"] > 0)
                    lstUbicacion = objUbicacionBLL.Select(objUbicacionFinder);
                else
                {
                    ReceptionBLL objReceptionBLL = new ReceptionBLL(objLoginInfo);
                    Reception objReception = new Reception();
                    try
                    {
                        objReception = objReceptionBLL.Select((int)this.ViewState["idWMSReception"]);
                        // A single chained assignment gives both ViewState and the finder the
                        // reception's location, so the Select that follows searches the right
                        // place.
                        this.ViewState["idLocation"] = objUbicacionFinder.IdUbicacion = objReception.IdLocation;
                        try
                        {
                            lstUbicacion = objUbicacionBLL.Select(objUbicacionFinder);
                        }
                        catch (SupplyTrackValidationException objException)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                        }
                    }
                    catch (SupplyTrackValidationException objException)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                    }
                }
            }
            catch (Exception exc)
            {
                // Messages that begin with "1" are treated as resource keys and localised. Any
                // other text is shown raw, behind a tier and method prefix. Messages are appended,
                // so several failures in one request stack up.
                if (exc.Message.StartsWith("1"))
                    lblMessage.Text += LocRM.GetString(exc.Message);
                else
                    lblMessage.Text += "Error - Tier:BLL; Location:Pop_SearchReceptionMerchandise.aspx.cs; Method:UbicacionBLL.Select;<br/>" + exc.Message + "<br/>";
            }
            // Only the first location returned is used. When none is found, the labels stay empty
            // and the YMS controls keep their markup defaults.
            if (lstUbicacion.Count > 0)
            {
                this.lbl_Number.Text = lstUbicacion[0].NumeroEntidad;
                this.lbl_CompanyName.Text = lstUbicacion[0].RazonSocial;
                this.lbl_Location.Text = lstUbicacion[0].NumeroUbicacion;
                this.lbl_Type.Text = lstUbicacion[0].TipoUbicacion;
                this.lbl_Address.Text = lstUbicacion[0].Domicilio;
                this.lbl_CityZipCode.Text = lstUbicacion[0].Ciudad + "/" + lstUbicacion[0].CP;
                this.lbl_Estate.Text = lstUbicacion[0].Estado;
                this.lbl_Country.Text = lstUbicacion[0].Pais;
                // The YMS column of both main grids shows only for YMS locations.
                this.grdTransit.Columns[0].Visible = this.grdPackageinTransit.Columns[0].Visible = lstUbicacion[0].YMS;
                // A newly created finder is used only to read the default of
                // IncludeDetailsWithoutTransportDocument. That default picks between two caption
                // keys for the search button at YMS locations; non-YMS locations get the same
                // caption either way.
                PackingListDetailFinder packingListFinder = new PackingListDetailFinder();
                if (!packingListFinder.IncludeDetailsWithoutTransportDocument)
                {
                    btnSearch.Text = LocRM.GetString(lstUbicacion[0].YMS ? "SearchYMSInventory" : "SearchShipmentsTransit");
                }
                else
                {
                    btnSearch.Text = LocRM.GetString(lstUbicacion[0].YMS ? "SearchForMaterials" : "SearchShipmentsTransit");
                }
                this.lblPackageInTransit.Text = LocRM.GetString(lstUbicacion[0].YMS ? "PackagesReceivedYMS" : "PaquetesTransito");
                this.lblTransitTittle.Text = LocRM.GetString(lstUbicacion[0].YMS ? "MerchandizeReceivedYMS" : "MercanciaTransito");
                // The YMS location picker and its text box are usable only at YMS locations.
                this.ddeYMSLocation.Enabled = lstUbicacion[0].YMS;
                this.txtYMSLocation.Enabled = lstUbicacion[0].YMS;

            }
        }

        /// <summary>
        /// Inserts one YMS location into the tree. Locations with no positive parent id go to the
        /// root. Others are attached under the node whose value equals the parent id, searching the
        /// given level and recursing into the children of every non-matching node. A location whose
        /// parent is not yet in the tree is not added anywhere, so the input must list parents
        /// before their children.
        /// </summary>
        protected void filltree(TreeView Tree, TreeNodeCollection ActualList, YMSLocation New)
        {
            // Locations that cannot receive, or hold no goods, get red text. The node value is
            // always the id, while the tooltip carries the id only for locations that can receive.
            TreeNode node = new TreeNode((New.CanRecive && New.WithGoods) ? New.Code : "<a style=\"color:Red;\">" + New.Code + "</a>", New.IdYMSLocation.ToString());
            node.ToolTip = New.CanRecive ? New.IdYMSLocation.ToString() : string.Empty;
            // SelectAction None means clicking a node raises no server event.
            node.SelectAction = TreeNodeSelectAction.None;

            if (New.IdYMSLocationP > 0)
            {
                foreach (TreeNode x in ActualList)
                {
                    if (x.Value.ToString() == New.IdYMSLocationP.ToString())
                    {
                        x.ChildNodes.Add(node);
                        x.Expanded = true;
                    }
                    else
                        filltree(Tree, x.ChildNodes, New);
                }
            }
            else
                Tree.Nodes.Add(node);
        }

        /// <summary>
        /// Rebuilds the YMS location tree for the current idLocation, limited to locations with
        /// goods. The tree is cleared and hdnYMSLocation reset to -1 first. An "all" node with
        /// value -1 then goes at the root ahead of the real locations, so -1 both means no filter
        /// and matches that node.
        /// </summary>
        protected void LoadCombos()
        {
            LoginInfo objLoginInfo = login();
            YMSLocationBLL objYMSLocationBLL = new YMSLocationBLL(objLoginInfo);
            YMSLocationFinder objYMSLocationFinder = new YMSLocationFinder();
            objYMSLocationFinder.IdLocation = (int)this.ViewState["idLocation"];
            objYMSLocationFinder.WithGoods = true;
            IList<YMSLocation> lstYMSLocation = new List<YMSLocation>();
            try
            {
                lstYMSLocation = objYMSLocationBLL.Select(objYMSLocationFinder);
                IList<YMSLocation> lstTemp = new List<YMSLocation>();
                this.tvYMSLocation.ShowLines = true;
                this.tvYMSLocation.Nodes.Clear();
                this.hdnYMSLocation.Value = "-1";

                TreeNode nodeAll = new TreeNode(LocRM.GetString("AllItemsCmb"), "-1");
                nodeAll.SelectAction = TreeNodeSelectAction.None;
                nodeAll.ToolTip = "-1";
                this.tvYMSLocation.Nodes.Add(nodeAll);

                // Each location goes through filltree in list order, which is why parents must
                // come before children.
                foreach (YMSLocation yarda in lstYMSLocation)
                    filltree(tvYMSLocation, tvYMSLocation.Nodes, yarda);
            }
            catch (Exception exc)
            {
                // Uses the same key-or-raw message rule as loadlocation, with a prefix that names
                // a different page.
                if (exc.Message.StartsWith("1"))
                    lblMessage.Text += LocRM.GetString(exc.Message);
                else
                    lblMessage.Text += "Error - Tier:BLL; Location:Pag_WMSReception.aspx.cs; Method:YMSLocationBLL.Select;<br/>" + exc.Message + "<br/>";
            }
        }

        /// <summary>
        /// Queries the packages pending WMS receipt that match the current filters. It binds them
        /// to both the left-hand grd2_3 and the main grdPackageinTransit, whose rows the PreRender
        /// script passes to a client function. Only SupplyTrackValidationException is caught here,
        /// so a FormatException from a non-integer hidden field propagates to the caller.
        /// </summary>
        protected void LoadPackagesInTransit()
        {
            try
            {
                LoginInfo objLoginInfo = login();
                BLPackageBLL objBLPackageBLL = new BLPackageBLL(objLoginInfo);
                BLPackageFinder objBLPackageFinder = new BLPackageFinder();
                objBLPackageFinder.IdDestinationLocation = (int)this.ViewState["idLocation"];
                // Every filter id comes from a hidden field that holds -1 when no value is chosen;
                // Page_Load and btnClearFields_Click reset them to that.
                objBLPackageFinder.IdYMSLocation = int.Parse(this.hdnYMSLocation.Value);
                objBLPackageFinder.IdTransportDocument = int.Parse(this.hdnIdTransportDocument.Value);
                objBLPackageFinder.IdPackingList = int.Parse(this.hdnIdPackingList.Value);
                // When no packing list id is chosen but an equipment number was typed, the number
                // itself becomes the filter. This pairs with validatePackingList, which always
                // returns -1 as its id.
                if (this.hdnIdPackingList.Value == "-1" && this.txtPackingListNumber.Value != String.Empty)
                    objBLPackageFinder.EquipmentNumber = this.txtPackingListNumber.Value;
                objBLPackageFinder.IdPurchaseInvoice = int.Parse(this.hdnIdPurchaseInvoice.Value);
                objBLPackageFinder.IdSaleInvoice = int.Parse(this.hdnIdSaleInvoice.Value);
                objBLPackageFinder.IdPurchaseOrder = int.Parse(this.hdnIdPurchaseOrder.Value);
                objBLPackageFinder.IdSaleOrder = int.Parse(this.hdnIdSaleOrder.Value);
                objBLPackageFinder.IdPart = int.Parse(this.hdnIdPart.Value);
                objBLPackageFinder.IdModel = int.Parse(this.hdnIdModel.Value);
                objBLPackageFinder.IdSupplier = int.Parse(this.hdnIdSupplier.Value);
                objBLPackageFinder.IdCustomer = int.Parse(this.hdnIdCustomer.Value);
                objBLPackageFinder.IdBLMaster = int.Parse(this.hdnIdBLMaster.Value);
                objBLPackageFinder.IdRelease = int.Parse(this.hdnIdRelease.Value);
                objBLPackageFinder.PendingForWMS = true;
                IList<BLPackage> lstObjBLPackage = new List<BLPackage>();
                try
                {
                    lstObjBLPackage = objBLPackageBLL.SelectPackageForWMS(objBLPackageFinder);
                    // A package with exactly one identifier has it copied to the top-level
                    // Identifier and SerialNumber. With zero or several, those stay as loaded and
                    // the flyout grid lists them.
                    foreach (BLPackage objTemp in lstObjBLPackage)
                    {
                        if (objTemp.LstPackageIdentifier.Count == 1)
                        {
                            objTemp.Identifier = objTemp.LstPackageIdentifier[0].Number;
                            objTemp.SerialNumber = objTemp.LstPackageIdentifier[0].SerialNumber;
                        }
                    }
                }
                catch (SupplyTrackValidationException objException)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                }
                // Both grids share one list, so their rows correspond one to one. The footer shows
                // only when there are more than ten packages.
                this.grd2_3.DataSource = this.grdPackageinTransit.DataSource = lstObjBLPackage;
                this.grd2_3.DataBind();
                this.grdPackageinTransit.ShowFooter = lstObjBLPackage.Count > 10;
                this.grdPackageinTransit.DataBind();
                // HeaderRow is null when the list is empty, which skips the storehouse dropdown.
                // With DefaultStorehouse the finder asks only for default storehouses. If none
                // come back, the header dropdown is hidden rather than left empty.
                if (this.grdPackageinTransit.HeaderRow != null)
                {
                    Storehouse storeFinder = new Storehouse();
                    StorehouseBLL storeBLL = new StorehouseBLL(objLoginInfo);
                    IList<Storehouse> storehouses = new List<Storehouse>();
                    storeFinder.IdLocation = this.IdLocation;
                    if (this.DefaultStorehouse)
                    {
                        storeFinder.IsDefault = true;
                    }
                    storehouses = storeBLL.Select(storeFinder);

                    DropDownList ddlStorehouses = this.grdPackageinTransit.HeaderRow.FindControl("ddlStorehousesAll") as DropDownList;
                    if (storehouses.Count > 0)
                    {
                        ddlStorehouses.DataSource = storehouses;
                        ddlStorehouses.DataBind();
                    }
                    else
                        ddlStorehouses.Visible = false;

                }
                // Enables receiving when this grid or the other one has rows. grdTransit.Rows
                // reflects whatever it was last bound to, so after btnSearch_Click the later check
                // in loadTransitMerchandiseGrid settles the final state.
                this.lblPackageInTransit.Visible = this.TablePackageinTransit.Visible = true;
                this.btnApply.Enabled = (lstObjBLPackage.Count > 0 || this.grdTransit.Rows.Count > 0);

            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern as LoadPackagesInTransit for loose packing-list lines, also
        /// filtered by the reception id, and binds grd1_3 and grdTransit from one list. Rebinding
        /// fires grdTransit_RowDataBound for each row, which restores snapshots from Cadenas.
        /// </summary>
        protected void loadTransitMerchandiseGrid()
        {
            try
            {
                LoginInfo objLoginInfo = login();
                PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(objLoginInfo);
                PackingListDetailFinder objPackingListDetailFinder = new PackingListDetailFinder();
                objPackingListDetailFinder.IdDestinationLocation = (int)this.ViewState["idLocation"];
                objPackingListDetailFinder.IdYMSLocation = int.Parse(this.hdnYMSLocation.Value);
                objPackingListDetailFinder.IdTransportDocument = int.Parse(this.hdnIdTransportDocument.Value);
                objPackingListDetailFinder.IdPackingList = int.Parse(this.hdnIdPackingList.Value);
                if (this.hdnIdPackingList.Value == "-1" && this.txtPackingListNumber.Value != String.Empty)
                    objPackingListDetailFinder.EquipmentNumber = this.txtPackingListNumber.Value;
                objPackingListDetailFinder.IdPurchaseInvoice = int.Parse(this.hdnIdPurchaseInvoice.Value);
                objPackingListDetailFinder.IdSaleInvoice = int.Parse(this.hdnIdSaleInvoice.Value);
                objPackingListDetailFinder.IdPurchaseOrder = int.Parse(this.hdnIdPurchaseOrder.Value);
                objPackingListDetailFinder.IdSaleOrder = int.Parse(this.hdnIdSaleOrder.Value);
                objPackingListDetailFinder.IdPart = int.Parse(this.hdnIdPart.Value);
                objPackingListDetailFinder.IdModel = int.Parse(this.hdnIdModel.Value);
                objPackingListDetailFinder.IdSupplier = int.Parse(this.hdnIdSupplier.Value);
                objPackingListDetailFinder.IdCustomer = int.Parse(this.hdnIdCustomer.Value);
                objPackingListDetailFinder.IdBLMaster = int.Parse(this.hdnIdBLMaster.Value);
                objPackingListDetailFinder.IdRelease = int.Parse(this.hdnIdRelease.Value);
                objPackingListDetailFinder.PendingForWMS = true;
                // ViewState holds an int here; ToString and int.Parse round-trip it, giving -1
                // when no reception was passed.
                objPackingListDetailFinder.IdWMSReception = int.Parse(this.ViewState["idWMSReception"].ToString());
                IList<PackingListDetail> lstPackingListDetail = new List<PackingListDetail>();
                try
                {
                    lstPackingListDetail = objPackingListDetailBLL.SelectPendingForWMS(objPackingListDetailFinder);
                }
                catch (SupplyTrackValidationException objException)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                }


                // grd1_3 and grdTransit share the list and the page index that
                // grd1_3_PageIndexChanging sets on both before it calls this.
                this.grd1_3.DataSource = this.grdTransit.DataSource = lstPackingListDetail;
                this.grd1_3.DataBind();
                this.grdTransit.ShowFooter = lstPackingListDetail.Count > 10;
                this.grdTransit.DataBind();

                if (this.grdTransit.HeaderRow != null)
                {
                    Storehouse storeFinder = new Storehouse();
                    StorehouseBLL storeBLL = new StorehouseBLL(objLoginInfo);
                    IList<Storehouse> storehouses = new List<Storehouse>();
                    storeFinder.IdLocation = this.IdLocation;
                    if (this.DefaultStorehouse)
                    {
                        storeFinder.IsDefault = true;
                    }

                    storehouses = storeBLL.Select(storeFinder);
                    DropDownList ddlStorehouses = this.grdTransit.HeaderRow.FindControl("ddlStorehousesAll") as DropDownList;
                    if (storehouses.Count > 0)
                    {
                        ddlStorehouses.DataSource = storehouses;
                        ddlStorehouses.DataBind();
                    }
                    else
                        ddlStorehouses.Visible = false;
                }
                this.lblTransitTittle.Visible = this.TransitTable.Visible = true;
                // btnSearch_Click calls this after LoadPackagesInTransit, so this check sees the
                // freshly bound package rows and decides the button.
                this.btnApply.Enabled = (lstPackingListDetail.Count > 0 || this.grdPackageinTransit.Rows.Count > 0);

            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }

        /// <summary>
        /// Searches both grids, unless the company requires a default storehouse and the location
        /// has none. In that case only an alert is shown and the grids keep their previous content.
        /// The timestamp key makes each alert registration distinct, so a repeated click shows the
        /// alert again.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            StorehouseBLL objStorehouseBLL = new StorehouseBLL(getLoginInfo());
            if (this.DefaultStorehouse && !objStorehouseBLL.HasDefault(IdLocation))
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(),
                "alert('" + Resources.SupplyTrack.WithoutDefaultStorehouse + "');", true);
            }
            else
            {
                // Re-evaluated from the query string. The two loaders then override it to true
                // whenever either grid has rows, even without a reception id; btnApply_Click saves
                // nothing when the reception id is -1.
                this.btnApply.Enabled = Request.QueryString["idWMSReception"] == null ? false : true;
                this.LoadPackagesInTransit();
                this.loadTransitMerchandiseGrid();
            }

            // Package checks kept across pages belong to the previous result set, so they are
            // dropped on every new search.
            if (Session["grdPackageinTransit_CHECKED_ITEMS"] != null)
                Session.Remove("grdPackageinTransit_CHECKED_ITEMS");

        }
        /// <summary>
        /// Collects every checked line and package, checks their invoices and saves them into the
        /// reception named in ViewState. Three sources are merged: checked grdTransit rows on the
        /// visible page, Cadenas snapshots of lines checked on other pages, and package rows from
        /// Session or the visible package page. Each invoice met with a positive quantity is
        /// compared with one current invoice. A mismatch stops the whole action unless the
        /// WMSReceiveFromDifferentInvoices setting allows mixing.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {

            try
            {
                LoginInfo objLoginInfo = login();
                string subMaquila = string.Empty;
                ReceptionBLL objReceptionBLL = new ReceptionBLL(objLoginInfo);
                Reception objReception = new Reception();
                IList<int> lstInvoices = new List<int>();

                string invoicesSubmaquila = string.Empty;

                // A current invoice passed by the opener in the query string is the reference from
                // the start. Otherwise it is int.MinValue, and the first line with a positive
                // quantity sets it.
                int idCurrentInvoice = Request.QueryString["idCurrentInvoice"] != null ? int.Parse(Request.QueryString["idCurrentInvoice"].ToString()) : int.MinValue;
                int currentInvoiceId = int.MinValue;


                try
                {
                    // The reception is reloaded and its detail lists are replaced with empty ones,
                    // so Update receives only what this action collects.
                    objReception = objReceptionBLL.Select((int)this.ViewState["idWMSReception"]);
                    objReception.LstReceptionDetails = new List<ReceptionDetail>();
                    objReception.LstBLPackage = new List<BLPackage>();
                }
                catch (SupplyTrackValidationException objException)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                }
                // Rows holds only the page now displayed; lines on other pages come from Cadenas
                // below.
                foreach (GridViewRow item in this.grdTransit.Rows)
                {
                    if (((CheckBox)item.FindControl("chkReceive")).Checked)
                    {
                        TextBox txtTrackingNumber = ((TextBox)item.FindControl("txtTrackingNumber"));
                        TextBox txtControlNumber = (item.FindControl("txtControlNumber") as TextBox);
                        DropDownList cmbCooItem = (item.FindControl("ddlCOO") as DropDownList);
                        DropDownList cmbPackage = (item.FindControl("ddlPackage") as DropDownList);
                        TextBox txtBundle = (item.FindControl("txtBundle") as TextBox);
                        TextBox txtWeight = (item.FindControl("txtWeight") as TextBox);
                        TextBox txtPercentWeight = (item.FindControl("txtPercentWeight") as TextBox);
                        // Each optional numeric field becomes -1 when it is empty or unparsable.
                        // For example, a weight of "abc" or "" gives -1, while a bundle of "3"
                        // gives 3.
                        double percentWeight;
                        if (!string.IsNullOrEmpty(txtPercentWeight.Text))
                        {
                            if (!double.TryParse(txtPercentWeight.Text, out percentWeight))
                            {
                                percentWeight = -1;
                            }
                        }
                        else
                        {
                            percentWeight = -1;
                        }
                        int bundle;
                        if (!string.IsNullOrEmpty(txtBundle.Text))
                        {
                            if (!int.TryParse(txtBundle.Text, out bundle))
                            {
                                bundle = -1;
                            }
                        }
                        else
                        {
                            bundle = -1;
                        }
                        double weight;
                        if (!string.IsNullOrEmpty(txtWeight.Text))
                        {
                            if (!double.TryParse(txtWeight.Text, out weight))
                            {
                                weight = -1;
                            }
                        }
                        else
                        {
                            weight = -1;
                        }
                        // The received quantity drives both the invoice check and whether a
                        // reception detail is created for the row.
                        TextBox txtReceivedQuantity = (item.FindControl("txtReceivedQuantity") as TextBox);
                        // Begin valida facturas
                        if (int.TryParse(((Label)item.FindControl("lblIdInvoice")).Text, out currentInvoiceId))
                        {
                            // Only rows whose invoice label is an integer and whose quantity is
                            // above zero take part. The first such row adopts its invoice when
                            // none is set, with no status check. Every later row, or every row
                            // when the query supplied the invoice, must match it unless mixing is
                            // allowed, and the current invoice is reloaded and rejected if missing
                            // or if IndicadorEstado is "C". Example: invoices 5, 5, 7 with mixing
                            // off set 5, pass 5 and stop at 7.
                            decimal qty = -0.0001M;
                            Factura currentInvoice = new Factura();
                            if (decimal.TryParse(txtReceivedQuantity.Text, out qty) && qty > 0)
                            {
                                if (idCurrentInvoice < 1)
                                    idCurrentInvoice = currentInvoiceId;
                                else
                                {
                                    // On a mismatch the message is shown and the grids are
                                    // reloaded through btnSearch_Click, which also clears the
                                    // Session package checks. The handler then returns without
                                    // calling Update.
                                    if (idCurrentInvoice != currentInvoiceId && !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSReceiveFromDifferentInvoices").BoolResult)
                                    {
                                        lblMessage.Text = Resources.SupplyTrack.WMSCannotReceiveFromDifferentInvoices;
                                        btnSearch_Click(null, new EventArgs());
                                        return;
                                    }
                                    currentInvoice = new FacturaBLL(objLoginInfo).Select(idCurrentInvoice);
                                    // Throws a validation exception that the outer handler shows
                                    // as localised text with the invoice number, or with an empty
                                    // number when the invoice was not found.
                                    if (currentInvoice == null || currentInvoice.IndicadorEstado == "C")
                                    {
                                        throw new SupplyTrackValidationException(String.Format(Resources.SupplyTrack.InvoiceNotAvailableToReceive, currentInvoice == null ? string.Empty : currentInvoice.NumeroFactura));
                                    }
                                }
                            }
                        }
                        // End valida facturas
                        if (txtReceivedQuantity.Text != string.Empty)
                        {
                            // Any non-empty quantity produces a detail, zero included. The text
                            // must parse as a decimal, and the storehouse and id values must be
                            // integers. The line's tracking, control, origin, package type and
                            // weight values are written at once through UpdateReceptionDetail,
                            // before the reception itself is updated.
                            ReceptionDetail objReceptionDetail = new ReceptionDetail();
                            objReceptionDetail.QuantityCUM = decimal.Parse(txtReceivedQuantity.Text);
                            objReceptionDetail.Inspection = ((CheckBox)item.FindControl("chkInspection")).Checked;
                            objReceptionDetail.IdStorehouse = int.Parse(((DropDownList)item.FindControl("ddlStorehouse")).SelectedValue);
                            objReceptionDetail.IdPackingListDetail = int.Parse(((Label)item.FindControl("lblIdPackingListDetail")).Text);
                            PackingListDetail objPackingListDetail = new PackingListDetail();
                            PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(getLoginInfo());
                            objPackingListDetail.IdPackingListDetail = objReceptionDetail.IdPackingListDetail;
                            objPackingListDetail.PackagesQuantity = bundle;
                            objPackingListDetail.CountryOfOrigin = int.Parse(cmbCooItem.SelectedValue);
                            // Empty tracking and control numbers are stored as null rather than
                            // empty text.
                            objPackingListDetail.TrackingNumber = string.IsNullOrEmpty(txtTrackingNumber.Text) ? null : txtTrackingNumber.Text;
                            objPackingListDetail.ControlNumber = string.IsNullOrEmpty(txtControlNumber.Text) ? null : txtControlNumber.Text;
                            objPackingListDetail.GrossWeight = weight;
                            objPackingListDetail.IdPackageType = int.Parse(cmbPackage.SelectedValue);
                            objPackingListDetail.PackagePercentWeight = percentWeight;
                            objPackingListDetailBLL.UpdateReceptionDetail(objPackingListDetail);
                            objReceptionDetail.IdYMSLocation = int.Parse(((Label)item.FindControl("lblIdYMSLocation")).Text);
                            objReception.LstReceptionDetails.Add(objReceptionDetail);
                        }
                        // Drops the snapshot for this row, so the Cadenas pass below does not add
                        // the same line a second time.
                        int id = 0;
                        while (id <= this.Cadenas.Count - 1)
                        {
                            List<GrdDetail> grd = Deserializar(Cadenas[id]);
                            if (grd[0].ITEMIND == item.DataItemIndex)
                            {
                                this.Cadenas.Remove(this.Cadenas[id]);
                            }
                            id++;
                        }

                    }
                }


                // Adds the lines checked on pages not shown now. Their values come from the JSON
                // snapshot, so they are the texts and flags captured when the user left that page.
                // They go through the same invoice rule as visible rows, continuing from the
                // current invoice already set.
                if (this.ViewState["Paginando"] != null)
                {
                    int id = 0;
                    while (id <= this.Cadenas.Count - 1)
                    {
                        List<GrdDetail> grd = Deserializar(this.Cadenas[id]);
                        // grd1_3_PageIndexChanging stores only rows that were checked, so every
                        // stored snapshot has CHKREC set.
                        if (grd[0].CHKREC == true)
                        {
                            // Begin valida facturas

                            if (int.TryParse(grd[0].IDINVOICE.ToString(), out currentInvoiceId))
                            {
                                decimal qty = -0.0001M;
                                Factura currentInvoice = new Factura();

                                if (decimal.TryParse(grd[0].RECEIVEDQ.ToString(), out qty) && qty > 0)
                                {
                                    if (idCurrentInvoice < 1)
                                        idCurrentInvoice = currentInvoiceId;
                                    else
                                    {
                                        if (idCurrentInvoice != currentInvoiceId && !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSReceiveFromDifferentInvoices").BoolResult)
                                        {
                                            lblMessage.Text = Resources.SupplyTrack.WMSCannotReceiveFromDifferentInvoices;
                                            btnSearch_Click(null, new EventArgs());
                                            return;
                                        }
                                        currentInvoice = new FacturaBLL(objLoginInfo).Select(idCurrentInvoice);
                                        if (currentInvoice == null || currentInvoice.IndicadorEstado == "C")
                                        {
                                            throw new SupplyTrackValidationException(String.Format(Resources.SupplyTrack.InvoiceNotAvailableToReceive, currentInvoice == null ? string.Empty : currentInvoice.NumeroFactura));
                                        }
                                    }
                                }
                            }
                            // End valida facturas
                            if (grd[0].RECEIVEDQ.ToString() != string.Empty)
                            {
                                ReceptionDetail objReceptionDetail = new ReceptionDetail();
                                objReceptionDetail.QuantityCUM = decimal.Parse(grd[0].RECEIVEDQ.ToString());
                                objReceptionDetail.Inspection = grd[0].CHKINS;
                                objReceptionDetail.IdStorehouse = int.Parse(grd[0].DDLSTORE.ToString());
                                objReceptionDetail.IdPackingListDetail = int.Parse(grd[0].IDPKLISTD.ToString());
                                PackingListDetail objPackingListDetail = new PackingListDetail();
                                PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(getLoginInfo());
                                objPackingListDetail.IdPackingListDetail = objReceptionDetail.IdPackingListDetail;
                                // In this path the package quantity comes from the received
                                // quantity, converted through double to int; "2.5" becomes 2 by
                                // round-half-to-even. An empty stored weight becomes 0, and the
                                // stored percent weight must parse as a double.
                                objPackingListDetail.PackagesQuantity = Convert.ToInt32(double.Parse(grd[0].RECEIVEDQ.ToString()));
                                objPackingListDetail.CountryOfOrigin = int.Parse(grd[0].DDLCOO.ToString());
                                objPackingListDetail.TrackingNumber = grd[0].TRAKINGN.ToString();
                                objPackingListDetail.ControlNumber = grd[0].CONTROLN.ToString();
                                if (grd[0].WEIGHT.ToString() == "" || grd[0].WEIGHT.ToString() == null)
                                    objPackingListDetail.GrossWeight = 0;
                                else
                                    objPackingListDetail.GrossWeight = double.Parse(grd[0].WEIGHT.ToString());
                                objPackingListDetail.IdPackageType = int.Parse(grd[0].DDLPACK.ToString());
                                objPackingListDetail.PackagePercentWeight = double.Parse(grd[0].PERCENTW.ToString());
                                objPackingListDetailBLL.UpdateReceptionDetail(objPackingListDetail);
                                objReceptionDetail.IdYMSLocation = grd[0].IDYMSLOC;
                                objReception.LstReceptionDetails.Add(objReceptionDetail);


                            }

                        }

                        id++;

                    }
                }

                // Package rows come from the Session list kept by RememberOldValues when the user
                // has paged the package grid, otherwise from the visible page. The Session list
                // holds GridViewRow objects from earlier requests, and their controls are read
                // from those stored objects.
                IList<GridViewRow> lstGridViewRow = null;

                if ((IList<GridViewRow>)Session["grdPackageinTransit_CHECKED_ITEMS"] == null)
                {
                    lstGridViewRow = new List<GridViewRow>();

                    foreach (GridViewRow item in this.grdPackageinTransit.Rows)
                        lstGridViewRow.Add(item);
                }
                else
                    lstGridViewRow = (IList<GridViewRow>)Session["grdPackageinTransit_CHECKED_ITEMS"];


                if (lstGridViewRow != null)
                {
                    foreach (GridViewRow row in lstGridViewRow)
                    {
                        GridViewRow item = row;
                        // Only checked packages are added. Their labels supply the package id, YMS
                        // location, equipment flag and invoice detail id, and each of these must
                        // parse.
                        if (((CheckBox)item.FindControl("chkReceive")).Checked)
                        {
                            BLPackage objBLPackage = new BLPackage();
                            objBLPackage.IdBLPackage = int.Parse(((Label)item.FindControl("lblIdBLPackage")).Text);
                            objBLPackage.IdYMSLocation = int.Parse(((Label)item.FindControl("lblIdYMSLocation")).Text);
                            objBLPackage.InEquipment = bool.Parse(((Label)item.FindControl("lblInEquipment")).Text);
                            objBLPackage.IdInvoiceDetail = int.Parse(((Label)item.FindControl("lblIdInvoiceDetail")).Text);
                            GridView grdDetails = (item.FindControl("grdDetails") as GridView);
                            // Each content line of a package can carry several invoices. When the
                            // line has a positive quantity, each invoice is checked against the
                            // current invoice with the same stop and status rules as loose lines.
                            foreach (GridViewRow itemPackageContent in grdDetails.Rows)
                            {
                                TextBox txtReceivedQuantity = (itemPackageContent.FindControl("txtReceivedQuantity") as TextBox);
                                Panel pnlInvoices = (itemPackageContent.FindControl("pnlInvoices") as Panel);
                                GridView grdInvoices = (pnlInvoices.FindControl("grdInvoices") as GridView);
                                foreach (GridViewRow itemInvoice in grdInvoices.Rows)
                                {
                                    decimal qty = -0.0001M;
                                    Factura currentInvoice = new Factura();

                                    if (decimal.TryParse(txtReceivedQuantity.Text, out qty) && qty > 0)
                                    {
                                        int idInvoiceController = Convert.ToInt32(((HiddenField)itemInvoice.FindControl("hdnInvoiceId")).Value);

                                        if (idCurrentInvoice < 1)
                                            idCurrentInvoice = idInvoiceController;
                                        else
                                        {
                                            if (idCurrentInvoice != idInvoiceController && !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("WMSReceiveFromDifferentInvoices").BoolResult)
                                            {
                                                lblMessage.Text = Resources.SupplyTrack.WMSCannotReceiveFromDifferentInvoices;
                                                btnSearch_Click(null, new EventArgs());
                                                return;
                                            }
                                            currentInvoice = new FacturaBLL(objLoginInfo).Select(idCurrentInvoice);
                                            if (currentInvoice == null || currentInvoice.IndicadorEstado == "C")
                                            {
                                                throw new SupplyTrackValidationException(String.Format(Resources.SupplyTrack.InvoiceNotAvailableToReceive, currentInvoice == null ? string.Empty : currentInvoice.NumeroFactura));
                                            }
                                        }
                                    }
                                }
                                // A non-empty quantity adds a content entry with its storehouse
                                // and inspection flag. The package itself is added to the
                                // reception even when none of its lines has a quantity.
                                if (txtReceivedQuantity.Text != string.Empty)
                                {
                                    PackageContent objPackageContent = new PackageContent();
                                    objPackageContent.ReceivedQuantity = decimal.Parse(txtReceivedQuantity.Text);
                                    objPackageContent.IdStorehouse = int.Parse(((DropDownList)itemPackageContent.FindControl("ddlStorehouse")).SelectedValue);
                                    objPackageContent.IdPackageContent = int.Parse(((Label)itemPackageContent.FindControl("lblIdPackageContent")).Text);
                                    objPackageContent.Inspection = ((CheckBox)itemPackageContent.FindControl("chkInspection")).Checked;
                                    objBLPackage.LstPackageContent.Add(objPackageContent);
                                }
                            }
                            objReception.LstBLPackage.Add(objBLPackage);
                        }
                    }
                }

                // Nothing is saved when no line or package was collected, or when there is no
                // reception id; in both cases the popup stays open without a message.
                if (objReception.LstReceptionDetails.Count > 0 || objReception.LstBLPackage.Count > 0)
                {
                    try
                    {
                        if ((int)this.ViewState["idWMSReception"] != -1)
                        {
                            objReceptionBLL.Update(objReception);
                            // After the update, a non-empty result means SubMaquila details exist.
                            // They are put in Session under isSubMaquila and details, and the
                            // opener is posted back with the ApplySubMaquila event target.
                            subMaquila = objReceptionBLL.SelectReceptionDetailsSubMaquila(objReception.IdReception);
                            if (subMaquila != string.Empty)
                            {
                                Session.Add("isSubMaquila", true);
                                Session.Add("details", subMaquila);

                                // A notification is sent only when the BLL's sendNotification is
                                // true. When EnviarNotificacion returns true and MessageExeption
                                // is non-empty, lblMessage shows it, followed by CorreosExeption
                                // when that is non-empty, although the close script registered
                                // next ends the popup.
                                if (objReceptionBLL.sendNotification)
                                {
                                    if (objReceptionBLL.EnviarNotificacion("Solicitud", objReception.IdReception, objLoginInfo.Login, Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcion.xslt"), objLoginInfo.Culture, objLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                                    {
                                        if (objReceptionBLL.MessageExeption != String.Empty)
                                        {
                                            if (objReceptionBLL.CorreosExeption == string.Empty) lblMessage.Text = objReceptionBLL.MessageExeption;
                                            else lblMessage.Text = objReceptionBLL.MessageExeption + objReceptionBLL.CorreosExeption;
                                        }
                                    }
                                }


                                // The script runs when this response reaches the browser: it
                                // triggers the opener's postback and then closes this window.
                                string script = "window.opener.__doPostBack('ApplySubMaquila','');window.close();";
                                ScriptManager.RegisterStartupScript(this, typeof(object), "ApplySubMaquila", script, true);
                            }
                            else
                            {
                                if (objReceptionBLL.sendNotification)
                                {
                                    if (objReceptionBLL.EnviarNotificacion("Solicitud", objReception.IdReception, objLoginInfo.Login, Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcion.xslt"), objLoginInfo.Culture, objLoginInfo.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]))
                                    {
                                        if (objReceptionBLL.MessageExeption != String.Empty)
                                        {
                                            if (objReceptionBLL.CorreosExeption == string.Empty) lblMessage.Text = objReceptionBLL.MessageExeption;
                                            else lblMessage.Text = objReceptionBLL.MessageExeption + objReceptionBLL.CorreosExeption;
                                        }
                                    }
                                }


                                // Without SubMaquila details, the opener's btnReload control is
                                // posted back instead. This requires that control's client name in
                                // the opener to equal this string.
                                ScriptManager.RegisterStartupScript(this.udpFirst, this.GetType(), "Actualizar", "window.opener.__doPostBack('ctl00$ContentPlaceHolder1$btnReload', 1 ); window.close();", true);
                            }

                        }
                    }
                    catch (SupplyTrackValidationException objException)
                    {
                        // A validation failure during the update shows the localised message and
                        // keeps the popup open.
                        lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                    }
                }
            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }
        /// <summary>
        /// Hides both result sections and binds empty lists, which clears rows left from an earlier
        /// search.
        /// </summary>
        protected void cleanSearch()
        {
            this.TransitTable.Visible = this.lblTransitTittle.Visible = false;
            this.grdTransit.DataSource = new List<PackingListDetail>();
            this.grdTransit.DataBind();
            this.TablePackageinTransit.Visible = this.lblPackageInTransit.Visible = false;
            this.grdPackageinTransit.DataSource = new List<BLPackage>();
            this.grdPackageinTransit.DataBind();
        }

        /// <summary>
        /// Saves the state of grdTransit's visible rows before moving to another page, then rebinds
        /// at the new index. For each checked row, a GrdDetail snapshot of every editable field
        /// replaces any earlier snapshot for that DataItemIndex; an unchecked row loses its
        /// snapshot. DataItemIndex counts across the whole data source, so it stays unique across
        /// pages: the fourth row of the second page, at ten rows per page, is 13.
        /// </summary>
        protected void grd1_3_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

            try
            {
                foreach (GridViewRow item in this.grdTransit.Rows)
                {
                    if (((CheckBox)item.FindControl("chkReceive")).Checked)
                    {
                        TextBox txtTrackingNumber = (TextBox)item.FindControl("txtTrackingNumber");
                        TextBox txtControlNumber = (item.FindControl("txtControlNumber") as TextBox);
                        DropDownList cmbCooItem = (item.FindControl("ddlCOO") as DropDownList);
                        DropDownList cmbPackage = (item.FindControl("ddlPackage") as DropDownList);
                        TextBox txtBundle = (item.FindControl("txtBundle") as TextBox);
                        TextBox txtWeight = (item.FindControl("txtWeight") as TextBox);
                        TextBox txtPercentWeight = (item.FindControl("txtPercentWeight") as TextBox);
                        // The packing-list line id, YMS location and invoice id are captured, so
                        // btnApply_Click can rebuild the detail without the row being on screen.
                        int id = int.Parse(((Label)item.FindControl("lblIdPackingListDetail")).Text);
                        TextBox txtReceivedQuantity = (item.FindControl("txtReceivedQuantity") as TextBox);
                        int IdYMSLocation = int.Parse(((Label)item.FindControl("lblIdYMSLocation")).Text);

                        // Begin valida facturas
                        int idInvoice = int.Parse(((Label)item.FindControl("lblIdInvoice")).Text);
                        // End valida facturas

                        this._grdDetail = new List<GrdDetail>() 
					    { 
					        new GrdDetail(
                                item.DataItemIndex, 
                                txtTrackingNumber.Text,
                                txtControlNumber.Text,
                                cmbCooItem.SelectedValue, 
                                cmbPackage.SelectedValue,
                                txtBundle.Text, 
                                txtWeight.Text, 
                                txtPercentWeight.Text,
                                txtReceivedQuantity.Text,
                                ((DropDownList)item.FindControl("ddlStorehouse")).SelectedValue,
                                ((CheckBox)item.FindControl("chkInspection")).Checked, 
                                ((CheckBox)item.FindControl("chkReceive")).Checked, 
                                this.grd1_3.PageIndex,
                                id,
                                IdYMSLocation,
                                idInvoice
                            )
					    };
                        cmbCooItem.ClearSelection();
                        cmbPackage.ClearSelection();

                        // Removes any earlier snapshot of this row before appending the new one,
                        // so each DataItemIndex keeps at most one entry.
                        int k = 0;
                        while (k <= this.Cadenas.Count - 1)
                        {
                            List<GrdDetail> grd = Deserializar(this.Cadenas[k]);
                            if (grd[0].ITEMIND == item.DataItemIndex)
                            {
                                this.Cadenas.Remove(this.Cadenas[k]);
                            }
                            k++;
                        }
                        this.Cadenas.Add(Serializar(this._grdDetail));

                    }

                    else
                    {
                        // An unchecked row has its snapshot removed, so unticking a row on a later
                        // visit undoes its earlier capture.
                        if (this.ViewState["Paginando"] != null)
                        {
                            int i = 0;
                            while (i <= this.Cadenas.Count - 1)
                            {
                                // hdnStateReceived only holds the JSON while it is read. After the
                                // loop it keeps the last entry, which is sent to the client with
                                // the response.
                                this.hdnStateReceived.Value = this.Cadenas[i];
                                List<GrdDetail> grd = Deserializar(this.hdnStateReceived.Value);
                                if (grd[0].ITEMIND == item.DataItemIndex)
                                {
                                    this.Cadenas.Remove(this.Cadenas[i]);
                                }
                                i++;
                            }
                        }
                    }

                }

                // Re-adding the list under "Paginando" saves it in ViewState, and Page_Load reads
                // it back on the next postback.
                this.ViewState.Add("Paginando", this.Cadenas);
                GridView newData = (GridView)sender;
                // Both grids and the sender move to the same page, so the left and right grids
                // stay in step for the rebind.
                this.grdTransit.PageIndex = this.grd1_3.PageIndex = newData.PageIndex = e.NewPageIndex;
                this.loadTransitMerchandiseGrid();
            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }

        /// <summary>
        /// Pages the package grids while keeping check marks. RememberOldValues records the ticks
        /// on the page being left in Session, the rebind loads the new page, and RePopulateValues
        /// ticks the rows already recorded.
        /// </summary>
        protected void grd2_3_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            RememberOldValues();

            GridView grdSender = (GridView)sender;
            grdSender.PageIndex = this.grdPackageinTransit.PageIndex = e.NewPageIndex;
            this.LoadPackagesInTransit();

            RePopulateValues();

        }

        /// <summary>
        /// Prepares each grdTransit line as it is bound. It fills the package type and
        /// country-of-origin lists and sets default field values. It then overlays any Cadenas
        /// snapshot for the same DataItemIndex, so a row checked on an earlier visit comes back
        /// checked and editable.
        /// </summary>
        protected void grdTransit_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    CheckBox chkInspection = (e.Row.FindControl("chkInspectionAll") as CheckBox);
                    // The header inspection checkbox follows the same role as column 23 in
                    // LoadLabels.
                    chkInspection.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1475");
                }

                if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
                {
                    CheckBox chkInspection = (e.Row.FindControl("chkInspection") as CheckBox);
                    chkInspection.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1475");
                    int id = int.Parse(((Label)e.Row.FindControl("lblIdPackingListDetail")).Text);
                    PackingListDetailBLL objPackingListDetailBLL = new PackingListDetailBLL(getLoginInfo());
                    // Every row triggers its own detail, catalog and security lookups, so the
                    // database work grows with the page size.
                    PackingListDetail objPackingListDetail = objPackingListDetailBLL.SelectDetails(id);
                    CatalogoBLL objCatalogoBLL = new CatalogoBLL(getLoginInfo());
                    Catalogo objCatalogo = new Catalogo();

                    // The same "(---)" item with value -1 is inserted at the top of both lists and
                    // selected, so -1 means no choice.
                    ListItem objListItemAll = new ListItem("(---)", "-1");

                    DropDownList dllPackage = (e.Row.FindControl("ddlPackage") as DropDownList);
                    // The package list is sorted and displayed by Name when the session culture
                    // starts with "en", otherwise by Nombre.
                    objCatalogo.IdDominio = 27;
                    if (Session["culture"].ToString().Substring(0, 2) == "en")
                    {
                        dllPackage.DataSource = objCatalogoBLL.OrderListCatalogo(objCatalogoBLL.SelectCat(objCatalogo), "Name");
                        dllPackage.DataTextField = "Name";
                    }
                    else
                    {
                        dllPackage.DataSource = objCatalogoBLL.OrderListCatalogo(objCatalogoBLL.SelectCat(objCatalogo), "Nombre");
                        dllPackage.DataTextField = "Nombre";
                    }
                    dllPackage.DataValueField = "IdCatalogo";
                    dllPackage.DataBind();
                    dllPackage.Items.Insert(0, objListItemAll);

                    // The country list uses the ordered catalog query with the session culture;
                    // only the displayed field depends on the culture prefix.
                    DropDownList dllCoo = (e.Row.FindControl("ddlCOO") as DropDownList);
                    objCatalogo.IdDominio = 1;
                    objCatalogo.Culture = Session["culture"].ToString();
                    dllCoo.DataSource = objCatalogoBLL.SelectCatOrdered(objCatalogo);
                    if (Session["culture"].ToString().Substring(0, 2) == "en")
                        dllCoo.DataTextField = "Name";
                    else
                        dllCoo.DataTextField = "Nombre";
                    dllCoo.DataValueField = "IdCatalogo";
                    dllCoo.DataBind();
                    dllCoo.Items.Insert(0, objListItemAll);
                    dllCoo.ClearSelection();
                    // FindByValue finds the inserted "(---)" item; this default selection may be
                    // replaced by a snapshot below.
                    dllCoo.Items.FindByValue("-1").Selected = true;
                    dllPackage.ClearSelection();
                    dllPackage.Items.FindByValue("-1").Selected = true;

                    TextBox txtTrackingNumber = (e.Row.FindControl("txtTrackingNumber") as TextBox);
                    TextBox txtControlNumber = (e.Row.FindControl("txtControlNumber") as TextBox);
                    TextBox txtBundle = (e.Row.FindControl("txtBundle") as TextBox);
                    TextBox txtWeight = (e.Row.FindControl("txtWeight") as TextBox);
                    TextBox txtPercentWeight = (e.Row.FindControl("txtPercentWeight") as TextBox);
                    TextBox txtReceivedQuantity = (e.Row.FindControl("txtReceivedQuantity") as TextBox);
                    CheckBox chkInspectiond = (e.Row.FindControl("chkInspection") as CheckBox);
                    CheckBox chkReceive = (e.Row.FindControl("chkReceive") as CheckBox);
                    DropDownList ddlStorehouse = (e.Row.FindControl("ddlStorehouse") as DropDownList);
                    // Defaults: the tracking number comes from Session["First"] and shows empty
                    // when that key is absent; bundle is 1; control number and weight are empty.
                    txtTrackingNumber.Text = (string)Session["First"];
                    txtControlNumber.Text = "";
                    txtBundle.Text = "1";
                    txtWeight.Text = "";
                    // A line without its own percent weight (-1) falls back to the company's
                    // PackagePercentWeight setting.
                    if (objPackingListDetail.PackagePercentWeight != -1)
                        txtPercentWeight.Text = objPackingListDetail.PackagePercentWeight.ToString();
                    else
                    {
                        Settings objSettings = new Settings();
                        SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
                        objSettings = objSettingsBLL.SelectCompany(getLoginInfo().IdCompany);
                        txtPercentWeight.Text = objSettings.PackagePercentWeight.ToString();
                    }
                    // Restoring a snapshot enables the row's input controls and reapplies every
                    // captured value. Each stored dropdown value must name an item in the freshly
                    // bound lists, because setting SelectedValue to an absent value throws.
                    if (this.ViewState["Paginando"] != null)
                    {
                        int i = 0;
                        while (i <= this.Cadenas.Count - 1)
                        {
                            this.hdnStateReceived.Value = this.Cadenas[i];
                            List<GrdDetail> grd = Deserializar(this.hdnStateReceived.Value);
                            if (grd[0].ITEMIND == e.Row.DataItemIndex)
                            {
                                txtReceivedQuantity.Enabled = true;
                                txtTrackingNumber.Enabled = true;
                                txtControlNumber.Enabled = true;
                                dllCoo.Enabled = true;
                                dllPackage.Enabled = true;
                                txtBundle.Enabled = true;
                                txtWeight.Enabled = true;
                                txtPercentWeight.Enabled = true;
                                ddlStorehouse.Enabled = true;
                                chkInspectiond.Enabled = true;

                                txtTrackingNumber.Text = grd[0].TRAKINGN.ToString();
                                txtControlNumber.Text = grd[0].CONTROLN.ToString();
                                // The three conditions together cover every combination of stored
                                // values, and each one sets both lists to them; only the order of
                                // the assignments differs.
                                if ((grd[0].DDLPACK.ToString() != "-1" && grd[0].DDLCOO.ToString() != "-1") || (grd[0].DDLPACK.ToString() == "-1" && grd[0].DDLCOO.ToString() == "-1"))
                                {
                                    dllCoo.ClearSelection();
                                    dllCoo.SelectedValue = grd[0].DDLCOO.ToString();
                                    dllPackage.ClearSelection();
                                    dllPackage.SelectedValue = grd[0].DDLPACK.ToString();
                                }
                                if (grd[0].DDLPACK.ToString() == "-1" && grd[0].DDLCOO.ToString() != "-1")
                                {
                                    dllCoo.ClearSelection();
                                    dllPackage.ClearSelection();
                                    dllPackage.SelectedValue = grd[0].DDLPACK.ToString();
                                    dllCoo.SelectedValue = grd[0].DDLCOO.ToString();
                                }
                                txtBundle.Text = grd[0].BUNDLE.ToString();
                                txtWeight.Text = grd[0].WEIGHT.ToString();
                                txtPercentWeight.Text = grd[0].PERCENTW.ToString();
                                txtReceivedQuantity.Text = grd[0].RECEIVEDQ.ToString();
                                if (grd[0].DDLPACK.ToString() != "-1" && grd[0].DDLCOO.ToString() == "-1")
                                {
                                    dllCoo.ClearSelection();
                                    dllPackage.ClearSelection();
                                    dllCoo.SelectedValue = grd[0].DDLCOO.ToString();
                                    dllPackage.SelectedValue = grd[0].DDLPACK.ToString();
                                }
                                chkInspectiond.Checked = grd[0].CHKINS;
                                // The receive tick is restored from the snapshot, and it is set on
                                // every stored row.
                                chkReceive.Checked = grd[0].CHKREC;
                            }
                            i++;
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }

        /// <summary>
        /// Binds each package's identifier flyout and decides how identifiers are shown. One
        /// identifier appears inline as "number / serial" with the flyout hidden. None hides the
        /// label, button and panel. Several keep the see button and the flyout.
        /// </summary>
        protected void grdPackageinTransit_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The flyout can be bound here only while the row's DataItem is a BLPackage, which
                // holds during DataBind.
                GridView flyOutGrid = (e.Row.FindControl("FlyoutGrid") as GridView);
                flyOutGrid.DataSource = ((BLPackage)e.Row.DataItem).LstPackageIdentifier;

                flyOutGrid.DataBind();
                // With a single flyout page, the footer and the filter button are hidden.
                // Otherwise the filter button carries the row index that
                // grdPackageinTransit_RowCommand uses to find this row.
                if (flyOutGrid.PageCount == 1)
                {
                    flyOutGrid.FooterRow.Visible = false;
                    ((Button)e.Row.FindControl("btnFilter")).Visible = false;
                }
                else
                    ((Button)e.Row.FindControl("btnFilter")).CommandArgument = e.Row.RowIndex.ToString();
                // This counts only the rows on the flyout's first page, so a package with more
                // identifiers than one page still counts as several.
                if (((GridView)e.Row.FindControl("FlyoutGrid")).Rows.Count == 1)
                {
                    ((Label)e.Row.FindControl("lblIdentifierSerial")).Text = ((Label)flyOutGrid.Rows[0].FindControl("lblNumber")).Text + " / " + ((Label)flyOutGrid.Rows[0].FindControl("lblSerialNumber")).Text;
                    ((Label)e.Row.FindControl("lblIdentifierSerial")).Visible = true;
                    ((Button)e.Row.FindControl("btnSee")).Visible = false;
                    ((Panel)e.Row.FindControl("pnlFilter")).Visible = false;
                }
                else if (((GridView)e.Row.FindControl("FlyoutGrid")).Rows.Count == 0)
                {
                    ((Panel)e.Row.FindControl("pnlFilter")).Visible = ((Button)e.Row.FindControl("btnSee")).Visible = ((Label)e.Row.FindControl("lblIdentifierSerial")).Visible = false;
                }
            }
        }

        /// <summary>
        /// Reloads one package's identifiers for flyout paging, filtered by package, YMS location
        /// and equipment flag, with IdIdentifierP set to 0. A validation failure shows the message
        /// and returns an empty list, leaving the flyout empty rather than throwing.
        /// </summary>
        protected IList<PackageIdentifier> GetList(int idBLPackage, int idYMSLocation, bool inEquipment)
        {
            PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();
            objPackageIdentifierFinder.IdBLPackage = idBLPackage;
            objPackageIdentifierFinder.IdYMSLocation = idYMSLocation;
            objPackageIdentifierFinder.InEquipment = inEquipment;
            objPackageIdentifierFinder.IdIdentifierP = 0;

            PackageIdentifierBLL objPackageIdentifierBLL = new PackageIdentifierBLL(login());
            try
            {
                return objPackageIdentifierBLL.Select(objPackageIdentifierFinder);
            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
            return new List<PackageIdentifier>();
        }

        /// <summary>
        /// Header captions for the flyout's first two cells, which must be the identifier and
        /// serial number columns.
        /// </summary>
        protected void FlyoutGrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("NumeroSerie");
            }
        }

        /// <summary>
        /// The flyout's NamingContainer is the outer package row. Its hidden labels supply the keys
        /// for reloading the list at the new page, and they must parse as int, int and bool.
        /// </summary>
        protected void FlyoutGrid_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView grdSender = (GridView)sender;
            grdSender.PageIndex = e.NewPageIndex;
            grdSender.DataSource = this.GetList(int.Parse(((Label)(((GridViewRow)grdSender.NamingContainer).FindControl("lblIdBLPackage"))).Text), int.Parse(((Label)(((GridViewRow)grdSender.NamingContainer).FindControl("lblIdYMSLocation"))).Text), bool.Parse(((Label)(((GridViewRow)grdSender.NamingContainer).FindControl("lblInEquipment"))).Text)); ;
            grdSender.DataBind();
        }



        /// <summary>
        /// For each content line of a package, decides how orders, releases and invoices appear in
        /// cells 1 to 3. Exactly one shows its number as a label and hides the see button; none
        /// shows "--". The labels are added only during data binding, so a postback that does not
        /// rebind does not recreate them.
        /// </summary>
        protected void grdDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // LstOrder, LstRelease and LstInvoices must be non-null on each PackageContent, or
                // Count throws.
                if (((PackageContent)e.Row.DataItem).LstOrder.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnOrdersSee")).Visible = false;
                    Label lblOrder = new Label();
                    lblOrder.Text = ((PackageContent)e.Row.DataItem).LstOrder[0].NumeroOrden;
                    e.Row.Cells[1].Controls.Add(lblOrder);
                }
                else
                {
                    // With several orders, the button stays and only the nested order grid's
                    // header is localised.
                    if (((PackageContent)e.Row.DataItem).LstOrder.Count > 0)
                        ((GridView)e.Row.FindControl("grdOrders")).Columns[0].HeaderText = LocRM.GetString("Orden");
                    else
                    {
                        ((Button)e.Row.FindControl("btnOrdersSee")).Visible = false;
                        Label lblOrderQty = new Label();
                        lblOrderQty.Text = "--";
                        e.Row.Cells[1].Controls.Add(lblOrderQty);
                    }
                }
                if (((PackageContent)e.Row.DataItem).LstRelease.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnReleasesSee")).Visible = false;
                    Label lblRelease = new Label();
                    lblRelease.Text = ((PackageContent)e.Row.DataItem).LstRelease[0].Number;
                    e.Row.Cells[2].Controls.Add(lblRelease);
                }
                else
                {
                    // With several releases, the button stays and the nested list's header keeps
                    // its markup text.
                    if (((PackageContent)e.Row.DataItem).LstRelease.Count == 0)
                    {
                        ((Button)e.Row.FindControl("btnReleasesSee")).Visible = false;
                        Label lblReleaseQty = new Label();
                        lblReleaseQty.Text = "--";
                        e.Row.Cells[2].Controls.Add(lblReleaseQty);
                    }
                }

                // Invoices follow the order rule. btnApply_Click walks this nested invoices grid
                // to check each invoice against the current one.
                if (((PackageContent)e.Row.DataItem).LstInvoices.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnInvoicesSee")).Visible = false;
                    Label lblInvoice = new Label();
                    lblInvoice.Text = ((PackageContent)e.Row.DataItem).LstInvoices[0].NumeroFactura;
                    e.Row.Cells[3].Controls.Add(lblInvoice);
                }
                else
                {
                    if (((PackageContent)e.Row.DataItem).LstInvoices.Count > 0)
                        ((GridView)e.Row.FindControl("grdInvoices")).Columns[0].HeaderText = LocRM.GetString("Factura");
                    else
                    {
                        ((Button)e.Row.FindControl("btnInvoicesSee")).Visible = false;
                        Label lblInvoiceQty = new Label();
                        lblInvoiceQty.Text = "--";
                        e.Row.Cells[3].Controls.Add(lblInvoiceQty);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the flyout filter button. The sender's ID picks the flyout control name.
        /// CommandArgument, set in grdPackageinTransit_RowDataBound, is the row index used to find
        /// the row in that grid's Rows.
        /// </summary>
        protected void grdPackageinTransit_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo objLoginInfo = new LoginInfo();
            objLoginInfo.Culture = Session["culture"].ToString(); ;
            objLoginInfo.Login = Session["Login"].ToString();
            objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

            string nameGrdPetition = (sender as GridView).ID == "grdPackageinTransit" ? "FlyoutGrid" : "FlyoutGrid1";
            GridView flyOutGrid = ((sender as GridView).Rows[Convert.ToInt32(e.CommandArgument)].FindControl(nameGrdPetition) as GridView);

            if (e.CommandName.Equals("FilterIdentifier"))
            {
                // The footer text boxes are read only when the flyout has rows; with none, an
                // empty number is used.
                string number = flyOutGrid.Rows.Count > 0 ? ((TextBox)flyOutGrid.FooterRow.FindControl("txtNumber")).Text : "";
                string serial = flyOutGrid.Rows.Count > 0 ? ((TextBox)flyOutGrid.FooterRow.FindControl("txtSerialNumber")).Text : "";
                PackageIdentifierFinder objPackageIdentifierFinder = new PackageIdentifierFinder();
                PackageIdentifierBLL objPackageIdentifierBLL = new PackageIdentifierBLL(objLoginInfo);
                // The search uses this package's id and the typed number, and the flyout is
                // rebound with the result.
                objPackageIdentifierFinder.IdBLPackage = int.Parse(((Label)(((GridView)sender).Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage"))).Text);
                objPackageIdentifierFinder.Number = number;

                IList<PackageIdentifier> lstPackageIdentifier = new List<PackageIdentifier>();
                try
                {
                    flyOutGrid.DataSource = objPackageIdentifierBLL.Select(objPackageIdentifierFinder);
                    flyOutGrid.DataBind();
                }
                catch (SupplyTrackValidationException objException)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
                }
            }

        }
        /// <summary>
        /// After the rows are final, a startup script calls the client function igualarows once per
        /// data row plus the header, passing both grids' client IDs. For example, 3 data rows give
        /// j = 0 to 3, which is four calls.
        /// </summary>
        protected void grdTransit_PreRender(object sender, EventArgs e)
        {
            if (this.grdTransit.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(this.udpFirst, this.GetType(), "grid1", "for (var j = 0; j < " + (this.grdTransit.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + this.grd1_3.ClientID.ToString() + ", " + this.grdTransit.ClientID.ToString() + ");", true);
        }
        /// <summary>
        /// Same per-row script for the package grids, registered under a separate key so both
        /// scripts can go out in one response.
        /// </summary>
        protected void grdPackageinTransit_PreRender(object sender, EventArgs e)
        {
            if (this.grdPackageinTransit.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(this.udpFirst, this.GetType(), "grid2", "for (var j = 0; j < " + (this.grdPackageinTransit.Rows.Count + 1).ToString() + "; j++) igualarows(j, " + this.grd2_3.ClientID.ToString() + ", " + this.grdPackageinTransit.ClientID.ToString() + ");", true);
        }


        /// <summary>
        /// Resets every search text to empty and its hidden id to -1, the value the two grid
        /// loaders treat as no filter. It also hides both result sections without rebinding them.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                //Ubicacion
                this.txtYMSLocation.Text = String.Empty;
                //Documento
                this.txtWayBillNumber.Value = String.Empty;
                this.hdnIdTransportDocument.Value = "-1";
                //Equipo
                this.txtPackingListNumber.Value = String.Empty;
                this.hdnIdPackingList.Value = "-1";
                //Factura de compra
                this.txtPurchaseInvoiceNumber.Value = String.Empty;
                this.hdnIdPurchaseInvoice.Value = "-1";
                //Factura de venta
                this.txtSaleInvoiceNumber.Value = String.Empty;
                this.hdnIdSaleInvoice.Value = "-1";
                //Orden de compra
                this.txtPurchaseOrderNumber.Value = String.Empty;
                this.hdnIdPurchaseOrder.Value = "-1";
                //Release
                this.txtReleaseNumber.Value = String.Empty;
                this.hdnIdRelease.Value = "-1";
                //BL Master
                this.txtBLMaster.Value = String.Empty;
                this.hdnIdBLMaster.Value = "-1";
                //Orden de venta
                this.txtSaleOrderNumber.Value = String.Empty;
                this.hdnIdSaleOrder.Value = "-1";
                //Parte
                this.txtPartNumber.Value = String.Empty;
                this.hdnIdPart.Value = "-1";
                //Modelo
                this.txtModelNumber.Value = String.Empty;
                this.hdnIdModel.Value = "-1";
                //Proveedor
                this.txtSupplierNumber.Value = String.Empty;
                this.hdnIdSupplier.Value = "-1";
                //Cliente
                this.txtCustomerNumber.Value = String.Empty;
                this.hdnIdCustomer.Value = "-1";

                this.TablePackageinTransit.Visible = this.lblPackageInTransit.Visible = false;
                this.TransitTable.Visible = this.lblTransitTittle.Visible = false;
            }
            catch (SupplyTrackValidationException objException)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(objException.Message);
            }
        }

        /// <summary>
        /// Records which package rows on the page being left are checked, keyed by the BLPackage id
        /// label. The list is fetched from Session inside the loop, so additions build up in one
        /// list: checked rows are added once and unchecked rows are removed. Session is written
        /// only when the list is non-empty, but removals already change the stored list object when
        /// one existed.
        /// </summary>
        private void RememberOldValues()
        {
            IList<GridViewRow> lstGridViewRow = new List<GridViewRow>();

            int index = int.MinValue;

            foreach (GridViewRow item in this.grdPackageinTransit.Rows)
            {
                index = int.Parse(((Label)item.FindControl("lblIdBLPackage")).Text);

                bool result = ((CheckBox)item.FindControl("chkReceive")).Checked;

                if (Session["grdPackageinTransit_CHECKED_ITEMS"] != null)
                    lstGridViewRow = (IList<GridViewRow>)Session["grdPackageinTransit_CHECKED_ITEMS"];

                if (result)
                {
                    if (!existRow(lstGridViewRow, index))
                        lstGridViewRow.Add(item);
                }
                else
                {
                    deleteRow(ref lstGridViewRow, index);
                }
            }

            if (lstGridViewRow != null && lstGridViewRow.Count > 0)
                Session["grdPackageinTransit_CHECKED_ITEMS"] = lstGridViewRow;
        }

        /// <summary>
        /// Ticks the rows on the newly bound page whose package id is in the Session list, so ticks
        /// made on earlier visits to a page reappear.
        /// </summary>
        private void RePopulateValues()
        {
            IList<GridViewRow> lstGridViewRow = (IList<GridViewRow>)Session["grdPackageinTransit_CHECKED_ITEMS"];

            if (lstGridViewRow != null && lstGridViewRow.Count > 0)
            {
                int index = int.MinValue;

                foreach (GridViewRow item in this.grdPackageinTransit.Rows)
                {
                    index = int.Parse(((Label)item.FindControl("lblIdBLPackage")).Text);

                    if (existRow(lstGridViewRow, index))
                    {
                        CheckBox chk = (CheckBox)item.FindControl("chkReceive");
                        chk.Checked = true;
                    }
                }
            }
        }



        /// <summary>
        /// Linear search by each stored row's package id label; every stored row must still expose
        /// an integer lblIdBLPackage.
        /// </summary>
        private bool existRow(IList<GridViewRow> lstGridViewRow, int index)
        {
            int tmpIndex = int.MinValue;

            foreach (GridViewRow Item in lstGridViewRow)
            {
                tmpIndex = int.Parse(((Label)Item.FindControl("lblIdBLPackage")).Text);

                if (tmpIndex == index)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the first stored row with the given package id and reports whether one was
        /// removed. Because existRow keeps the list to one row per id, a single removal is enough.
        /// </summary>
        private bool deleteRow(ref IList<GridViewRow> lstGridViewRow, int index)
        {
            int tmpIndex = int.MinValue;
            GridViewRow item = null;

            for (int i = 0; i < lstGridViewRow.Count; i++)
            {
                item = lstGridViewRow[i];
                tmpIndex = int.Parse(((Label)item.FindControl("lblIdBLPackage")).Text);

                if (tmpIndex == index)
                {
                    if (lstGridViewRow.Remove(item))
                        return true;
                }
            }

            return false;
        }

        #region Web Methods

        /// <summary>
        /// Page method that finds a transport document, by id or waybill number, among those
        /// pending WMS receipt for the request's idLocation query value (-1 when absent). It
        /// returns {id, waybill number, description}, or a one-element array whose only slot is
        /// null when nothing matches, which is why Page_Load tests Length &gt; 1. The session
        /// culture and login keys must exist, and validation exceptions are passed on to the
        /// caller.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateWaybillNumber(string wayBillNumber, int idTransportDocument)
        {
            // A static method has no page instance, so the thread culture is set here from
            // HttpContext.Current rather than by Page_Load.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                DocumentoTransporteBLL objDocumentoTransporteBLL = new DocumentoTransporteBLL(objLoginInfo);
                DocumentoTransporteFinder objDocumentoTransporteFinder = new DocumentoTransporteFinder();
                objDocumentoTransporteFinder.IdDocumentoTransporte = idTransportDocument;
                objDocumentoTransporteFinder.NumeroGuia = wayBillNumber;
                objDocumentoTransporteFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objDocumentoTransporteFinder.PendingForWMS = true;
                IList<DocumentoTransporte> lstDocumentoTransporte = new List<DocumentoTransporte>();
                lstDocumentoTransporte = objDocumentoTransporteBLL.Select(objDocumentoTransporteFinder);
                // When several documents fit, only the first is returned.
                return lstDocumentoTransporte != null && lstDocumentoTransporte.Count > 0 ?
                    new string[] { lstDocumentoTransporte[0].IdDocumentoTransporte.ToString(),
                                   lstDocumentoTransporte[0].Guia1, 
                                   lstDocumentoTransporte[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a master bill of lading by number among those pending WMS receipt for the query
        /// location. The description joins number, transport type and route with " / ". It has the
        /// same three-or-one array result as validateWaybillNumber.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateBLMaster(string blMaster, int idBLMaster)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                BLMasterBLL objBLMasterBLL = new BLMasterBLL(objLoginInfo);
                BLMasterFinder objBLMasterFinder = new BLMasterFinder();
                objBLMasterFinder.BLMasterNumber = blMaster;
                objBLMasterFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objBLMasterFinder.PendingForWMS = true;
                IList<BLMaster> lstBLMaster = new List<BLMaster>();
                lstBLMaster = objBLMasterBLL.Select(objBLMasterFinder);
                return lstBLMaster != null && lstBLMaster.Count > 0 ?
                    new string[] { lstBLMaster[0].IdBLMaster.ToString(), lstBLMaster[0].BLMasterNumber, lstBLMaster[0].BLMasterNumber + " / " + lstBLMaster[0].TransportType + " / " + lstBLMaster[0].RouteNumber } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a release by id or number. The description is the part/model number followed by
        /// the release date, formatted in the session culture set above.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateRelease(string release, int idRelease)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                ReleaseBLL objReleaseBLL = new ReleaseBLL(objLoginInfo);
                ReleaseFinder objReleaseFinder = new ReleaseFinder();
                objReleaseFinder.ReleaseNumber = release;
                objReleaseFinder.IdRelease = idRelease;
                objReleaseFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objReleaseFinder.PendingForWMS = true;
                IList<Release> lstRelease = new List<Release>();
                lstRelease = objReleaseBLL.Select(objReleaseFinder);
                return lstRelease != null && lstRelease.Count > 0 ?
                    new string[] { lstRelease[0].IdRelease.ToString(), lstRelease[0].Number, lstRelease[0].PartModelNumber + " / " + lstRelease[0].Date.ToString() } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a packing list by equipment number. The id slot is forced to -1 when a match is
        /// found. LoadPackagesInTransit and loadTransitMerchandiseGrid filter by the typed
        /// equipment number only while hdnIdPackingList holds -1.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validatePackingList(string equipmentNumber, int idPackingList)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                PackingListBLL objPackingListBLL = new PackingListBLL(objLoginInfo);
                PackingListFinder objPackingListFinder = new PackingListFinder();
                objPackingListFinder.EquipmentNumber = equipmentNumber;
                objPackingListFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objPackingListFinder.PendingForWMS = true;
                IList<PackingList> lstPackingList = new List<PackingList>();
                lstPackingList = objPackingListBLL.Select(objPackingListFinder);
                // The id is overwritten on the returned object before it is formatted into the
                // result.
                if (lstPackingList.Count > 0)
                    lstPackingList[0].IdPackingList = -1;
                return lstPackingList != null && lstPackingList.Count > 0 ?
                    new string[] { lstPackingList[0].IdPackingList.ToString(), lstPackingList[0].EquipmentNumber, lstPackingList[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a purchase invoice, with session access enabled, using the base page's login info.
        /// When the match already belongs to an open WMS reception, as judged for the query's
        /// idWMSReception (-1 when absent), the result holds the error text instead. That result
        /// has length one like the no-match result, but its element is the message rather than
        /// null.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static string[] validatePurchaseInvoice(string invoiceNumber, int idInvoice)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                ReceptionBLL objReceptionBLL = new ReceptionBLL(objLoginInfo);
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);
                FacturaFinder objFacturaFinder = new FacturaFinder();
                objFacturaFinder.IdFactura = idInvoice;
                objFacturaFinder.Folio = invoiceNumber;
                objFacturaFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objFacturaFinder.PendingForWMS = true;
                objFacturaFinder.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
                IList<FacturaCompra> lstFacturaCompra = objFacturaCompraBLL.Select(objFacturaFinder);
                if (lstFacturaCompra != null && lstFacturaCompra.Count > 0 && objReceptionBLL.ValidateIfInvoiceIsInWMSOpen(lstFacturaCompra[0].IdFactura, int.Parse(HttpContext.Current.Request.QueryString["idWMSReception"] != null ? HttpContext.Current.Request.QueryString["idWMSReception"] : "-1")))
                {
                    return new string[] { Resources.Errors.InvoiceWithOpenReception };
                }
                else
                    return lstFacturaCompra != null && lstFacturaCompra.Count > 0 ?
                    new string[] { lstFacturaCompra[0].IdFactura.ToString(), lstFacturaCompra[0].NumeroFactura, lstFacturaCompra[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a sale invoice by id or folio; unlike the purchase invoice lookup, it has no
        /// open-reception check.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateSaleInvoice(string invoiceNumber, int idInvoice)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(objLoginInfo);
                FacturaFinder objFacturaFinder = new FacturaFinder();
                objFacturaFinder.IdFactura = idInvoice;
                objFacturaFinder.Folio = invoiceNumber;
                objFacturaFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objFacturaFinder.PendingForWMS = true;
                IList<FacturaVenta> lstFacturaVenta = new List<FacturaVenta>();
                lstFacturaVenta = objFacturaVentaBLL.Select(objFacturaFinder);
                return lstFacturaVenta != null && lstFacturaVenta.Count > 0 ?
                    new string[] { lstFacturaVenta[0].IdFactura.ToString(), lstFacturaVenta[0].NumeroFactura, lstFacturaVenta[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a purchase order by id or number among those pending WMS receipt for the query
        /// location.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validatePurchaseOrder(string orderNumber, int idOrder)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
                OrdenFinder objOrdenFinder = new OrdenFinder();
                objOrdenFinder.IdOrden = idOrder;
                objOrdenFinder.NumeroOrden = orderNumber;
                objOrdenFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objOrdenFinder.PendingForWMS = true;
                IList<OrdenCompra> lstOrdenCompra = new List<OrdenCompra>();
                lstOrdenCompra = objOrdenCompraBLL.Select(objOrdenFinder);
                return lstOrdenCompra != null && lstOrdenCompra.Count > 0 ?
                    new string[] { lstOrdenCompra[0].IdOrden.ToString(), lstOrdenCompra[0].NumeroOrden, lstOrdenCompra[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// The same lookup for sale orders, through the sale-order BLL.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateSaleOrder(string orderNumber, int idOrder)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                OrdenVentaBLL objOrdenVentaBLL = new OrdenVentaBLL(objLoginInfo);
                OrdenFinder objOrdenFinder = new OrdenFinder();
                objOrdenFinder.IdOrden = idOrder;
                objOrdenFinder.NumeroOrden = orderNumber;
                objOrdenFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objOrdenFinder.PendingForWMS = true;
                IList<OrdenVenta> lstOrdenVenta = new List<OrdenVenta>();
                lstOrdenVenta = objOrdenVentaBLL.Select(objOrdenFinder);
                return lstOrdenVenta != null && lstOrdenVenta.Count > 0 ?
                    new string[] { lstOrdenVenta[0].IdOrden.ToString(), lstOrdenVenta[0].NumeroOrden, lstOrdenVenta[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a part by id or company number; the id returned is the part's IdCatalog.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validatePart(string partNumber, int idPart)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                ParteBLL objParteBLL = new ParteBLL(objLoginInfo);
                ParteModeloFinder objParteModeloFinder = new ParteModeloFinder();
                objParteModeloFinder.IdParteModelo = idPart;
                objParteModeloFinder.NumeroCompania = partNumber;
                objParteModeloFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objParteModeloFinder.PendingForWMS = true;
                IList<Parte> lstParte = new List<Parte>();
                lstParte = objParteBLL.Select(objParteModeloFinder);
                return lstParte != null && lstParte.Count > 0 ?
                    new string[] { lstParte[0].IdCatalog.ToString(), lstParte[0].NumeroCompania, lstParte[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a model the same way as validatePart, through the model BLL with the same finder
        /// type.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateModel(string modelNumber, int idModel)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                ModeloBLL objModeloBLL = new ModeloBLL(objLoginInfo);
                ParteModeloFinder objParteModeloFinder = new ParteModeloFinder();
                objParteModeloFinder.IdParteModelo = idModel;
                objParteModeloFinder.NumeroCompania = modelNumber;
                objParteModeloFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objParteModeloFinder.PendingForWMS = true;
                IList<Modelo> lstModelo = new List<Modelo>();
                lstModelo = objModeloBLL.Select(objParteModeloFinder);
                return lstModelo != null && lstModelo.Count > 0 ?
                    new string[] { lstModelo[0].IdCatalog.ToString(), lstModelo[0].NumeroCompania, lstModelo[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a supplier entity by id or entity number among those pending WMS receipt for the
        /// query location.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateSupplier(string supplierNumber, int idSupplier)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                ProveedorBLL objSupplierBLL = new ProveedorBLL(objLoginInfo);
                EntidadFinder objEntidadFinder = new EntidadFinder();
                objEntidadFinder.IdEntidad = idSupplier;
                objEntidadFinder.NumeroEntidad = supplierNumber;
                objEntidadFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objEntidadFinder.PendingForWMS = true;
                IList<Proveedor> lstSupplier = new List<Proveedor>();
                lstSupplier = objSupplierBLL.Select(objEntidadFinder);
                return lstSupplier != null && lstSupplier.Count > 0 ?
                    new string[] { lstSupplier[0].IdEntidad.ToString(), lstSupplier[0].NumeroEntidad, lstSupplier[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        /// <summary>
        /// Finds a customer entity by id or entity number; like the other lookups, it returns only
        /// the first match.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string[] validateCustomer(string customerNumber, int idCustomer)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(HttpContext.Current.Session["Culture"].ToString());
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString());
            ResourceManager LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            try
            {
                SupplyTrack.Objects.LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = HttpContext.Current.Session["culture"].ToString();
                objLoginInfo.Login = HttpContext.Current.Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                ClienteBLL objCustomerBLL = new ClienteBLL(objLoginInfo);
                EntidadFinder objEntidadFinder = new EntidadFinder();
                objEntidadFinder.IdEntidad = idCustomer;
                objEntidadFinder.NumeroEntidad = customerNumber;
                objEntidadFinder.IdDestinationLocation = int.Parse(HttpContext.Current.Request.QueryString["idLocation"] ?? "-1");
                objEntidadFinder.PendingForWMS = true;
                IList<Cliente> lstCustomer = new List<Cliente>();
                lstCustomer = objCustomerBLL.Select(objEntidadFinder);
                return lstCustomer != null && lstCustomer.Count > 0 ?
                    new string[] { lstCustomer[0].IdEntidad.ToString(), lstCustomer[0].NumeroEntidad, lstCustomer[0].FullDescription } : new string[1];
            }
            catch (SupplyTrackValidationException objException)
            {
                throw objException;
            }
        }

        #endregion

    }

}
