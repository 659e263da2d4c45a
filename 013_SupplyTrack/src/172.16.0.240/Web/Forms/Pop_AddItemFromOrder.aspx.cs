/*
 * Lets a user find an order, list the items on it that can still go on an invoice, and add the
 * chosen items as detail lines of the invoice named by the IdFactura query parameter. Page_Load
 * sets the thread culture from the session, localizes the grid headers and, on first load only,
 * sets the sales or purchase wording and binds an empty grid. When the client-side autocomplete
 * has put an order id in the hidden field, btnSelectOrden_OnClick shows the item sections and
 * FillGridOrderItems loads the rows. Client script then calls the static page method
 * InsertDeatilFacturas once per selected row. Successes are counted in the static insdetailcont,
 * which Page_Load's first load and btnClear_OnClick reset to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.Services;
using System.Web.Security;
using System.Configuration;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Globalization;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects.Others;
using DrameTec.Calendar2;
using System.Resources;
using System.Threading;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddItemFromOrder : System.Web.UI.Page
    {
        /// <summary>
        /// Built anew in every Page_Load. LlenarCombo and the click handlers rely on it, which
        /// works because Web Forms runs Page_Load before postback event handlers.
        /// </summary>
        protected ResourceManager LocRM;
        /// <summary>
        /// Static, so it is built once per application domain, from the site address plus the
        /// autocomplete service path.
        /// </summary>
        protected static string URLWebService = ApplicationSettings.SiteAddress + "/Reportes/Autocomplete/Catalogos.asmx/";
        /// <summary>
        /// Per request only: FillGridOrderItems fills it, and it is not kept across postbacks
        /// because each request gets a new page instance.
        /// </summary>
        IList<DetailOrderLite> LdetailOrder  = null;
        /// <summary>
        /// Computed again on every read through the WebService helper for the OrdenCompraLite
        /// service.
        /// </summary>
        public string URLWSOrdenCompraLite
        {
            get
            {
                string URL = new SupplyTrack.Tools.WebService().URLWS(WService.OrdenCompraLite);
                return URL;
            }



        }

        #region Eventos/Delegados 

        protected void Page_Load(object sender, EventArgs e)
        {
            // Expects a culture name in Session["culture"], set at sign-in. The specific culture
            // drives number and date formatting, while the UI culture drives resource lookup. A
            // missing value makes these CultureInfo calls throw.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            // The resource base name comes from the AppStrings setting and is looked up in this
            // assembly.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            #region Titulos de columnas

            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("NumeroOrden")).HeaderText = LocRM.GetString("Orden");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("Item")).HeaderText = LocRM.GetString("item");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("NumeroParteCompania")).HeaderText = LocRM.GetString("Parte");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("CantidadOrdenada")).HeaderText = LocRM.GetString("CantidadOrdenada");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("CantidadPendiente")).HeaderText = LocRM.GetString("CantidadPendiente");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("CantidadPorFacturar")).HeaderText = LocRM.GetString("AmounToInvoice");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("UMC")).HeaderText = LocRM.GetString("UMC");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("PrecioUnitario")).HeaderText = LocRM.GetString("PrecioUnitario");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("Descripcion")).HeaderText = LocRM.GetString("Descripcion");
            ((DataControlField)grdOrderItems.Columns.GetColumnByDataField("Hazmat")).HeaderText = Resources.SupplyTrack.Hazmat;
            this.lblOrderDetailsTitle.Text = LocRM.GetString("AvailableOrderItems");
            #endregion

            if (!IsPostBack)
            {

                txtSearchOrderAutoComplete.Focus();

                // "0" selects the sales wording. Any other value, including a missing parameter,
                // shows the purchase wording.
                if (Request.QueryString["Compra"] == "0")
                {
                    OrdenesCompra.Text = LocRM.GetString("OrdenesVenta");
                    lblSearchOrderTitle.Text = Resources.SupplyTrack.Search + " " + LocRM.GetString("OrdenesVenta");
                    lblSearchOrderFormat.Text = Resources.SupplyTrack.OrderNumber + " / " + LocRM.GetString("Cliente") + " / " + Resources.SupplyTrack.OrderSupplierCompanyName;
                }
                else
                {
                    OrdenesCompra.Text = LocRM.GetString("OrdenesCompra");
                    lblSearchOrderTitle.Text = Resources.SupplyTrack.Search + " " + LocRM.GetString("OrdenesCompra");
                    lblSearchOrderFormat.Text = Resources.SupplyTrack.OrderNumber + " / " + LocRM.GetString("Proveedor") + " / " + Resources.SupplyTrack.OrderSupplierCompanyName;
                }

                btnClear.CssClass = Resources.SupplyTrack.ButtonClearFieldsClass;
                btnClose.CssClass = Resources.SupplyTrack.ButtonCloseClass;
                // Binding with a null source leaves the grid empty until an order is chosen.
                FillObjects.FillOboutGrid(grdOrderItems, null ,Session["culture"].ToString());
                DataTable dtUnidadMedida = clsPrepedimento.ConsultarUMAnexo22(ApplicationSettings.ConnectionString, 193, Session["culture"].ToString());
                // Text and value both use Descripcion, and no placeholder row is added because the
                // last argument is false.
                LlenarCombo(cmbUMT, dtUnidadMedida, "Descripcion", "Descripcion", false);
        
                // Starts the shared success counter at zero for a fresh popup.
                insdetailcont = 0;
            }
        }
      

        /// <summary>
        /// Hides the item and save sections, resets the counter and restores the title. It leaves
        /// hdfIdOrderAutoComplete as it is.
        /// </summary>
        protected void btnClear_OnClick(object sender, System.EventArgs e)
        {
            txtSearchOrderAutoComplete.Text = string.Empty;            
                tblOrderDetailsTitle.Visible = false;
                tblsaveclose.Visible = false;
                tblgriddetalle.Visible = false;
            insdetailcont = 0;
            if (Request.QueryString["Compra"] == "0")
            {
                lblSearchOrderTitle.Text = Resources.SupplyTrack.Search + " " + LocRM.GetString("OrdenesVenta");
            }
            else
            {
                lblSearchOrderTitle.Text = Resources.SupplyTrack.Search + " " + LocRM.GetString("OrdenesCompra");
            }
            
        }

        protected void btnSelectOrden_OnClick(object sender, System.EventArgs e)
        {
            // The hidden field is filled client-side by the autocomplete. When it is empty, the
            // click does nothing.
            if (!string.IsNullOrEmpty(hdfIdOrderAutoComplete.Value))
            {
                
                    tblOrderDetailsTitle.Visible = true;
                    tblsaveclose.Visible = true;
                    tblgriddetalle.Visible = true;
                FillGridOrderItems();
            }
        }

        protected void btnSave_OnClick(object sender, System.EventArgs e)
        {


        }

        #endregion


        /// <summary>
        /// Preconditions: hdfIdOrderAutoComplete and the IdFactura query parameter must hold
        /// integers, or int.Parse throws, and Session["objLoginInfo"] must hold a LoginInfo.
        /// </summary>
        public void FillGridOrderItems()
        {
           FacturasLiteBLL DataOrederLite = new FacturasLiteBLL();
        
            int IdOrderLite = int.Parse(hdfIdOrderAutoComplete.Value);
            LoginInfo LoginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
 
            int IdFactura = int.Parse(Request.QueryString["IdFactura"]);
            bool BIscompra;
            int IdUbicacionProveedor, IdUbicacion;
            // Only "1" takes the purchase branch, which reads the supplier location from the
            // purchase invoice. Otherwise the customer location of the sale invoice goes into the
            // same variable. Both branches also take the invoice's own location.
            if (Request.QueryString["Compra"] == "1")
            {
                FacturaCompraBLL BFacturaCompras = new FacturaCompraBLL(LoginInfo);
                FacturaCompra OFacturaCompras = BFacturaCompras.Select(IdFactura);
                IdUbicacionProveedor = OFacturaCompras.IdUbicacionProveedor;
                IdUbicacion = OFacturaCompras.IdUbicacion;
                BIscompra = true;
            }
            else
            {
                FacturaVentaBLL BFacturaVentas =  new FacturaVentaBLL(LoginInfo);
                FacturaVenta OFacturaVentas =  BFacturaVentas.Select(IdFactura);
                IdUbicacionProveedor = OFacturaVentas.IdUbicacionCliente;
              IdUbicacion = OFacturaVentas.IdUbicacion;
                BIscompra = false;
            }
            // The order id, the purchase flag and the two location ids together decide which order
            // items come back.
            LdetailOrder = DataOrederLite.SelectOrderItems(IdOrderLite, BIscompra, IdUbicacionProveedor, IdUbicacion);

            #region modificacion e180115
            // Sets the page size to the row count so that every item shows on one page. For
            // example, 12 items give a page size of 12.
            grdOrderItems.PageSize = LdetailOrder.Count;
            #endregion e180115
            FillObjects.FillOboutGrid(grdOrderItems, LdetailOrder, Session["culture"].ToString());
        }
         /// <summary>
         /// Static, so one counter is shared by every request and user in the application domain,
         /// not kept per page or session.
         /// </summary>
         public static int insdetailcont;
        #region Metodos
        /// <summary>
        /// Binds the table to the list. When AgregarItem is true it appends a placeholder with
        /// value "-1" and selects it. The placeholder reads "(------)", or the localized no-records
        /// text when the table is empty.
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, Boolean AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                String strTextoItem = "(------)";

                if (tblTabla.Rows.Count == 0) strTextoItem = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Add(strTextoItem);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }

        }

        #endregion
        /// <summary>
        /// A static page method with no page instance, so the culture comes from
        /// LoginInfo.CurrentLoginInfo. Each value arrives as a string. A value that fails int,
        /// decimal or bool parsing leaves that property at its default instead of failing. The
        /// numeric parsing uses the thread's current culture, which this method does not set.
        /// </summary>
        [WebMethod]
        public static Boolean InsertDeatilFacturas(string IdDetaileOrderLite, string NumeroOrden, string Item, string IdParte, string Peso, string NumeroParteCompania, string CantidadOrdenada, string CantidadPendiente,
           string UMC, string PrecioUnitario, string Descripcion, string Hazmat, string FechaEntrega, string CantidadPorFacturar, string Tipo, string IdProveedor, string Neto, string factor, string IdFactura, string compra,string chkcount)
           
        {

            FacturasLiteBLL DataOrederLite = new FacturasLiteBLL();
            DetailOrderLite DetailLite = new DetailOrderLite();

           

            int tmpInt;
            decimal tmpDecimal;

            if (int.TryParse(IdDetaileOrderLite, out tmpInt)) DetailLite.IdDetaileOrderLite = tmpInt;
            DetailLite.NumeroOrden = NumeroOrden;
            if (int.TryParse(Item, out tmpInt)) DetailLite.Item = tmpInt;
            if (int.TryParse(IdParte, out tmpInt)) DetailLite.IdParte = tmpInt;
            if (decimal.TryParse(Peso, out tmpDecimal)) DetailLite.Peso = tmpDecimal;
            DetailLite.NumeroParteCompania = NumeroParteCompania;
            if (decimal.TryParse(CantidadOrdenada, out tmpDecimal)) DetailLite.CantidadOrdenada = tmpDecimal;
            if (decimal.TryParse(CantidadPendiente, out tmpDecimal)) DetailLite.CantidadPendiente = tmpDecimal;
            DetailLite.UMC = UMC;
            if (decimal.TryParse(PrecioUnitario, out tmpDecimal)) DetailLite.PrecioUnitario = tmpDecimal;
            DetailLite.Descripcion = Descripcion;
            bool tmpBool;
            if (bool.TryParse(Hazmat, out tmpBool)) DetailLite.Hazmat = tmpBool;
            DateTime tmpDateTime;
            CultureInfo Cul = new CultureInfo(LoginInfo.CurrentLoginInfo.Culture);
            String formato = "";
            // The day comes first for es-MX and the month first for every other culture. A date
            // that does not match the chosen pattern leaves FechaEntrega unset.
            if (LoginInfo.CurrentLoginInfo.Culture == "es-MX") formato = "dd/MM/yyyy"; else formato = "MM/dd/yyyy";
            if (DateTime.TryParseExact(FechaEntrega, formato, Cul, DateTimeStyles.None, out tmpDateTime)) DetailLite.FechaEntrega = tmpDateTime;
            if (decimal.TryParse(CantidadPorFacturar, out tmpDecimal)) DetailLite.CantidadPorFacturar = tmpDecimal;
            DetailLite.Tipo = Tipo;
            if (int.TryParse(IdProveedor, out tmpInt)) DetailLite.IdProveedor = tmpInt;
            if (decimal.TryParse(Neto, out tmpDecimal)) DetailLite.Neto = tmpDecimal;

            // "1" inserts a purchase invoice detail, which also takes the conversion factor. Any
            // other value inserts a sale invoice detail without it.
            if (compra == "1")
            {
                int id;
                id=DataOrederLite.InsertPurchaseInvoiceDetail(int.Parse(IdFactura), DetailLite, UMC, factor);

                // An id of -1 is treated as a failed insert and is not counted.
                if (id != -1)
                { insdetailcont++; }

            }
            else
            {
                int id;
              id=  DataOrederLite.InsertSaleInvoiceDetail(DetailLite, int.Parse(IdFactura), UMC);
                
              if (id != -1)
              { insdetailcont++; }
            }
            // chkcount is the number of rows the client is sending. With chkcount "3", the first
            // two successful calls return false and the third returns true and resets the counter.
            // If one insert returns -1, the count stops short of 3 and stays until a reset. A
            // non-numeric chkcount makes int.Parse throw.
            if (int.Parse(chkcount) == insdetailcont)
            {
                insdetailcont = 0;
                return true;
            }
            else
            return false;
        }

    }
}
