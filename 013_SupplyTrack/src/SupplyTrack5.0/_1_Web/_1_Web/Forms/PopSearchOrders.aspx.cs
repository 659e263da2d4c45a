/*
 * Shows a popup grid of orders filtered by query-string and session values. On the first request,
 * Page_Load sets the thread cultures from the session, hides the customer or supplier column,
 * binds the grid through loadGridOrders and sets the title. The query key Type decides the branch
 * in every step: "P" selects purchase orders, "S" selects sales orders, and anything else,
 * including a missing key, selects the combined order list.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class PopSearchOrders : SupplyTrackPage
    {
        protected ResourceManager locRM;
        protected void Page_Load(object sender, EventArgs e)
        {
            // CreateSpecificCulture drives number and date formatting, while the neutral-capable
            // CultureInfo drives resource lookup; both are taken from the same session "culture"
            // string.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)(Session["culture"]));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)(Session["culture"]));

            locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                // A purchase list ("P") hides the Cliente column and a sales list ("S") hides the
                // Proveedor column, so only the other party of the order is shown.
                if (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "P")
                    grdOrders.Columns.GetColumnByDataField("Cliente").Visible = false;
                else if (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "S")
                    grdOrders.Columns.GetColumnByDataField("Proveedor").Visible = false;

                loadGridOrders();

                // The title follows the same three-way choice: "P" gives purchase orders, "S"
                // gives sales orders, and any other or missing value gives the combined
                // purchase/sale title.
                lblTitulo.InnerHtml = (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "P") ? Resources.SupplyTrack.PurchaseOrders : (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "S") ? Resources.SupplyTrack.SalesOrders : Resources.SupplyTrack.PurchaseSaleOrders;
            }
        }
        /// <summary>
        /// Fills one OrdenFinder from the query string, the session and the login, then runs it
        /// through the BLL that matches Type. On a SupplyTrackValidationException the error text
        /// goes to lblMessages and the grid is not bound.
        /// </summary>
        private void loadGridOrders()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            OrdenFinder search = new OrdenFinder();

            // Each id accepts either of two query key spellings, and the first one present wins.
            // For example, ?idLocation=7 gives 7, and neither key gives -1; a non-numeric value
            // makes int.Parse throw.
            search.IdDestinationLocation = int.Parse(Request.QueryString["IdDestinationLocation"] ?? Request.QueryString["idLocation"] ?? "-1");

            search.IdProveedor = int.Parse(Request.QueryString["IdProveedor"] ?? Request.QueryString["idSupplier"] ?? "-1");
            search.IdCliente = int.Parse(Request.QueryString["IdCliente"] ?? Request.QueryString["idCustomer"] ?? "-1");
            search.IdCompania = int.Parse((Session["IdCompania"] ?? "-1").ToString());

            // bool.Parse accepts only "true" or "false" (case-insensitive); the default is false
            // when both keys are absent.
            search.SinFacturar = bool.Parse(Request.QueryString["SinFacturar"] ?? Request.QueryString["withBalance"] ?? "false");

            // RelatedToRelease and Open are assigned only when supplied, so otherwise the finder
            // keeps its own default.
            if (!string.IsNullOrEmpty(Request.QueryString["RelatedToRelease"]))
                search.RelatedToRelease = bool.Parse(Request.QueryString["RelatedToRelease"]);

            search.IdReleaseSupplierLocation = int.Parse(Request.QueryString["IdReleaseSupplierLocation"] ?? "-1");
            search.IdReleaseCustomerLocation = int.Parse(Request.QueryString["IdReleaseCustomerLocation"] ?? "-1");

            search.IdReleaseOriginLocation = int.Parse(Request.QueryString["IdReleaseOriginLocation"] ?? "-1");
            search.IdReleaseDestinationLocation = int.Parse(Request.QueryString["IdReleaseDestinationLocation"] ?? "-1");

            search.IdParte = int.Parse((Request.QueryString["IdParte"] ?? "-1"));

            // Only the presence of the WMS key counts; its value is ignored, so ?WMS= still sets
            // true.
            search.PendingForWMS = (Request.QueryString["WMS"] != null);

            search.Culture = loginInfo.Culture;

            if (Request.QueryString["Open"] != null)
                search.Open = bool.Parse(Request.QueryString["Open"]);

            if (Request.QueryString["ReleaseType"] != null)
                search.ReleaseType = Request.QueryString["ReleaseType"][0];

            if (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "P")
            {
                OrdenCompraBLL Orders = new OrdenCompraBLL(loginInfo);
                System.Collections.Generic.IList<OrdenCompra> list = new System.Collections.Generic.List<OrdenCompra>();
                try
                {
                    list = Orders.Select(search);

                    // Single quotes are doubled so the typed text stays inside the filter's string
                    // literal. For example, filterParam "O'1" becomes NumeroOrden like 'O''1%', a
                    // prefix match.
                    if (Request.QueryString["filterParam"] != null)
                        grdOrders.FilterExpression = "NumeroOrden like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                    FillObjects.FillOboutGrid(grdOrders, list, loginInfo.Culture);
                }
                catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
            }
            else if (Request.QueryString["Type"] != null && Request.QueryString["Type"] == "S")
            {
                OrdenVentaBLL Orders = new OrdenVentaBLL(loginInfo);
                System.Collections.Generic.IList<OrdenVenta> list = new System.Collections.Generic.List<OrdenVenta>();
                try
                {
                    list = Orders.Select(search);

                    if (Request.QueryString["filterParam"] != null)
                        grdOrders.FilterExpression = "NumeroOrden like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                    FillObjects.FillOboutGrid(grdOrders, list, loginInfo.Culture);
                }
                catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
            }
            else
            {
                OrdenBLL Orders = new OrdenBLL(loginInfo);
                System.Collections.Generic.IList<Orden> list = new System.Collections.Generic.List<Orden>();
                try
                {
                    list = Orders.Select(search);

                    if (Request.QueryString["filterParam"] != null)
                        grdOrders.FilterExpression = "NumeroOrden like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                    FillObjects.FillOboutGrid(grdOrders, list, loginInfo.Culture);
                }
                catch (SupplyTrackValidationException ex) { lblMessages.Text = getSupplyTrackErrorMessage(ex.Message); }
            }
        }
    }
}
