using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using BrimelorD.Logic;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
#if false // namespace no part provides; nothing in this file uses it
using SupplyTrack.UserFlag;
#endif
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Out_AddPurchaseInvoiceDetails : SupplyTrackPage
    {
        #region Constants

        private const int grdPurchaseOrderItems_ColumnHazmat = 0;
        private const int grdPurchaseOrderItems_ColumnSelect = 1;
        private const int grdPurchaseOrderItems_ColumnIdOrden = 2;
        private const int grdPurchaseOrderItems_ColumnIdPartesXOrdenCompra = 3;
        private const int grdPurchaseOrderItems_ColumnNumeroOrden = 4;
        private const int grdPurchaseOrderItems_ColumnReleaseNumber = 5;
        private const int grdPurchaseOrderItems_ColumnLstReleaseDetail = 6;
        private const int grdPurchaseOrderItems_ColumnItem = 7;
        private const int grdPurchaseOrderItems_ColumnNumeroParte = 8;
        private const int grdPurchaseOrderItems_ColumnNumeroParteXProveedor = 9;
        private const int grdPurchaseOrderItems_ColumnDescripcion = 10;
        private const int grdPurchaseOrderItems_ColumnDeliveryDate = 11;
        private const int grdPurchaseOrderItems_ColumnCantidadUMC = 12;
        private const int grdPurchaseOrderItems_ColumnCantidadPorFacturarUMC = 13;
        private const int grdPurchaseOrderItems_ColumnQuantityRelease = 14;
        private const int grdPurchaseOrderItems_ColumnUMC = 15;
        private const int grdPurchaseOrderItems_ColumnPrecioUnitario = 16;
        private const int grdPurchaseOrderItems_ColumnCantidadUMP = 17;
        private const int grdPurchaseOrderItems_ColumnSN0 = 18;
        private const int grdPurchaseOrderItems_ColumnMaxMinEvent = 19;
        private const int grdPurchaseOrderItems_ColumnIdMaxMinEvent = 20;
        private const int grdPurchaseOrderItems_ColumnMaxMinDeliveryDate = 21;
        #endregion

        #region Fields

        /// <summary>
        /// Id de la factura seleccionada
        /// </summary>
        public static readonly UrlParameterInteger IdInvoice = new UrlParameterInteger("IdInvoice");
        public static readonly UrlParameterInteger IdSupplier = new UrlParameterInteger("IdSupplier");
		protected static bool flagSearch = false;
       protected static string URLWebService = ApplicationSettings.SiteAddress + "/Reportes/Autocomplete/Catalogos.asmx/";
        #endregion

        #region Methods

        protected void FillGridOrders(int Supplier, int IdPart)
        {
            IList<OrdenCompra> ordCompras = new List<OrdenCompra>();
            IList<OrdenVenta> ordVentas = new List<OrdenVenta>();
            try
            {
                int IdOrder = -1;
                if (hdnOrder.Value != string.Empty)
                {
                    IdOrder = int.Parse(hdnOrder.Value);
                }

                if (Request.QueryString["IdTipoMaterial"] != null)
                {
                    hdnIdTipoMaterial.Value = Request.QueryString["IdTipoMaterial"].ToString();
                }

                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                {
                    FacturaVentaBLL objFacturaBLL = new FacturaVentaBLL(getLoginInfo());

                    ordVentas = objFacturaBLL.SelectOrders(Supplier, IdPart, IdOrder, int.Parse(hdnIdTipoMaterial.Value));
                }
                else
                {
                    FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(getLoginInfo());

                    if (Request.QueryString["Services"] != null)
                    {
                        hdnServices.Value = "1";
                    }

                    ordCompras = objFacturaBLL.SelectOrders(Supplier, IdPart, IdOrder, int.Parse(hdnIdTipoMaterial.Value));
                }

                List<Orden> ordenes = new List<Orden>();
                ordenes.AddRange(ordCompras);
                ordenes.AddRange(ordVentas);

                List<SimpleObjectOrderDetail> ordenesSimples = new List<SimpleObjectOrderDetail>();
                SimpleObjectOrderDetail ordenTemporal;

                foreach (Orden orden in ordenes)
                {
                    ordenTemporal = new SimpleObjectOrderDetail();
                    ordenTemporal.IdOrden = orden.IdOrden;

                    ordenTemporal.IdOrden = orden.IdOrden;

                    ordenTemporal.NumeroOrden = orden.NumeroOrden;

                    ordenTemporal.Proveedor = orden.Proveedor;

                    if (orden.FechaCreacion.HasValue)
                    {
                        ordenTemporal.FechaCreacion = orden.FechaCreacion.Value;
                    }

                    if (orden.FechaEntrega.HasValue)
                    {
                        ordenTemporal.FechaEntrega = orden.FechaEntrega.Value;
                    }

                    ordenTemporal.Ubicacion = orden.Ubicacion;

                    ordenTemporal.Moneda = orden.Moneda;

                    ordenesSimples.Add(ordenTemporal);
                }

                FillObjects.FillOboutGrid(grdPurchaseOrders, ordenesSimples, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void FillGridOrderItems(int IdOrder)
        {
           
            IList<OrdenDetalle> ordenDetalle = new List<OrdenDetalle>();

            try
            {
                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                {
                    String invoceID = "-1";
                    if (!String.IsNullOrEmpty(hdnIdFactura.Value) && hdnIdFactura.Value != "-1")
                    {
                        invoceID = hdnIdFactura.Value;
                    }
                    else
                    {
                        invoceID = Session["tmpIdSalesInvoice"].ToString();
                    }
                   
                    grdPurchaseOrderItems.Columns.GetColumnByDataField("NumeroParteXProveedor").Visible = false;

                    FacturaVentaBLL objFacturaBLL = new FacturaVentaBLL(getLoginInfo());
					int invoceIDinteger = 0;
                    if (int.TryParse(invoceID, out invoceIDinteger))
                    {
						FacturaVenta objFacturaVenta = objFacturaBLL.Select(invoceIDinteger);
                    ordenDetalle = objFacturaBLL.SelectOrderDetails(IdOrder, objFacturaVenta.IdUbicacionCompania, objFacturaVenta.IdUbicacion, int.Parse(hdnIdTipoMaterial.Value));
                    }
                    
                }
                else
                {
                    FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(getLoginInfo());
                    FacturaCompra objFacturaCompra = objFacturaBLL.Select(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));

                    if (Request.QueryString["Services"] != null)
                    {
                        ordenDetalle = objFacturaBLL.SelectOrderDetails(IdOrder, objFacturaCompra.IdUbicacionProveedor,objFacturaCompra.IdUbicacion, true);
                    }
                    else
                    {
                        ordenDetalle = objFacturaBLL.SelectOrderDetails(IdOrder, objFacturaCompra.IdUbicacionProveedor, objFacturaCompra.IdUbicacion, int.Parse(hdnIdTipoMaterial.Value));
                    }
                }
                
                
                OrdenCompraBLL purchaseOrderBLL = new OrdenCompraBLL(new LoginInfo());
                OrdenCompra ordenCompra = purchaseOrderBLL.Select(IdOrder);

                hdnOrderStatus.Value = ordenCompra.Tipo;

                FillObjects.FillOboutGrid(grdPurchaseOrderItems, ordenDetalle, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                if (Session["IdCompania"] == null || !Page.User.Identity.IsAuthenticated)
                {
                    Session.RemoveAll();
                    Session.Clear();
                    Session.Abandon();
                    FormsAuthentication.SignOut();
                    Response.Redirect("~/Login.aspx");
                }

                SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                hdnEnableUnitPrice.Value = objSecurityBLL.IsInRole("1089") ? "1" : "0";

                //Idiomas
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (Request.QueryString["IdInvoice"] != null && Request.QueryString["IdInvoice"] != string.Empty)
                {
                    hdnIdFactura.Value = Request.QueryString["IdInvoice"];
                }

                // esta validacion se realiza para que cuando la pagina se llama sin haber tenido mas parametros
                // no tome esa informacion y sea obligatorio que se cargue a traves de la session.
                int ParamIdSupplier = -1;
                if (Session["tmpIdSupplier"] == null && Request.QueryString["IdSupplier"] != string.Empty)
                {
                    if (int.TryParse(Request.QueryString["IdSupplier"], out ParamIdSupplier))
                    {
                        if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                            Session.Add("tmpSalesIdSupplier", ParamIdSupplier);
                        else
                            Session.Add("tmpIdSupplier", ParamIdSupplier);
                    }
                }

                if (Session["tmpIdSupplier"] != null || Session["tmpSalesIdSupplier"] != null)
                {
                    if (!IsPostBack)
                    {
                                            
                        //llena el combo de UMT sin mostrar la opcion (-----)
                            //Todas las U.M del anexo 22
                        DataTable dtaUMT = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarUMAnexo22(ApplicationSettings.ConnectionString, 193, Session["culture"].ToString());
                        LlenarCombo(cmbUMT, dtaUMT, "Descripcion", "Descripcion", false);        

                        if(Request.QueryString["SCM"] != null)
                        {
                            ordersTitle.InnerText = LocRM.GetString("OrdenesCompraServicio");
                        }
                        else if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                        {
                            ordersTitle.InnerText = Resources.SupplyTrack.SalesOrder;
                        }
                        else
                        {
                            ordersTitle.InnerText = LocRM.GetString("OrdenesCompra");
                        }

                        Title = LocRM.GetString("Purchase order details");

                        // Columns
                        // Purchase Orders
                        grdPurchaseOrders.Columns.GetColumnByDataField("IdOrden").HeaderText = LocRM.GetString("Id");
                        grdPurchaseOrders.Columns.GetColumnByDataField("NumeroOrden").HeaderText = LocRM.GetString("Orden");
                        grdPurchaseOrders.Columns.GetColumnByDataField("Proveedor").HeaderText = LocRM.GetString("Proveedor");
                        grdPurchaseOrders.Columns.GetColumnByDataField("FechaCreacion").HeaderText = LocRM.GetString("FechaCreacion");
                        grdPurchaseOrders.Columns.GetColumnByDataField("FechaEntrega").HeaderText = LocRM.GetString("FechaEntrega");
                        grdPurchaseOrders.Columns.GetColumnByDataField("Ubicacion").HeaderText = LocRM.GetString("Ubicacion");
                        grdPurchaseOrders.Columns.GetColumnByDataField("Moneda").HeaderText = LocRM.GetString("Moneda");

                        // Purchase Order items
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("NumeroOrden").HeaderText = LocRM.GetString("Orden");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("ReleaseNumber").HeaderText = Resources.SupplyTrack.Release_Request;
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("LstReleaseDetail").HeaderText = LocRM.GetString("ReleaseEvent");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("Item").HeaderText = LocRM.GetString("Item");
                        if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                            grdPurchaseOrderItems.Columns.GetColumnByDataField("NumeroParte").HeaderText = Resources.SupplyTrack.Model;
                        else
                            grdPurchaseOrderItems.Columns.GetColumnByDataField("NumeroParte").HeaderText = LocRM.GetString("Parte");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("Descripcion").HeaderText = LocRM.GetString("Descripcion");
                        grdPurchaseOrderItems.Columns[grdPurchaseOrderItems_ColumnDeliveryDate].HeaderText = LocRM.GetString("FechaEntrega");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("CantidadUMC").HeaderText = LocRM.GetString("CantidadOrdenada");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("CantidadPorFacturarUMC").HeaderText = LocRM.GetString("CantidadPendiente");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("UMC").HeaderText = LocRM.GetString("UMC");
                        grdPurchaseOrderItems.Columns.GetColumnByDataField("PrecioUnitario").HeaderText = LocRM.GetString("PrecioUnitario");

                        // Purchase Invoice Items.
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("NumeroOrden").HeaderText = LocRM.GetString("Orden");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Item").HeaderText = LocRM.GetString("Item");
                        if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("NumeroParte").HeaderText = Resources.SupplyTrack.Model;
                        else
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("NumeroParte").HeaderText = LocRM.GetString("Parte");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Descripcion").HeaderText = LocRM.GetString("Descripcion");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("FechaEntrega").HeaderText = LocRM.GetString("FechaEntrega");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("CantidadPorFacturarUMC").HeaderText = LocRM.GetString("CantidadPendiente");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("CantidadUMC").HeaderText = LocRM.GetString("AmounToInvoice");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("UMC").HeaderText = LocRM.GetString("UMC");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("PrecioUnitario").HeaderText = LocRM.GetString("PrecioUnitario");
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("ReleaseNumber").HeaderText = Resources.SupplyTrack.ReleaseRequest;
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("ReleaseQuantity").HeaderText = Resources.SupplyTrack.ReleaseQuantity + "  /  " + Resources.SupplyTrack.RequiredQuantity;
                        grdPurchaseInvoiceItems.Columns.GetColumnByDataField("LstMaxMinEvent").HeaderText = Resources.SupplyTrack.InventoryRequests;
                        

                        //Buttons
                        btnSaveAllChanges.Value = LocRM.GetString("Aplicar");
                        hdnOrder.Value = Session["tmpOpenOrders"] != null ? Session["tmpOpenOrders"].ToString() : string.Empty;
                        Session.Remove("tmpOpenOrders");

                        // no se puede permitir mas de una vez o datasourceid y el datasource
                        // estan vacpios al principio y despues tienen datos.
                        // Por eso se hace el llenado de los grids directamente

                        //ordenes
                        if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                        {
                            FillGridOrders(int.Parse(Session["tmpSalesIdCustomer"].ToString()), -1);
                        }
                        else
                            FillGridOrders(int.Parse(Session["tmpIdSupplier"].ToString()), -1);

                        // grid ordenes de compra
                        FillObjects.FillOboutGrid(grdPurchaseOrderItems, null, Session["culture"].ToString());
                        // grid detalles de la factura seleccionada
                        FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, null, Session["culture"].ToString());

                        if (hdnOrder.Value != "")
                        {
                            if (grdPurchaseOrders.Rows.Count > 0)
                            {
                                if (grdPurchaseOrders.Rows[0].Cells.Count > 0)
                                {
                                    int idOrder = -1;
                                    if (int.TryParse(hdnOrder.Value, out idOrder))
                                    {
                                        grdPurchaseOrders.SelectedRecords = new ArrayList();
                                        Hashtable fields = new Hashtable();
                                        fields.Add("IdOrden", idOrder);
                                        grdPurchaseOrders.SelectedRecords.Add(fields);
                                        FillGridOrderItems(idOrder);
                                        Session["sIdOrderSelected"] = idOrder;

                                        grdPurchaseOrders.DataBind();
                                    }
                                }
                            }
                        }

                    }

                }
                else
                {
                    splOrders.Visible = false;
                    lblErrorMessage.Text = "To see this page You must select a Supplier on invoice header";
                }

                #region Obtiene los valores de las configuraciones
                SettingsBLL bllconfig = new SettingsBLL(getLoginInfo());
                Settings config = new Settings();
                config = bllconfig.SelectCompany(getLoginInfo().IdCompany);
                if (config != null)
                {
                    hddnAllowZeroUP.Value = config.AllowZeroUnitaryPrice.ToString();//Permitir Precio Unitario o costo Unitario 0 en los Embarques y Facturas

                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {

            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                string strSelecionar = "(------)";
                if (tblTabla.Rows.Count == 0) strSelecionar = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Add(strSelecionar);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }
        protected void grdPurchaseOrderItems_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = Session["culture"].ToString();
                objLoginInfo.Login = Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                int IdSupplier = -1;
                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                    IdSupplier = int.Parse(Session["tmpSalesIdCustomer"].ToString());
                else
                    IdSupplier = int.Parse(Session["tmpIdSupplier"].ToString());

                FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(objLoginInfo);

               
                IList<OrdenDetalle> ordenDetalle = new List<OrdenDetalle>();
                FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(getLoginInfo());

                ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
                ReleaseDetailBLL bllReleaseDetail = new ReleaseDetailBLL(objLoginInfo);
                ReleaseBLL releaseBLL = new ReleaseBLL(objLoginInfo);
                ReleaseFinder releaseFinder = new ReleaseFinder();

                IList<Release> lstReleases = new List<Release>();
                if (e.Record["ItemType"] == null)
                {
                    try
                    {
                        int idOrder = -1;
                        if (int.TryParse(e.Record["IdOrden"].ToString(), out idOrder))
                        {
                            if (idOrder != 0)
                            {
                                FillGridOrderItems(idOrder);

                                Session["sIdOrderSelected"] = idOrder.ToString();

                                OrdenCompraBLL purchaseOrderBLL = new OrdenCompraBLL(objLoginInfo);
                                OrdenCompra ordenCompra = purchaseOrderBLL.Select(idOrder);

                                hdnOrderStatus.Value = ordenCompra.Tipo;
                            }
                        }
                    }
                    catch (SupplyTrackValidationException logEx)
                    {
                        lblErrorMessage.Text = getSupplyTrackErrorMessage(logEx.Message);
                    }
                }
                else
                {
                     if (e.Record["ItemType"].ToString() == "FindById")
                    {
                        try
                        {
                            if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                                ordenDetalle = objFacturaVentaBLL.SelectOrderDetails(IdSupplier, e.Record["Part"].ToString(), "");
                            else
                                ordenDetalle = objFacturaBLL.SelectOrderDetails(IdSupplier, e.Record["Part"].ToString(), "");

                            foreach (OrdenDetalle rec in ordenDetalle)
                            {
                                OrdenDetalle resultOrderDetail = rec;

                                releaseDetailFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                resultOrderDetail.LstReleaseDetail = bllReleaseDetail.SelectAvailableReleaseEvents(releaseDetailFinder);

                                releaseFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                lstReleases = releaseBLL.Select(releaseFinder);

                                if (lstReleases.Count > 0)
                                    resultOrderDetail.ReleaseNumber = lstReleases[0].Number;
                            }

                            tblGridPurcharseOrderItems.Visible = (ordenDetalle.Count > 0);
                            FillObjects.FillOboutGrid(grdPurchaseOrderItems, ordenDetalle, Session["culture"].ToString());

                            flagSearch = true;
                        }
                        catch (SupplyTrackValidationException logEx)
                        {
                            lblErrorMessage.Text = getSupplyTrackErrorMessage(logEx.Message);
                        }
                    }

                    else if (e.Record["ItemType"].ToString() == "FindByPart")
                    {
                        try
                        {
                            if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                                ordenDetalle = objFacturaVentaBLL.SelectOrderDetails(IdSupplier, e.Record["Part"].ToString(), e.Record["PartSupplier"].ToString());
                            else
                                ordenDetalle = objFacturaBLL.SelectOrderDetails(IdSupplier, e.Record["Part"].ToString(), e.Record["PartSupplier"].ToString());
                            foreach (OrdenDetalle rec in ordenDetalle)
                            {
                                OrdenDetalle resultOrderDetail = rec;

                                releaseDetailFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                resultOrderDetail.LstReleaseDetail = bllReleaseDetail.SelectAvailableReleaseEvents(releaseDetailFinder);

                                releaseFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                lstReleases = releaseBLL.Select(releaseFinder);

                                if (lstReleases.Count > 0)
                                    resultOrderDetail.ReleaseNumber = lstReleases[0].Number;
                            }

                            FillObjects.FillOboutGrid(grdPurchaseOrderItems, ordenDetalle, Session["culture"].ToString());

                            flagSearch = true;
                        }
                        catch (SupplyTrackValidationException logEx)
                        {
                            lblErrorMessage.Text = getSupplyTrackErrorMessage(logEx.Message);
                            FillObjects.FillOboutGrid(grdPurchaseOrderItems, new List<OrdenDetalle>(), Session["culture"].ToString());

                            flagSearch = true;
                        }
                    }

                    else if (e.Record["ItemType"].ToString() == "FindByRelease")
                    {
                        try
                        {
                            OrdenDetalleBLL bll = new OrdenDetalleBLL(getLoginInfo());
                            OrdenDetalleFinder f = new OrdenDetalleFinder();
                            f.IdCompania = int.Parse(Session["IdCompania"].ToString());
                            f.IdProveedor = IdSupplier;
                            f.SoloDetalles = true;
                            f.SinFacturar = true;
                            if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "True")
                                f.Compra = false;
                            else
                                f.Compra = true;

                            f.ReleaseNumber = e.Record["Part"].ToString();
                            ordenDetalle = bll.Select(f);

                            foreach (OrdenDetalle rec in ordenDetalle)
                            {
                                OrdenDetalle resultOrderDetail = rec;

                                releaseDetailFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                resultOrderDetail.LstReleaseDetail = bllReleaseDetail.SelectAvailableReleaseEvents(releaseDetailFinder);

                                releaseFinder.IdOrderDetail = resultOrderDetail.IdPartesXOrdenCompra;
                                lstReleases = releaseBLL.Select(releaseFinder);

                                if (lstReleases.Count > 0)
                                    resultOrderDetail.ReleaseNumber = lstReleases[0].Number;
                            }

                        }
                        catch (SupplyTrackValidationException logEx)
                        {
                            lblErrorMessage.Text = getSupplyTrackErrorMessage(logEx.Message);
                        }
                        FillObjects.FillOboutGrid(grdPurchaseOrderItems, ordenDetalle, Session["culture"].ToString());

                        flagSearch = true;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }



        protected void grdPurchaseOrderItems_RebindGrid(object sender, EventArgs e)
        {
            int idOrder = 0;
            string[] rec = new string [0];
            GridRecordEventArgs ge = new GridRecordEventArgs();
            if (Session["sIdOrderSelected"] != null)
                if (int.TryParse(Session["sIdOrderSelected"].ToString(), out idOrder))
                    if (!flagSearch)
                        if (hdnSearchStatus.Value != "")
                        {
                            rec = hdnSearchStatus.Value.Split(',');
                            if (rec[0] == "FindByPart")
                            {
                                ge.Record["ItemType"] = rec[0];
                                if (rec[2] == "1")
                                {
                                    ge.Record["Part"] = rec[1];
                                    ge.Record["PartSupplier"] = "";
                                }
                                else
                                {
                                    ge.Record["Part"] = "";
                                    ge.Record["PartSupplier"] = rec[1];
                                }
                            }
                            else
                            {
                                ge.Record["ItemType"] = rec[0];
                                ge.Record["Part"] = rec[1];
                            }

                            grdPurchaseOrderItems_update(new { },
                                                         ge);
                        }
                        else
                        {
                            FillGridOrderItems(idOrder);
                        }
            flagSearch = false;
            hdnSearchStatus.Value = "";
        }

        protected void grdPurchaseOrderItems_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                IList<ReleaseDetail> rdList = new List<ReleaseDetail>();
                IList<ReleaseDetail> rdNewList = new List<ReleaseDetail>();
                DropDownList cmbReleaseEvent;
                string[] orderDetailStatus = new string [0];
                string event1;
                string part1, part2;
                string fecha1;
                string newFecha = string.Empty;
                string newHora = string.Empty;
                int releaseDetailID = 0;
                ReleaseDetailBLL bllReleaseDetail = new ReleaseDetailBLL(objLoginInfo);
                ReleaseDetail objReleaseDetail;

                int maxMinEventID = Int32.MinValue;
                

                DateTime fecha;
                DateTime fechaEntrega;
                MaxMinEventBLL bllMaxMin = new MaxMinEventBLL(objLoginInfo);
                MaxMinEvent objMaxMin = new MaxMinEvent();

                PartsXSupplierBLL bllPartsuppliers = new PartsXSupplierBLL(objLoginInfo);
                PartsXSupplier objPartsuppliers = new PartsXSupplier();

                int idOrderDetail = Int32.MinValue;
                OrdenDetalleBLL bllOrderDetail = new OrdenDetalleBLL(objLoginInfo);

                OrdenDetalle objOrderDetail = new OrdenDetalle();
                OrdenDetalle objOrderDetailTemporal = new OrdenDetalle();
                OrdenCompraBLL bllOrder = new OrdenCompraBLL(objLoginInfo);
                OrdenCompra objOrder = new OrdenCompra();

                bool hasProgramRelease = false;

                Label lblMaxMinEventDate;
                MaxMinEvent objMaxMinTemporal = new MaxMinEvent();

                IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();

                switch (e.Row.RowType)
                {
                    case GridRowType.DataRow:

                        DataRowView row = e.Row.DataItem as DataRowView;

                        //MaxMinEvent
                        maxMinEventID = int.Parse(row["IdMaxMinEvent"].ToString());

                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).DataTextField = "FullDescription";
                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).DataValueField = "IdMaxMinEvent";
                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).DataSource = (row["lstMaxMinEvent"] as IList);
                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).DataBind();
                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));  
                        ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).SelectedValue = "-1";

                        if (row["MaxMinEvent"].ToString() == "True")
                            ((DropDownList)((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSN0].FindControl("cmbMaxMinEvent")).SelectedValue = row["IdMaxMinEvent"].ToString();

                        cmbReleaseEvent = (((TableRow)e.Row).Cells[6].FindControl("cmbReleaseEvent") as DropDownList);
                        lblMaxMinEventDate = ((TableRow)e.Row).Cells[6].FindControl("lblMaxMinEventDate") as Label;

                        lstReleaseDetails = row["LstReleaseDetail"] as IList<ReleaseDetail>;


                        //Si la orden es de servicio, no mostrar CUSTOMER RELEASE y cmbReleaseEvents
                        if (Int32.TryParse(e.Row.Cells[3].Text, out idOrderDetail) && lstReleaseDetails.Count == 0)
                        {
                            objOrderDetailTemporal = bllOrderDetail.Select(idOrderDetail);

                            if (objOrderDetailTemporal != null)
                            {
                                objOrder = bllOrder.Select(objOrderDetailTemporal.IdOrden);

                                if (objOrder.Tipo == "C" && objOrder.FechaEntrega.HasValue)
                                {
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = objOrder.FechaEntrega.Value.ToShortDateString();
                                    hasProgramRelease = true;
                                    cmbReleaseEvent.Visible = false;
                                    lblMaxMinEventDate.Visible = false;
                                    objOrderDetail = bllOrderDetail.SelectObjectOrdenWithAvailableQty(idOrderDetail);
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnQuantityRelease].Text = objOrderDetail.AvailableQty.ToString();
                                }
                                else if (objOrder.Service == true)
                                {
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = string.Empty;
                                    hasProgramRelease = true;
                                    cmbReleaseEvent.Visible = false;
                                    lblMaxMinEventDate.Visible = false;
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnQuantityRelease].Text = string.Empty;
                                }
                            }
                        }


                        /* caso donde la disponibilidad es por el release event */
                        if (maxMinEventID < 0 && !hasProgramRelease)
                        {
                            rdList = lstReleaseDetails;
                            cmbReleaseEvent.DataValueField = "IdReleaseDetail";
                            
                            foreach (ReleaseDetail rd in rdList)
                            {
                                if (rd.FinalConfirmedDate != null)
                                {
                                    rd.SelectedDate = rd.FinalConfirmedDate;
                                }
                                else if (rd.ConfirmedDate != null)
                                {
                                    rd.SelectedDate = rd.ConfirmedDate;
                                }
                                else
                                {
                                    rd.SelectedDate = rd.Date;
                                }
                                if (rd.Status == "A")
                                {
                                    rdNewList.Add(rd);
                                }
                            }

                            cmbReleaseEvent.DataTextField = "SelectedDate";
                            cmbReleaseEvent.DataSource = rdNewList;
                            cmbReleaseEvent.DataBind();

                            #region Aqui se pregunta por la configuración para mostrar en escoger eventos el mensaje (-----)

                            SupplyTrack.BLL.SettingsBLL bllSettings = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
                            if (bllSettings.SelectColumnValueFromSettinsByColumnNameBool("AllowInvoiceDetailsNotLinkedToReleaseEvent").BoolResult)
                            {

                                ListItem empty = new ListItem("(------)", "-1");
                                cmbReleaseEvent.Items.Insert(0, empty);
                            }

                            #endregion

                            if (rdNewList.Count > 0)
                            {
                                cmbReleaseEvent.SelectedIndex = cmbReleaseEvent.Items.Count > rdNewList.Count ? 1 : 0;
                            }

                            cmbReleaseEvent.Attributes.Add("onchange", "javascript:onChangeReleaseEvent(this)");

                            if (rdNewList.Count > 0)
                            {
                                fecha = DateTime.Parse(cmbReleaseEvent.SelectedItem.Text);

                                objPartsuppliers = bllPartsuppliers.SelectByIdReleaseDetail(int.Parse(cmbReleaseEvent.SelectedValue.ToString()));

                                if (objPartsuppliers != null)
                                {
                                    if (objPartsuppliers.TransitTime == -1)
                                    {
                                        e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                                    }
                                    else
                                    {
                                        fechaEntrega = fecha.AddHours(Convert.ToDouble(objPartsuppliers.TransitTime));
                                        e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = fechaEntrega.ToShortDateString();
                                    }
                                }
                            }
                        }

                        if (hdnOrderDetailStatus.Value != "")
                        {
                            orderDetailStatus = hdnOrderDetailStatus.Value.Split('p');
                            foreach (string resultOrderDetailStatus in orderDetailStatus)
                            {
                                event1 = "";
                                event1 = resultOrderDetailStatus.Split('r')[0];
                                if (event1 == e.Row.Cells[3].Text.ToString())
                                {
                                    part1 = resultOrderDetailStatus.Split('r')[1];
                                    part2 = resultOrderDetailStatus.Split('r')[1];

                                    fecha1 = part1.Split('b')[0];
                                    newFecha = part2.Split('b')[1];

                                    if (int.TryParse(fecha1, out releaseDetailID))
                                    {
                                        if (releaseDetailID > 0)
                                        {
                                            cmbReleaseEvent.SelectedValue = fecha1;

                                            fecha = DateTime.Parse(cmbReleaseEvent.SelectedItem.Text);

                                            objPartsuppliers = bllPartsuppliers.SelectByIdReleaseDetail(releaseDetailID);

                                            if (objPartsuppliers != null)
                                            {
                                                if (objPartsuppliers.TransitTime == -1)
                                                {
                                                    e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                                                }
                                                else
                                                {
                                                    fechaEntrega = fecha.AddHours(Convert.ToDouble(objPartsuppliers.TransitTime));
                                                    e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = fechaEntrega.ToShortDateString();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            cmbReleaseEvent.SelectedValue = "-1";
                                            e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                                            e.Row.Cells[5].Text = "--";
                                        }
                                    }
                                }
                            }
                        }
                        
                       
                        /*caso donde la disponibilidad es por el evento inventory */
                        if (maxMinEventID > 0 && !hasProgramRelease)
                        {

                            objMaxMin = bllMaxMin.Select(maxMinEventID);
                            if (objMaxMin != null)
                            {

                                if (objMaxMin.Status == 'A')
                                {
                                    if (objMaxMin.ShippingDate != null)
                                        lblMaxMinEventDate.Text = objMaxMin.ShippingDate.Value.ToShortDateString();

                                    e.Row.Cells[5].Text = maxMinEventID.ToString();
                                    cmbReleaseEvent.Visible = false;
                                    lblMaxMinEventDate.Visible = true;

                                    objMaxMin = bllMaxMin.Select(maxMinEventID);
                                    if (objMaxMin.DeliveryDate.HasValue && !hasProgramRelease)
                                        e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = objMaxMin.DeliveryDate.Value.ToShortDateString();
                               
                                    objMaxMinTemporal = bllMaxMin.SelectObjectMaxMinEventWithAvailableQty(maxMinEventID);
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnQuantityRelease].Text = objMaxMinTemporal.AvailableQty.ToString();
                                }
                                else
                                {
                                    (((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSelect].FindControl("hdnEnableSelection") as HiddenField).Value = "false";
                                    e.Row.Cells[5].Text = Resources.SupplyTrack.NotAuthorized;
                                    e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                                    cmbReleaseEvent.Visible = false;
                                    lblMaxMinEventDate.Visible = true;
                                }
                                
                            }
                        }
                        else
                        {
                            cmbReleaseEvent.Visible = true;
                            lblMaxMinEventDate.Visible = false;
                        }

                        if (rdNewList.Count == 0 && maxMinEventID < 0 && !hasProgramRelease)
                        {
                            SupplyTrack.BLL.SettingsBLL bllSettings = new SupplyTrack.BLL.SettingsBLL(getLoginInfo());
                            if (bllSettings.SelectColumnValueFromSettinsByColumnNameBool("AllowInvoiceDetailsNotLinkedToReleaseEvent").BoolResult)
                            {
                                cmbReleaseEvent.Visible = true;
                            }
                            else
                            {
                                (((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSelect].FindControl("hdnEnableSelection") as HiddenField).Value = "false";
                                e.Row.Cells[5].Text = Resources.SupplyTrack.NotAuthorized;
                                e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                                cmbReleaseEvent.Visible = false;
                                lblMaxMinEventDate.Visible = true;
                            }
                        }

                        #region Number Label
                        if (cmbReleaseEvent.SelectedValue != "" && hasProgramRelease == false && cmbReleaseEvent.SelectedValue != "-1")
                        {
                            objReleaseDetail = bllReleaseDetail.SelectObjectReleaseDetailWithAvailableQty(int.Parse(cmbReleaseEvent.SelectedValue));
                            if (objReleaseDetail.Status != "A" || objReleaseDetail.FinalAuthorizationDate == null)
                            {
                                (((TableRow)e.Row).Cells[grdPurchaseOrderItems_ColumnSelect].FindControl("hdnEnableSelection") as HiddenField).Value = "false";
                                e.Row.Cells[5].Text = Resources.SupplyTrack.NotAuthorized;
                                e.Row.Cells[grdPurchaseOrderItems_ColumnDeliveryDate].Text = "";
                            }
                            else
                            {
                                ReleaseBLL releaseBLL = new ReleaseBLL(objLoginInfo);
                                String releaseNumber = releaseBLL.Select(objReleaseDetail.IdRelease).Number;
                                e.Row.Cells[5].Text = releaseNumber;
                            }
                            e.Row.Cells[grdPurchaseOrderItems_ColumnQuantityRelease].Text = objReleaseDetail.availableReleaseQty.ToString();
                        }
                        #endregion
                        break;

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidarPart_Click(object sender, EventArgs e)
        {
            try
            {
                if (Request.Params[postEventArgumentID] != null)
                {
                    int _id;
                    if (int.TryParse(Request.Params[postEventArgumentID].Trim(), out _id))//Si entro como autocomplete
                    {
                        int IdPartNumber = int.Parse(Request.Params[postEventArgumentID].Trim());
                        Boolean found = false;

                        ParteModeloFinder partNumberFinder = new ParteModeloFinder();

                        partNumberFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        partNumberFinder.IdParteModelo = IdPartNumber;
                        partNumberFinder.WithCustomerSupplier = true;

                        if (Request.QueryString["Sale"] != null)
                        {
                            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
                            IList<Modelo> listaPartesModelo = new List<Modelo>();
                            Int32 idCustomer = System.Convert.ToInt32(Session["tmpSalesIdCustomer"]);
                            listaPartesModelo = facturaVentaBLL.SelectModels(idCustomer, partNumberFinder);

                            if (listaPartesModelo.Count > 0)
                            {
                                found = true;
                                if (hdnCompanyOrSupplier.Value == "C")
                                    txtSearchPart.Text = listaPartesModelo[0].NumeroCompania;
                                else
                                    txtSearchPart.Text = listaPartesModelo[0].NumeroModeloCliente;
                            }
                        }
                        else
                        {
                            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                            int idSupplier = (int)Session["tmpIdSupplier"];
                            IList<Parte> listaPartes = facturaCompraBLL.SelectParts(idSupplier, partNumberFinder);
                            if (listaPartes.Count > 0)
                            {
                                found = true;
                                if (hdnCompanyOrSupplier.Value == "C")
                                    txtSearchPart.Text = listaPartes[0].NumeroCompania;
                                else
                                    txtSearchPart.Text = listaPartes[0].NumeroParteProveedor;
                            }
                        }

                        if (found)
                            ScriptManager.RegisterStartupScript(updPart, this.GetType(), "ValidateSearchPart", "ValidateSearchPart();", true);
                    }
                }
            }
            catch (SupplyTrackValidationException)
            {
                //Si el usuario ingreso directamente en text sin hacer autocomplete no es un error
            }
        }

        protected void warningOff_Event(object sender, string argument)
        {
            int? idFactura = IdInvoice.Value;

            if (idFactura.HasValue)
            {
                UserFlagBLL bll = new UserFlagBLL(getLoginInfo());
                bll.SetValue(UserFlagKey.WarningItemNotLinkedReleaseEvent, new Factura
                {
                    IdFactura = idFactura.Value,
                }, false);
            }
        }

        protected bool IsWarningEnabled()
        {
            if (ApplicationSettings.BlockMessageAddPurchaseInvoiceDetails)
                return false;

            int? idFactura = IdInvoice.Value;

            if (idFactura.HasValue)
            {
                UserFlagBLL bll = new UserFlagBLL(getLoginInfo());
                return bll.GetValue(UserFlagKey.WarningItemNotLinkedReleaseEvent, new Factura
                {
                    IdFactura = idFactura.Value,
                }, true);
            }

            return true;
        }

        #endregion
    }
}
