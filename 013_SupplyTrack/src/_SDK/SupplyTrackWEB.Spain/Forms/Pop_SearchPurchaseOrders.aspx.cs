/*
 * Shows a popup grid of purchase orders for one supplier and registers a client script that sends
 * the selected row's IdOrden back to the opener control named by controlClientId. On every request
 * the thread culture is set from session and copied into the two calendar controls in the grid's
 * date filter templates. Headers are localized and orders fetched only on the first load. The
 * supplier comes from session or from the val query value, and the Open or Services query flags
 * choose which FacturaCompraBLL query runs. The list is then optionally filtered by an
 * order-number prefix and bound.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Collections;
using System.Data;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Objects.Others;

using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_SearchPurchaseOrders : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected ScriptManager ScriptManager1;
        protected Label lblMessages;
        protected Obout.Grid.Grid grdPurchaseOrders;
        protected Obout.Grid.GridTemplate DateTemplate;
        protected Obout.Grid.GridTemplate CreatedDateFilterTemplate;
        protected Obout.Grid.GridTemplate ReleaseDateFilterTemplate;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The script depends only on the encoded opener control id and the data field name, so
            // it can be registered before the culture is set.
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                Script scripts = new Script();
                ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", scripts.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdOrden"), true);
            }

            // The thread culture must be set before the calendar lines below, which copy its name
            // into the filter-template calendars on every request, so that date filters follow the
            // session format.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            ((DrameTec.Calendar2.Calendar)grdPurchaseOrders.Templates.GetById("CreatedDateFilterTemplate").Container.FindControl("dteOrderDate")).CultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            ((DrameTec.Calendar2.Calendar)grdPurchaseOrders.Templates.GetById("ReleaseDateFilterTemplate").Container.FindControl("dteReleaseDate")).CultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

            // Headers and orders are loaded only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                // Starts as an empty list, so a validation failure in the query below still binds
                // an empty grid.
                IList<OrdenCompra> purchaseOrders = new List<OrdenCompra>();
                try
                {
                    Title = LocRM.GetString("OrdersWithAvailableDetails");
                    lblTitulo.InnerText = LocRM.GetString("OrdersWithAvailableDetails");
                    grdPurchaseOrders.Columns.GetColumnByDataField("NumeroOrden").HeaderText = LocRM.GetString("Numero");
                    grdPurchaseOrders.Columns.GetColumnByDataField("FechaCreacion").HeaderText = LocRM.GetString("Fecha");
                    grdPurchaseOrders.Columns.GetColumnByDataField("FechaEntrega").HeaderText = LocRM.GetString("FechaEntrega");
                    grdPurchaseOrders.Columns.GetColumnByDataField("Moneda").HeaderText = LocRM.GetString("Moneda");
                    grdPurchaseOrders.Columns.GetColumnByDataField("FormaPago").HeaderText = LocRM.GetString("FormaPago");
                    grdPurchaseOrders.Columns.GetColumnByDataField("Ubicacion").HeaderText = LocRM.GetString("Ubicacion");
                    grdPurchaseOrders.Columns.GetColumnByDataField("Incoterm").HeaderText = LocRM.GetString("Incoterm");
                    grdPurchaseOrders.Columns.GetColumnByDataField("Comprador").HeaderText = LocRM.GetString("Comprador");

                    FacturaCompraBLL purchaseOrderBLL = new FacturaCompraBLL(new SupplyTrack.Objects.LoginInfo()
                    {
                        Culture = Session["culture"].ToString(),
                        Login = Session["Login"].ToString(),
                        IdCompany = int.Parse(Session["IdCompania"].ToString())
                    });

                    int supplierId = -1;

                    // The session value is unboxed directly, so it must have been stored as an
                    // int; the query value is parsed only when the session has none.
                    if (Session["tmpIdSupplier"] != null) supplierId = (int)Session["tmpIdSupplier"];
                    else
                    {
                        // TryParse leaves supplierId at 0 when val is not numeric; the early
                        // return below is taken only when val is absent or equals -1.
                        int.TryParse(Request.QueryString["val"], out supplierId);
                        if (Request.QueryString["val"] == null || supplierId == -1)
                        {
                            lblMessages.Text = "Missing Supplier Id";
                            return;
                        }
                    }
                    try
                    {
                        // Open takes precedence over Services. Its value must parse as a boolean,
                        // with case ignored, or bool.Parse throws FormatException, which neither
                        // catch handles. With neither flag, the SelectOrders overload without a
                        // flag runs.
                        if (Request.QueryString["Open"] != null)
                        {
                            purchaseOrders = purchaseOrderBLL.SelectOrders(supplierId, bool.Parse(Request.QueryString["Open"]));
                        }
                        else if (Request.QueryString["Services"] != null)
                        {
                            purchaseOrders = purchaseOrderBLL.SelectServicesOrders(supplierId);
                        }
                        else
                        {
                            purchaseOrders = purchaseOrderBLL.SelectOrders(supplierId);
                        }                        
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        // The error is shown on this page's label and execution continues, so the
                        // grid is still bound with whatever purchaseOrders holds.
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (Request.QueryString["filterParam"] != null)
                    {
                        // Quotes are doubled before insertion, so filterParam A'B gives the prefix
                        // match NumeroOrden like 'A''B%'.
                        grdPurchaseOrders.FilterExpression = "NumeroOrden like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    }
                    FillObjects.FillOboutGrid(grdPurchaseOrders, purchaseOrders, Session["culture"].ToString());
                }
                catch (SupplyTrackValidationException ex)
                {
                    ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }
    }
}
