/*
 * Runs a popup page that finds in-transit purchase-order lines for one location and records the
 * chosen lines as received against a warehouse reception. Page_Load checks roles, keeps the
 * reception and location ids from the query string in ViewState, and fills the header and the
 * charge-type list. Searching binds grdMerchandise, and each row's edits are kept across paging as
 * JSON strings in Cadenas, which is saved in ViewState["Paginando"]. Applying either opens a
 * dialog where non-coded material lines get a material class, kept in the static
 * listDetallesNoCodded, or goes straight to guardarDatos. guardarDatos writes the packing list,
 * invoice, links and reception details, then reloads the opener window and closes the popup.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Resources;
using IBatisNet.Common.Transaction;
using System.Data.SqlClient;
using DrameTec.Flyout2;
using AjaxControlToolkit;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchReceptionMerchandiseOrder : SupplyTrackPage
    {
        /// <summary>
        /// Each entry is the JSON of a one-element GrdDetailOrder list for one checked grid row.
        /// Page_Load restores it from ViewState["Paginando"], and guardarDatosTemporal writes it
        /// back. guardarDatosTemporal removes any entry with the same ITEMIND (the row's
        /// DataItemIndex) before it adds the new one.
        /// </summary>
        private List<string> Cadenas = new List<string>();
        /// <summary>
        /// Holds the single-element list built for the current row in guardarDatosTemporal just
        /// before it is serialized into Cadenas.
        /// </summary>
        private List<GrdDetailOrder> _grdDetail;
        /// <summary>
        /// Rebuilt in every Page_Load. Most label text and the messages for numbered error codes
        /// are read through it.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Static, so it outlives the page instance and the dialog handlers on later postbacks see
        /// the list that btnApply_Click built. It stays null until btnApply_Click runs, and
        /// guardarDatos iterates it, so btnApply_Click must run before any save.
        /// </summary>
        private static IList<OrdenDetalle> listDetallesNoCodded = null;

        //SERIALIZA
        private static string Serializar(List<GrdDetailOrder> DetailList)
        {
            // JavaScriptSerializer turns the list into JSON text, so a row can be kept in
            // ViewState as a plain string.
            System.Web.Script.Serialization.JavaScriptSerializer JavaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string jsonString = JavaScriptSerializer.Serialize(DetailList);
            return jsonString;
        }

        //DESERIALIZAR
        private static List<GrdDetailOrder> Deserializar(string grdArchivo)
        {
            // Reverses Serializar. Every caller reads element [0], so each stored string must hold
            // at least one element.
            System.Web.Script.Serialization.JavaScriptSerializer JavaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            List<GrdDetailOrder> cadenaString = JavaScriptSerializer.Deserialize<List<GrdDetailOrder>>(grdArchivo);
            return cadenaString;
        }

        /// <summary>
        /// Metodo para obterner la ubicacion capturada en el querystring
        /// </summary>

        protected int IdLocation
        {
            // A ViewState value wins over the query string. Page_Load and loadlocation fill
            // ViewState["idLocation"], and loadlocation may replace it with the reception's
            // location. Any value of zero or less comes back as -1; for example, "idLocation=0"
            // with nothing in ViewState parses to 0 and returns -1. Non-numeric query text throws
            // FormatException.
            get
            {
                string id = Request.QueryString["idLocation"];
                object ob = ViewState["idLocation"];
                if (ob == null)
                {
                    ob = int.Parse(!string.IsNullOrEmpty(id) ? id : "-1");
                }
                var n = (int)ob;
                return n > 0 ? n : -1;
            }
            set
            {
                // Values of zero or less are stored as -1.
                ViewState["idLocaton"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Each read calls SettingsBLL.SelectDefaultStorehouse for the company, so
        /// grdMerchandise_RowDataBound makes this call once per row. When true, storehouse lists
        /// are limited to the default storehouse, and btnSearch_Click requires the location to have
        /// one.
        /// </summary>
        protected bool DefaultStorehouse
        {
            get
            {
                var login = SupplyTrackPage.getLoginInfo();
                Settings set = new Settings(login.IdCompany);
                SettingsBLL BLL = new SettingsBLL(login);
                return BLL.SelectDefaultStorehouse(login.IdCompany);
            }
        }
        /// <summary>
        /// Metodo de carga
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The culture is set from Session["Culture"] on every request, so the int.Parse and
            // decimal.Parse calls on grid text and the resource lookups follow the user's culture.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["Culture"]);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["Culture"]);

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            // Cadenas must be restored here, because Page_Load runs before the postback event
            // handlers and RowDataBound, which all read it.
            if (ViewState["Paginando"] != null)
            {
                Cadenas = (List<string>)ViewState["Paginando"];
            }
            // Cleared on every request, so only messages from the current request are shown.
            lblMessage.Text = string.Empty;
            if (!IsPostBack)
            {
                //SE VALIDA QUE EL USUARIO ESTE AUTORIZADO PARA VISUALIZAR LA PAGINA
                SecurityBLL secB = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Users without role 860 are redirected away. Response.Redirect ends the request,
                // so the setup below is skipped.
                if (!secB.IsInRole("860"))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                // Only users with role 859 see the receive button.
                btnApply.Visible = secB.IsInRole("859");

                // Kept in ViewState so postbacks keep the ids after the first load. A missing
                // parameter gives -1, and non-numeric text throws.
                ViewState["idWMSReception"] = Request.QueryString["idWMSReception"] != null ? int.Parse(Request.QueryString["idWMSReception"]) : -1;
                ViewState["idLocation"] = Request.QueryString["idLocation"] != null ? int.Parse(Request.QueryString["idLocation"]) : -1;
                // The order matters. loadlocation needs the two ViewState ids set above, and it
                // runs after LoadLabels because it may replace the lblTransitTittle text that
                // LoadLabels sets.
                LoadLabels();
                loadlocation();
                LoadCombos();
                // Saving selects the reception by this id, so the button starts disabled when no
                // reception was passed.
                btnApply.Enabled = (int)ViewState["idWMSReception"] == -1 ? false : true;
                
                // Drops any checked-item list left in Session under this key.
                if (Session["grdPackageinTransit_CHECKED_ITEMS"] != null) Session.Remove("grdPackageinTransit_CHECKED_ITEMS"); //Clean Check items , idPackingListDetail
            }
        }
        /// <summary>
        /// Metodo que indica los datos del usuario logueado
        /// </summary>
        protected LoginInfo login()
        {
            // Builds a LoginInfo with only culture, login and company id from Session. A missing
            // Session key makes ToString throw NullReferenceException.
            return new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString()),                
            };
        }
        /// <summary>
        /// Metodo para Cargar labels de la pagina
        /// </summary>
        protected void LoadLabels()
        {
            // The title comes from the typed Resources class, while the other labels come from
            // LocRM.
            lblTitulo.InnerText = Resources.SupplyTrack.WarehouseReceptionOrder;
            lblNumber.Text = LocRM.GetString("Numero");
            lblCompanyName.Text = LocRM.GetString("RazonSocial");
            lblLocation.Text = LocRM.GetString("Ubicacion");
            lblType.Text = LocRM.GetString("Tipo");
            lblAddress.Text = LocRM.GetString("Domicilio");
            // Shows city and postal code as one "City / CP" caption.
            lblCityZipCode.Text = LocRM.GetString("Ciudad") + " / " + LocRM.GetString("CP");
            lblEstate.Text = LocRM.GetString("Estado");
            lblCountry.Text = LocRM.GetString("Pais");
            lblReceiveBy.Text = LocRM.GetString("RecibirPor");
            lblPart.Text = LocRM.GetString("Parte");
            lblSupplier.Text = LocRM.GetString("Proveedor");
            lblBuyOrder.Text = LocRM.GetString("OrdenCompra");
            lblTransitTittle.Text = LocRM.GetString("MercanciaTransito"); 
            
            btnApply.Text = LocRM.GetString("Recibir");
        }
        /// <summary>
        /// Metodo para cargar la ubicacion que se va a recibir
        /// </summary>
        protected void loadlocation()
        {
            var login = this.login();
            UbicacionBLL blUbicacion = new UbicacionBLL(login);
            UbicacionFinder uFind = new UbicacionFinder();
            // Used as given when positive. Otherwise it is replaced below by the reception's
            // location.
            uFind.IdUbicacion = (int)ViewState["idLocation"];
            uFind.Culture = Session["culture"].ToString();
            IList<Ubicacion> list = new List<Ubicacion>();

            try
            {
                // A positive location id is looked up directly. Otherwise the reception is loaded
                // by idWMSReception, and its IdLocation is used and stored in ViewState so later
                // searches and IdLocation reads use it.
                if ((int)ViewState["idLocation"] > 0)
                    list = blUbicacion.Select(uFind);
                else
                {
                    var blReception = new ReceptionBLL(login);
                    var reception = new Reception();
                    try
                    {
                        reception = blReception.Select((int)ViewState["idWMSReception"]);
                        // The chained assignment updates ViewState and the finder in one step.
                        ViewState["idLocation"] = uFind.IdUbicacion = reception.IdLocation;
                        try
                        {
                            list = blUbicacion.Select(uFind);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // Validation failures only set the message and leave list empty, so
                            // the header labels below are not filled.
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }                    
                }
            }
            catch (Exception Err)
            {
                #region ALERT
                // Messages that start with "1" are treated as LocRM keys. Any other message is
                // appended with a diagnostic prefix. Both branches append rather than replace.
                if (Err.Message.StartsWith("1"))
                    lblMessage.Text += LocRM.GetString(Err.Message);
                else
                    lblMessage.Text += "Error - Tier:BLL; Location:Pop_SearchReceptionMerchandiseOrder.aspx.cs; Method:UbicacionBLL.Select;<br/>" + Err.Message + "<br/>";
                #endregion
            }

            // Only the first matching location fills the header. With no match, the labels and the
            // search button text stay unchanged.
            if (list.Count > 0)
            {
                lbl_Number.Text = list[0].NumeroEntidad;
                lbl_CompanyName.Text = list[0].RazonSocial;
                lbl_Location.Text = list[0].NumeroUbicacion;
                lbl_Type.Text = list[0].TipoUbicacion;
                lbl_Address.Text = list[0].Domicilio;
                lbl_CityZipCode.Text = list[0].Ciudad + "/" + list[0].CP;
                lbl_Estate.Text = list[0].Estado;
                lbl_Country.Text = list[0].Pais;
                btnSearch.Text = Resources.SupplyTrack.SearchInOrders;
                // The location's YMS flag chooses which resource key titles the result grid.
                lblTransitTittle.Text = LocRM.GetString(list[0].YMS?"MerchandizeReceivedYMS":"MercanciaTransito");                
            }
        }
        /// <summary>
        /// Metodo para llenar el arbol de ubicaciones en pantalla
        /// </summary>
        protected void filltree(TreeView Tree, TreeNodeCollection ActualList, YMSLocation New)
        {
            // Adds one location node to the tree under its parent by recursive search. The text is
            // the plain Code only when CanRecive and WithGoods are both true; otherwise it is
            // wrapped in a red anchor. The node value is IdYMSLocation, and the tooltip shows the
            // id only for locations that can receive.
            var obj = new TreeNode((New.CanRecive && New.WithGoods) ? New.Code : "<a style=\"color:Red;\">" + New.Code + "</a>", New.IdYMSLocation.ToString());
            obj.ToolTip = New.CanRecive ? New.IdYMSLocation.ToString() : string.Empty;
            // Nodes do nothing when clicked, so selecting one causes no postback.
            obj.SelectAction = TreeNodeSelectAction.None;

            // A node with a parent is added under every node in ActualList whose value equals the
            // parent id, and the other branches are searched recursively. If no parent is found
            // the node is silently dropped, so parents must be added before their children. Nodes
            // without a parent become roots.
            if (New.IdYMSLocationP > 0)
            {
                foreach (TreeNode treeN in ActualList)
                {
                    if (treeN.Value.ToString() == New.IdYMSLocationP.ToString())
                    {
                        treeN.ChildNodes.Add(obj);
                        // The parent is expanded so the new child shows at once.
                        treeN.Expanded = true;
                    }
                    else
                        filltree(Tree, treeN.ChildNodes, New);
                }
            }
            else
                Tree.Nodes.Add(obj);
        }
        /// <summary>
        /// Metodo para llenar las dropdownlist del formulario de Busqueda
        /// </summary>
        protected void LoadCombos()
        {
            var login1 = SupplyTrackPage.getLoginInfo();
            var catalogoBLL = new CatalogoBLL(login1);
            // Charge types come from catalogue domain 32.
            IList<Catalogo> ListType = catalogoBLL.Select(new CatalogoFinder { IdDominio = 32 });
            ddlTypeCharge.DataSource = ListType;
            // Only the exact culture "es-MX" shows Nombre. Every other culture shows Name.
            ddlTypeCharge.DataTextField = login1.Culture.Equals("es-MX")? "Nombre": "Name";
            ddlTypeCharge.DataBind();
            // The "(---)" item with value -1 goes first. guardarDatos parses this list's
            // SelectedValue, so -1 reaches the packing list when nothing is chosen.
            var item = new ListItem("(---)", "-1");
            ddlTypeCharge.Items.Insert(0, item);
        }
        /// <summary>
        /// Carga la grilla con la mercancia en transito
        /// </summary>
        protected void loadTransitMerchandiseGrid()
        {
            try
            {
                var login = this.login();
                var orderDetailBLL = new OrdenDetalleBLL(login);
                var packingListDetailBll = new PackingListDetailBLL(login);
                // Each autocomplete filter is -1 when its field is empty. A non-numeric valueID
                // throws FormatException, and it is not caught here.
                var finder = new OrdenDetalleFinder
                    {
                        Culture = login.Culture,
                        IdCompania = login.IdCompany,
                        IdDestinationLocation = (int)ViewState["idLocation"],
                        IdOrden = string.IsNullOrEmpty(SupplyTrackAutocomplePurchaseOrder.valueID) ? -1 : int.Parse(SupplyTrackAutocomplePurchaseOrder.valueID),
                        IdPartModel = string.IsNullOrEmpty(SupplyTrackAutocomplePart.valueID) ? -1 : int.Parse(SupplyTrackAutocomplePart.valueID),
                        IdSupplier = string.IsNullOrEmpty(SupplyTrackAutocompleteSupplier.valueID) ? -1 : int.Parse(SupplyTrackAutocompleteSupplier.valueID),

                    };
                IList<OrdenDetalle> orders = new List<OrdenDetalle>();
                try
                {
                    // On a validation failure orders stays empty, so the grid binds with no rows
                    // and Apply is disabled below.
                    orders = orderDetailBLL.SearchOrderForWMS(finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }            
                grdMerchandise.DataSource = orders;
                // The footer shows only when there are more than 10 order lines.
                grdMerchandise.ShowFooter = orders.Count > 10;
                // DataBind raises grdMerchandise_RowDataBound for each row, which fills the
                // dropdowns and restores saved entries from Cadenas.
                grdMerchandise.DataBind();
                // HeaderRow is null when nothing was bound, so the header storehouse list is
                // filled only when there are rows.
                if (grdMerchandise.HeaderRow != null)
                {
                    var storehouseFinder = new Storehouse();
                    var bllStorehouse = new StorehouseBLL(login);
                    IList<Storehouse> listStorehouses = new List<Storehouse>();
                    storehouseFinder.IdLocation = IdLocation;
                    if (DefaultStorehouse) 
                    {
                        storehouseFinder.IsDefault = true;
                    }
                    listStorehouses = bllStorehouse.Select(storehouseFinder);
                    // The header's ddlStorehousesAll list gets the same storehouse set as the rows
                    // and is hidden when the location has none.
                    var ddlStorehouses = grdMerchandise.HeaderRow.FindControl("ddlStorehousesAll") as DropDownList; 
                    if (listStorehouses.Count > 0)
                    {
                        ddlStorehouses.DataSource = listStorehouses;
                        ddlStorehouses.DataBind();
                    }
                    else
                        ddlStorehouses.Visible = false;
                }

                lblTransitTittle.Visible = TransitTable.Visible = true;
                // This runs after btnSearch_Click sets btnApply.Enabled, so an empty result
                // disables Apply even when a reception id is present.
                btnApply.Enabled = (orders.Count > 0 ? true : false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }
        /// <summary>
        /// Evento del boton buscar
        /// </summary>        
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            var sBLL = new StorehouseBLL(getLoginInfo());
            // When default storehouses are required and this location has none, the user gets an
            // alert and no search runs. Using DateTime.Now as the script key makes each
            // registration unique.
            if (DefaultStorehouse && !sBLL.HasDefault(IdLocation))
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.WithoutDefaultStorehouse + "');", true);
            }
            else
            {
                lblTipoCargo.Visible = true;
                ddlTypeCharge.Visible = true;
                // Apply is enabled only when the popup was opened with a reception id.
                // loadTransitMerchandiseGrid can disable it again when nothing is found.
                btnApply.Enabled = !(Request.QueryString["idWMSReception"] == null);
                loadTransitMerchandiseGrid();
            }

            // Removes the Session checked-item list after every search attempt.
            if (Session["grdPackageinTransit_CHECKED_ITEMS"] != null) Session.Remove("grdPackageinTransit_CHECKED_ITEMS"); //Clean Check items , idPackingListDetail
        }
        /// <summary>
        /// Evento del boton aplicar
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the current page's edits into Cadenas first, because getDetallesNoCodded
                // and guardarDatos read the selection only from Cadenas.
                guardarDatosTemporal();
                
                // Stored in the static field so btnApplyMaterials_Click, the dialog grid's paging
                // and its RowDataBound can use the same list later.
                listDetallesNoCodded = getDetallesNoCodded();
                // When any selected line is a non-coded material, the dialog opens and saving
                // waits for btnApplyMaterials_Click. Otherwise the data is saved at once.
                if (listDetallesNoCodded.Count > 0)
                {

                    grdNoCodded.DataSource = listDetallesNoCodded;
                    dlgMaterialsNoCodded.Height = 250;
                    grdNoCodded.DataBind();
                    dlgMaterialsNoCodded.VisibleOnLoad = true;
                }
                else
                {
                    guardarDatos();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs from the dialog. It hides the dialog, copies the chosen material classes into
        /// listDetallesNoCodded, and then saves.
        /// </summary>
        protected void btnApplyMaterials_Click(object sender, EventArgs e)
        {
            try
            {
                dlgMaterialsNoCodded.VisibleOnLoad = false;
                guardarDetallesNoCoddedTemp();               
                guardarDatos();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// For each row on the dialog grid's current page, finds the list entry whose
        /// IdPartesXOrdenCompra equals the row's first data key and stores the selected
        /// ddlMaterialClass value. Setting j to Count ends the inner loop after the first match.
        /// Rows on other pages were saved when the grid was paged.
        /// </summary>
        public void guardarDetallesNoCoddedTemp()
        {
            foreach (GridViewRow row in grdNoCodded.Rows)
            {
                for (int j = 0; j < listDetallesNoCodded.Count; j++)
                {
                    if (listDetallesNoCodded[j].IdPartesXOrdenCompra == int.Parse(grdNoCodded.DataKeys[row.RowIndex].Values[0].ToString()))
                    {
                        int idMaterialClass = int.Parse(((DropDownList)row.FindControl("ddlMaterialClass")).SelectedValue);
                        listDetallesNoCodded[j].IdMaterialClass = idMaterialClass;
                        j = listDetallesNoCodded.Count;
                    }
                }
            }
        }
        /// <summary>
        /// Cierra dialog
        /// </summary>
        protected void btncancelMaterials_Click(object sender, EventArgs e)
        {
            try
            {
                // Only hides the dialog. Nothing is saved, and listDetallesNoCodded keeps its
                // values.
                dlgMaterialsNoCodded.VisibleOnLoad = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        public void guardarDatos()
        {
            try
            {
                SqlConnection cnn = new SqlConnection(ApplicationSettings.ConnectionString);
                cnn.Open();
                // All inserts below run inside this scope, and Complete is reached only after
                // every selected row is processed. Any exception, including the zero-quantity
                // check, skips Complete.
                using (var scope = new TransactionScope())
                {
                    
                    LoginInfo userLogged = SupplyTrackPage.getLoginInfo();
                    var orderdetailBLL = new OrdenDetalleBLL(userLogged);
                    var packingListDetailBLL = new PackingListDetailBLL(userLogged);
                    var facturaDetalleBll = new FacturaDetalleCompraBLL(userLogged);
                    var receptionDetailBLL = new ReceptionDetailBLL(userLogged);
                    var receptionBLL = new ReceptionBLL(userLogged);
                    var reception = new Reception();
                    var invoiceXPurchaseOrderBLL = new InvoiceXPurchaseOrderBLL(userLogged);
                    var exchangeBLL = new TipoCambioBLL(userLogged);
                    // The exchange rate is read once, for the current time, and is used in every
                    // invoice created in this call.
                    var exchange = exchangeBLL.SelectExchangeRate(DateTime.Now);
                    var materialBLL = new MaterialGroupBLL(SupplyTrackPage.getLoginInfo());
                    var currencyBLL = new CatCurrencyBLL(userLogged);

                    // idOrderAnterior holds the order of the previous row. Rows are sorted by
                    // IDORDEN, so each order gets one packing list and one invoice. For example,
                    // rows for orders 5, 5 and 7 create two packing lists and two invoices, and
                    // the second row reuses order 5's ids.
                    int idOrderAnterior = -1;
                    int idInvoice = -1;
                    int idPackingList = -1;
                    int idPackingListDetail = -1;
                    int idInvoiceDetail = -1;

                    // The reception is loaded by the ViewState id, and its detail lists are reset
                    // to empty.
                    reception = receptionBLL.Select((int)ViewState["idWMSReception"]);
                    reception.LstReceptionDetails = new List<ReceptionDetail>();
                    reception.LstBLPackage = new List<BLPackage>();
                    // Holds the consecutive number for the current order. It is used as the
                    // equipment number, as the invoice number, and in the zero-quantity message.
                    string noEquipment = "";

                    // Contains only the checked entries saved in Cadenas, not the rows now
                    // visible.
                    var listDetalles = getDetallesSeleccionados();

                    #region codded no codded
                    // For each non-coded line where a class was chosen (not -1), the line's part
                    // is replaced by the class's default part when one exists (id > 0). This is
                    // stored before the loop below, so orderdetailBLL.Select there sees the new
                    // part.
                    foreach (OrdenDetalle od in listDetallesNoCodded)
                    {
                        if (od.IdMaterialClass != -1)
                        {
                            int idParte = materialBLL.getDefaulIdParte(od.IdMaterialClass);
                            if (idParte > 0)
                            {
                                od.IdParte = idParte;
                                orderdetailBLL.UpdateMaterialOrdenDetalle(od);
                            }
                        }
                    }
                    #endregion
                    // The IDORDEN ordering is what makes the idOrderAnterior grouping correct.
                    foreach (GrdDetailOrder dt in listDetalles.OrderBy(x => x.IDORDEN))
                    {
                        int idOrderDetail = Convert.ToInt32(dt.IDORDENDETAIL);
                        // Prices, quantities and units come from the stored order line, not from
                        // the grid. The grid supplies only the receiving inputs.
                        OrdenDetalle orderDetail = orderdetailBLL.Select(idOrderDetail);
                        decimal sumDetalles;
                        // The first row of each order creates that order's packing list and
                        // purchase invoice.
                        if (idOrderAnterior != dt.IDORDEN)
                        {
                            var order = new OrdenBLL(userLogged).Select(orderDetail.IdOrden);
                            noEquipment = facturaDetalleBll.GetNumeroOrdenConsecutiva(order.NumeroOrden);
                            var packingList = new PackingList();
                            packingList.IdCurrency = order.IdMoneda;
                            packingList.EquipmentNumber = noEquipment;
                            packingList.ReceptionWMS = false;
                            packingList.ReceptionYMS = false;
                            // The chosen charge type applies to every packing list in this save.
                            // The placeholder gives -1.
                            packingList.IdCargoType = int.Parse(ddlTypeCharge.SelectedValue);
                            idPackingList = new PackingListBLL(userLogged).InsertFromWMS(packingList);
                            var facturaCompra = new FacturaCompra
                                {
                                    Compra = true,
                                    Login = userLogged.Login,
                                    IdProveedor = order.IdProveedor,
                                    IdCompania = userLogged.IdCompany,
                                    NumeroFactura = noEquipment,
                                    FechaFactura = DateTime.Now,
                                    IdMoneda = order.IdMoneda,
                                    IdIncoterm = order.IdIncoterm,
                                    IdUbicacion = order.IdUbicacion,
                                    Activo = true,
                                    Tipo = 'C',
                                    IndicadorEstado = "F",
                                    ModoCreacion = 'A',
                                    Status = '1',
                                    IdUbicacionProveedor = order.IdUbicacionProveedor,
                                    IdUbicacionCompania = order.IdUbicacionCompania,
                                    Elaboro = userLogged.Login,
                                    TransitType = true,
                                    IdCliente = userLogged.IdCompany,
                                    IdUbicacionCliente = order.IdUbicacionCompania,
                                    Subtotal = sumDetalles = getSumDetalles(order.IdOrden),
                                    Total = sumDetalles,
                                    TipoCambio = decimal.Parse(exchange.TipoDeCambio.ToString("N4")),
                                    FactorMoneda = currencyBLL.SelectCurrency(order.IdMoneda,DateTime.Now).Factor
                                };                            
                            // Every invoice detail of this order uses this id. idOrderAnterior is
                            // updated only after the invoice exists.
                            idInvoice = new FacturaCompraBLL(userLogged).insertaFacturaFromWMS(facturaCompra);
                            idOrderAnterior = dt.IDORDEN;
                        }
                        var facturaDetalle = new FacturaDetalleCompra
                        {
                            IdFactura = idInvoice,
                            Item = orderDetail.Item,
                            IdParte = orderDetail.IdParte,
                            PrecioUnitario = orderDetail.PrecioUnitario,
                            IdUMC = orderDetail.IdUMC,
                            IdUMP = orderDetail.IdUMC,
                            CantidadUMC = orderDetail.CantidadUMC,
                            CantidadUMP = orderDetail.CantidadUMP,
                            Cantidad = orderDetail.Cantidad,
                            Descripcion = orderDetail.Descripcion
                        };
                        // Uses the same CantidadUMC × PrecioUnitario formula as getSumDetalles, so
                        // the header total equals the sum of its details. For example, 12 × 3.5
                        // gives Importe 42.
                        facturaDetalle.Importe = facturaDetalle.CantidadUMC * facturaDetalle.PrecioUnitario;
                        facturaDetalle.Total = facturaDetalle.Importe;
                        idInvoiceDetail = facturaDetalleBll.InsertaDetallesFacturaFromWMS(facturaDetalle);
                        
                        // Links the invoice detail to the order line for the invoiced CantidadUMC.
                        var invoiceXPurchaseOrder = new InvoiceXPurchaseOrder
                        {                            
                            IdInvoiceDetail = idInvoiceDetail,                            
                            IdOrderDetail = orderDetail.IdPartesXOrdenCompra,
                            Quantity = facturaDetalle.CantidadUMC
                        }; 
                        invoiceXPurchaseOrderBLL.InsertInvoiceXPurchaseOrderFromWMS(invoiceXPurchaseOrder);

                        // Grid text is parsed here. An empty bundle gives 0 packages and an empty
                        // percent weight gives null, while weight, package and country must parse,
                        // or the save stops. The "-1" placeholder values for package and country
                        // are parsed as -1.
                        var packingListDetail = new PackingListDetail
                            {                               
                                IdInvoiceDetail = idInvoiceDetail,
                                IdPackingList = idPackingList,
                                IdOrderDetail = orderDetail.IdPartesXOrdenCompra,
                                PackagesQuantity = string.IsNullOrEmpty(dt.BUNDLE) ? 0 : int.Parse(dt.BUNDLE),
                                IdMeasureUnit = orderDetail.IdUMP,
                                Quantity = double.Parse(orderDetail.CantidadUMP.ToString()),
                                IdPart = orderDetail.IdParte,
                                Recibida = true,
                                GrossWeight =  double.Parse(dt.WEIGHT),
                                IdCUM = orderDetail.IdUMC,
                                IdPackageType = int.Parse(dt.DDLPACK),
                                TrackingNumber = string.IsNullOrEmpty(dt.TRAKINGN) ? null : dt.TRAKINGN,
                                ControlNumber = string.IsNullOrEmpty(dt.CONTROLN) ? null : dt.CONTROLN,
                                CountryOfOrigin = int.Parse(dt.DDLCOO),
                                PackagePercentWeight = string.IsNullOrEmpty(dt.PERCENTW) ? (double?)null : double.Parse(dt.PERCENTW),
                                YMSRecepcion = false,CantCruzadaUMP = 0,
                                QtyCUM = orderDetail.CantidadUMC
                            };
                        idPackingListDetail = packingListDetailBLL.InsertPackingListFromWMS(packingListDetail);
                        // A reception detail is written only when the packing-list detail insert
                        // returned a positive id.
                        if (idPackingListDetail > 0)
                        {                            
                            // The reception id is read again from the query string, and the
                            // received quantity fills both QuantityCUM and QuantityWithoutStorage.
                            var receptionDetail = new ReceptionDetail
                                {
                                    IdReception = int.Parse(Request.QueryString["idWMSReception"]),
                                    QuantityCUM = decimal.Parse(dt.RECEIVEDQ),
                                    Inspection = dt.CHKINS,
                                    IdStorehouse = int.Parse(dt.DDLSTORE),                                         
                                    IdPackingListDetail = idPackingListDetail,//se obtiene de insert PL
                                    JustifiedQuantity = 0, 
                                    QtyImpoExpo = 0,
                                    QuantityWithoutStorage = decimal.Parse(dt.RECEIVEDQ),
                                    IdYMSLocation = 0,
                                    WithoutPackage = true
                                };
                            // When the packing unit equals the purchase unit, Difference =
                            // received − QtyCUM. For example, 95 received against 100 gives -5.
                            if (packingListDetail.IdMeasureUnit == packingListDetail.IdCUM)
                            {
                                receptionDetail.Difference = decimal.Parse(dt.RECEIVEDQ) - packingListDetail.QtyCUM;
                            }
                            else
                            {
                                // Otherwise the expected quantity is scaled by QtyCUM / Quantity,
                                // which needs a non-zero Quantity. For example, CantidadUMC 10,
                                // Quantity 20 and 4 received give 4 − 10 × (10 / 20) = -1.
                                if (decimal.Parse(packingListDetail.Quantity.ToString()) == 0)
                                {
                                    lblMessage.Text = string.Format(Resources.SupplyTrack.ErrorDivEntreCeroUMP, noEquipment);
                                    // The throw stops the save before Complete. The outer catch
                                    // then replaces lblMessage with getSupplyTrackErrorMessage of
                                    // this text.
                                    throw new SupplyTrackValidationException(lblMessage.Text);
                                }
                                receptionDetail.Difference = decimal.Parse(dt.RECEIVEDQ) - (invoiceXPurchaseOrder.Quantity * (packingListDetail.QtyCUM / decimal.Parse(packingListDetail.Quantity.ToString())));
                            }
                            receptionDetailBLL.InsertReceptionDetailFromFromWMS(receptionDetail);
                        }
                    }
                    // Marks the scope complete once every row is written.
                    scope.Complete();
                }
                // Disabled so the same selection cannot be sent twice.
                btnApply.Enabled = false;
                cnn.Close();
                // The same script, which reloads the opener through its btnReload postback and
                // closes the popup, is registered on udpFirst for the direct path and on udpDialog
                // when saving came from the materials dialog.
                if(listDetallesNoCodded.Count == 0)
                {
                    ScriptManager.RegisterStartupScript(udpFirst, this.GetType(), "Actualizar", "window.opener.__doPostBack('ctl00$ContentPlaceHolder1$btnReload', 1 ); window.close();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(udpDialog, this.GetType(), "Actualizar", "window.opener.__doPostBack('ctl00$ContentPlaceHolder1$btnReload', 1 ); window.close();", true);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the rethrown zero-quantity check, is shown through
                // getSupplyTrackErrorMessage.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        public decimal getSumDetalles(int idOrden)
        {
            decimal sumTotal = 0;
            LoginInfo userLogged = SupplyTrackPage.getLoginInfo();
            var orderdetailBLL = new OrdenDetalleBLL(userLogged);
            var listDetalles = getDetallesSeleccionados();
            foreach (GrdDetailOrder dt in listDetalles.OrderBy(x => x.IDORDEN))
            {
                if (idOrden == dt.IDORDEN)
                {
                    var orderDetail = orderdetailBLL.Select(dt.IDORDENDETAIL);
                    sumTotal += orderDetail.CantidadUMC * orderDetail.PrecioUnitario;
                }
            }
            return sumTotal;
        }
        /// <summary>
        /// Makes one SearchOrderForWMS call per selected row, by IdPartesXOrdenCompra. The first
        /// result is kept only when its part is a non-coded material. An empty result adds nothing.
        /// </summary>
        public List<OrdenDetalle> getDetallesNoCodded()
        {
            LoginInfo userLogged = login();
            List<OrdenDetalle> list = new List<OrdenDetalle>();
            var listDetalles = getDetallesSeleccionados();
            var ParteModeloBLL = new ParteModeloBLL(userLogged);
            foreach (GrdDetailOrder dt in listDetalles)
            {
                IList<OrdenDetalle> listOrdenDetalle = new OrdenDetalleBLL(userLogged).SearchOrderForWMS(new OrdenDetalleFinder { IdPartesXOrdenCompra = dt.IDORDENDETAIL });
                if (listOrdenDetalle.Count > 0 && ParteModeloBLL.IsMaterialNoCodded(listOrdenDetalle[0].IdParte))
                {
                    list.Add(listOrdenDetalle[0]);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns an empty list until guardarDatosTemporal has stored ViewState["Paginando"].
        /// Otherwise it returns the deserialized entries whose CHKREC is true.
        /// </summary>
        public List<GrdDetailOrder> getDetallesSeleccionados()
        {
            var list = new List<GrdDetailOrder>();
            if (ViewState["Paginando"] != null)
            {
                for (int i = 0; i <= Cadenas.Count - 1; i++)
                {
                    var GRD = Deserializar(Cadenas[i]);
                    if (GRD[0].CHKREC==true)
                    {
                        list.Add(GRD[0]);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Metodo para limpiar la grilla del detalle
        /// </summary>        
        protected void cleanSearch()
        {
            // Hides the result section and binds an empty list so the grid shows no rows.
            lblTransitTittle.Visible = TransitTable.Visible = false;
            grdMerchandise.DataSource = new List<PackingListDetail>();
            grdMerchandise.DataBind();
        }
        /// <summary>
        /// Metodo de paginacion de la grilla del detalle
        /// </summary>

        
        protected void grdMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The current page's edits must be saved before the page index changes. The rebind
                // below then restores saved rows through RowDataBound.
                guardarDatosTemporal();

                var grid = (GridView)sender;
                grdMerchandise.PageIndex = e.NewPageIndex;
                loadTransitMerchandiseGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            
        }
        /// <summary>
        /// Metodos para guardar temporalmente la informacion capturada
        /// </summary>
        public void guardarDatosTemporal()
        {
            // Only the rows of the page now shown are visited. Entries from other pages stay in
            // Cadenas untouched.
            foreach (GridViewRow row in grdMerchandise.Rows)
            {
                // A checked row replaces its entry in Cadenas. Its key is DataItemIndex, the row's
                // position in the whole data source, so equal positions on different pages do not
                // collide.
                if (((CheckBox)row.FindControl("chkReceive")).Checked == true)
                {
                    var trackingNumber = (TextBox)row.FindControl("txtTrackingNumber");
                    var controlNumber = (TextBox)row.FindControl("txtControlNumber");
                    var countryOrigin = (DropDownList)row.FindControl("ddlCOO");
                    var package = (DropDownList)row.FindControl("ddlPackage");
                    var bundle = (TextBox)row.FindControl("txtBundle");
                    var weight = (TextBox)row.FindControl("txtWeight");
                    var percentWeight = (TextBox)row.FindControl("txtPercentWeight");
                    // The order-line and order ids come from hidden labels in the row and must
                    // parse as integers.
                    var idPartesXOrdenCompra = int.Parse(((Label)row.FindControl("lblIdPartesXOrdenCompra")).Text);
                    var receivedQuantity = (TextBox)row.FindControl("txtReceivedQuantity");
                    var idOrden = int.Parse(((Label)row.FindControl("lblIdOrden")).Text);

                    // Packs the row's inputs, both checkbox states, the page index and both ids
                    // into one GrdDetailOrder.
                    _grdDetail = new List<GrdDetailOrder>() { new GrdDetailOrder(row.DataItemIndex, trackingNumber.Text, controlNumber.Text,
                                                              countryOrigin.SelectedValue, package.SelectedValue, bundle.Text, weight.Text,
                                                              percentWeight.Text, receivedQuantity.Text, ((DropDownList)row.FindControl("ddlStorehouse")).SelectedValue,
                                                              ((CheckBox)row.FindControl("chkInspection")).Checked, ((CheckBox)row.FindControl("chkReceive")).Checked, grdMerchandise.PageIndex ,idPartesXOrdenCompra, idOrden) };

                    // The two lists are cleared after their values are copied. When the grid is
                    // rebound, RowDataBound sets them again from the saved entry.
                    countryOrigin.ClearSelection();
                    package.ClearSelection();

                    for (int i = 0; i <= Cadenas.Count - 1; i++)
                    {
                        var GRD = Deserializar(Cadenas[i]);
                        if (GRD[0].ITEMIND == row.DataItemIndex)
                        {
                            Cadenas.Remove(Cadenas[i]);
                        }//Si se encuentra una posicion ocupada por un RecNum se elimina
                    }
                    // The new entry is appended after any old entry for the same index is removed.
                    Cadenas.Add(Serializar(_grdDetail));
                }
                else
                {
                    // An unchecked row drops any earlier entry for its index, so unchecking a line
                    // removes it from the selection.
                    if (ViewState["Paginando"] != null)
                    {
                        for (int i = 0; i <= Cadenas.Count - 1; i++)
                        {
                            // hdnStateReceived is overwritten with each string examined, so it
                            // ends up holding the last entry checked.
                            hdnStateReceived.Value = Cadenas[i];
                            var GRD = Deserializar(hdnStateReceived.Value);
                            if (GRD[0].ITEMIND == row.DataItemIndex)
                            {
                                Cadenas.Remove(Cadenas[i]);
                            }//Si se encuentra una posicion ocupada por un RecNum se elimina
                        }
                    }
                }
            }

            // StateBag.Add replaces the existing value, so ViewState always holds the current list
            // for the next Page_Load.
            ViewState.Add("Paginando", Cadenas);
        }
        /// <summary>
        /// Metodo que llena dropdonwiist dependiendo de los registros de la grilla
        /// </summary>
        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // The header select-all inspection checkbox shows only for role 1475.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    var chkInspection = e.Row.FindControl("chkInspectionAll") as CheckBox;
                    chkInspection.Visible = new SecurityBLL(SupplyTrackPage.getLoginInfo()).IsInRole("1475");
                }
                // Each data row runs its own catalogue, storehouse and settings lookups, so
                // binding costs grow with the row count.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    var chkInspection = e.Row.FindControl("chkInspection") as CheckBox;
                    chkInspection.Visible = new SecurityBLL(SupplyTrackPage.getLoginInfo()).IsInRole("1475");
                    
                    var packingListDetailBLL = new PackingListDetailBLL(SupplyTrackPage.getLoginInfo());
                    var catalogoBLL = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
                    var filterCatalogo = new Catalogo();
                    var itemU = new ListItem("(---)", "-1");

                    var ddlPackage = e.Row.FindControl("ddlPackage") as DropDownList;
                    filterCatalogo.IdDominio = 27;
                    ddlPackage.DataSource = catalogoBLL.SelectCat(filterCatalogo);
                    // A culture starting with "en" shows sorted English names. Any other culture
                    // shows sorted Spanish names.
                    if (Session["culture"].ToString().Substring(0, 2) == "en")
                    {
                        ddlPackage.DataSource = catalogoBLL.OrderListCatalogo(catalogoBLL.SelectCat(filterCatalogo), "Name");
                        ddlPackage.DataTextField = "Name";
                    }
                    else
                    {
                        ddlPackage.DataSource = catalogoBLL.OrderListCatalogo(catalogoBLL.SelectCat(filterCatalogo), "Nombre");
                        ddlPackage.DataTextField = "Nombre";
                    }

                    ddlPackage.DataValueField = "IdCatalogo";
                    ddlPackage.DataBind();
                    // "(---)" with value -1 goes first, and it is the default package below.
                    ddlPackage.Items.Insert(0, itemU);
                    //country of origin
                    var ddlCOO = e.Row.FindControl("ddlCOO") as DropDownList;
                    // Country of origin comes from catalogue domain 1, filtered by the session
                    // culture.
                    filterCatalogo.IdDominio = 1;
                    filterCatalogo.Culture = Session["culture"].ToString();

                    ddlCOO.DataSource = catalogoBLL.SelectCatOrdered(filterCatalogo);
                    if (Session["culture"].ToString().Substring(0, 2) == "en")
                        ddlCOO.DataTextField = "Name";
                    else
                        ddlCOO.DataTextField = "Nombre";
                    ddlCOO.DataValueField = "IdCatalogo";

                    ddlCOO.DataBind();
                    ddlCOO.Items.Insert(0, new ListItem("(---)", "-1"));

                    ddlCOO.ClearSelection();
                    var hiddenField = e.Row.FindControl("hdnCountryOfOrigins") as HiddenField;
                    // The country is preselected from the row's hdnCountryOfOrigins value when it
                    // has one. That value must exist in the list, or setting SelectedValue fails.
                    if (hiddenField != null && !String.IsNullOrEmpty(hiddenField.Value))
                    {
                        ddlCOO.SelectedValue = hiddenField.Value;
                    }
                    else
                    {
                        ddlCOO.SelectedValue = "-1";
                    }
                    
                    ddlPackage.ClearSelection();                                    
                    // The package list starts on the placeholder. A saved entry may change it
                    // below.
                    ddlPackage.Items.FindByValue("-1").Selected = true;

                    var trackingNumber = e.Row.FindControl("txtTrackingNumber") as TextBox;
                    var controlNumber = e.Row.FindControl("txtControlNumber") as TextBox;
                    var bundle = e.Row.FindControl("txtBundle") as TextBox;
                    var weight = e.Row.FindControl("txtWeight") as TextBox;
                    var percentWeight = e.Row.FindControl("txtPercentWeight") as TextBox;
                    var receivedQuantity = e.Row.FindControl("txtReceivedQuantity") as TextBox;
                    var inspection = e.Row.FindControl("chkInspection") as CheckBox;
                    var chkReceived = e.Row.FindControl("chkReceive") as CheckBox;

                    DropDownList ddlStorehouses = (DropDownList)e.Row.FindControl("ddlStorehouse");
                    Storehouse storehouse = new Storehouse();
                    StorehouseBLL storehouseBll = new StorehouseBLL(SupplyTrackPage.getLoginInfo());
                    IList<Storehouse> listStorehouses = new List<Storehouse>();
                    storehouse.IdLocation = IdLocation;
                    // The row list is limited to the default storehouse when that setting is on.
                    // Unlike the header list, it is not hidden when empty.
                    if (DefaultStorehouse)
                    {
                        storehouse.IsDefault = true;
                    }
                    listStorehouses = storehouseBll.Select(storehouse);
                    if (listStorehouses.Count > 0)
                    {
                        ddlStorehouses.DataSource = listStorehouses;
                        ddlStorehouses.DataBind();
                    }                   

                    // Default values for a row with no saved entry: the tracking number from
                    // Session["First"], an empty control number, one bundle, and the company's
                    // package percent weight.
                    trackingNumber.Text = (string)Session["First"];
                    controlNumber.Text = "";
                    bundle.Text = "1";
                    Settings objCompany = new Settings();
                    SettingsBLL settingsBll = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                    objCompany = settingsBll.SelectCompany(SupplyTrackPage.getLoginInfo().IdCompany);
                    percentWeight.Text = objCompany.PackagePercentWeight.ToString();
                    // A saved entry whose ITEMIND equals this row's DataItemIndex enables the
                    // inputs and overwrites the defaults. Matching by position relies on the
                    // search returning lines in the same order each time.
                    if (ViewState["Paginando"] != null)
                    {
                        for (int i = 0; i <= Cadenas.Count - 1; i++)
                        {
                            hdnStateReceived.Value = Cadenas[i];
                            var GRD = Deserializar(hdnStateReceived.Value);
                            if (GRD[0].ITEMIND ==e.Row.DataItemIndex)
                            {

                                receivedQuantity.Enabled = true;
                                trackingNumber.Enabled = true;
                                controlNumber.Enabled = true;
                                ddlCOO.Enabled = true;
                                ddlPackage.Enabled = true;
                                bundle.Enabled = true;
                                weight.Enabled = true;
                                percentWeight.Enabled = true;                      
                                ddlStorehouses.Enabled = true;
                                inspection.Enabled = true;

                                trackingNumber.Text = GRD[0].TRAKINGN.ToString();
                                controlNumber.Text = GRD[0].CONTROLN.ToString();                               
                                // Taken together, these three tests cover all four combinations of
                                // DDLPACK and DDLCOO being "-1" or not, and each branch sets both
                                // lists to their saved values.
                                if (GRD[0].DDLPACK.ToString() != "-1" && GRD[0].DDLCOO.ToString() != "-1" 
                                    || (GRD[0].DDLPACK.ToString() == "-1") && (GRD[0].DDLCOO.ToString() == "-1"))
                                {
                                    ddlCOO.ClearSelection();
                                    ddlCOO.SelectedValue = GRD[0].DDLCOO.ToString();
                                    ddlPackage.ClearSelection();
                                    ddlPackage.SelectedValue = GRD[0].DDLPACK.ToString();
                                }
                                if ((GRD[0].DDLPACK.ToString() == "-1") && (GRD[0].DDLCOO.ToString() != "-1") )
                                {
                                    ddlCOO.ClearSelection();
                                    ddlPackage.ClearSelection();
                                    ddlPackage.SelectedValue = GRD[0].DDLPACK.ToString();
                                    ddlCOO.SelectedValue = GRD[0].DDLCOO.ToString();
                                }
                                bundle.Text = GRD[0].BUNDLE.ToString();
                                weight.Text = GRD[0].WEIGHT.ToString();
                                percentWeight.Text = GRD[0].PERCENTW.ToString();
                                receivedQuantity.Text = GRD[0].RECEIVEDQ.ToString();
                                if ((GRD[0].DDLPACK.ToString() != "-1") && (GRD[0].DDLCOO.ToString() == "-1"))
                                {
                                    ddlCOO.ClearSelection();
                                    ddlPackage.ClearSelection(); 
                                    ddlCOO.SelectedValue = GRD[0].DDLCOO.ToString();
                                    ddlPackage.SelectedValue = GRD[0].DDLPACK.ToString();
                                }                                
                                // Both checkboxes are restored last, from the saved entry.
                                inspection.Checked = GRD[0].CHKINS;
                                chkReceived.Checked = GRD[0].CHKREC;                                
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

        protected void grdMerchandise_PreRender(object sender, EventArgs e)
        {

        }
        protected void grdNoCodded_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each data row loads the company's active material groups for the user's culture.
                LoginInfo userLogged = getLoginInfo();
                var materialGroupBLL = new MaterialGroupBLL(SupplyTrackPage.getLoginInfo());
                var mmm = materialGroupBLL.SelectAllGroups(new MaterialGroupFinder { IdCompany = userLogged.IdCompany, Active = true, Culture = userLogged.Culture });
                // The class list is looked up inside the fourth cell of the row.
                var ddlMaterialGroups = e.Row.Cells[3].FindControl("ddlMaterialClass") as DropDownList;
                if (mmm.Count > 0)
                {
                    ddlMaterialGroups.DataSource = mmm;
                    ddlMaterialGroups.DataValueField = "IdMaterial";
                    ddlMaterialGroups.DataTextField = "name";
                }                
                // DataBind runs even when no groups exist. The list then holds only the
                // placeholder added next.
                ddlMaterialGroups.DataBind();
                var item = new ListItem("(---)", "-1");
                ddlMaterialGroups.Items.Insert(0, item);
                // Preselects the class already stored for this line in listDetallesNoCodded,
                // matched by the row's first data key. An unchosen line keeps -1 and shows the
                // placeholder.
                foreach (OrdenDetalle od in listDetallesNoCodded)
                {
                    if (int.Parse(grdNoCodded.DataKeys[e.Row.RowIndex].Values[0].ToString()) == od.IdPartesXOrdenCompra)
                    {
                        ddlMaterialGroups.SelectedValue = od.IdMaterialClass.ToString();
                        break;
                    }
                }
            }
        }

        protected void grdNoCodded_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // The current page's class choices are saved into the static list before moving.
                // Rebinding from that list restores them through grdNoCodded_RowDataBound.
                guardarDetallesNoCoddedTemp();
                grdNoCodded.PageIndex = e.NewPageIndex;
                grdNoCodded.DataSource = listDetallesNoCodded;
                // The dialog height is set again on every rebind, as in btnApply_Click.
                dlgMaterialsNoCodded.Height = 250;
                grdNoCodded.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the results and the charge-type controls and clears the three search
                // filters.
                lblTransitTittle.Visible = TransitTable.Visible = false;
                ddlTypeCharge.Visible = false;
                lblTipoCargo.Visible = false;
                SupplyTrackAutocomplePurchaseOrder.Clear();
                SupplyTrackAutocomplePart.Clear();
                SupplyTrackAutocompleteSupplier.Clear();
                // Returns the charge type to the placeholder and enables Apply. Saved selections
                // in Cadenas and ViewState are not cleared here.
                ddlTypeCharge.SelectedValue = "-1";
                btnApply.Enabled = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
           
        }
    }
}
