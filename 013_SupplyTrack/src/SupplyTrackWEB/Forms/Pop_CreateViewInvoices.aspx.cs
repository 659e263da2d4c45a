/*
 * Lists the invoices of one cargo release in a popup grid, picking purchase or sale invoices
 * according to what CargoReleaseBLL reports for the release. Page_Load fills the grid on the first
 * request, and again on a postback whose event source is "Reload". FillGrid adds each row's entity
 * numbers, keeps the list in Session under "lstToFill" so paging can rebind without a new query,
 * and then refreshes the update panel. Row binding gives each row either a link to its saved
 * invoice or an add button that holds a quoted page URL. Clicking that button either closes the
 * popup or calls the client function OpenPopInvoices with that URL.
 */
using Microsoft.Reporting.WebForms;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.DAL.IBATISNET;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using Newtonsoft.Json;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_CreateViewInvoices : SupplyTrackPage
    {
        protected HtmlGenericControl h1Title;
        protected HtmlInputButton btnClose;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel updatePanel1;
        protected GridView grdInvoices;

        /// <summary>
        /// The query string wins over ViewState, and int.Parse throws on a non-numeric value. With
        /// neither source set the getter returns -1, and the setter stores -1 for zero or
        /// negatives, so callers test for &gt; 0.
        /// </summary>
        protected int IdCargoRelease
        {
            get
            {
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    return int.Parse(Request.QueryString["IdCargoRelease"]);
                }
                else
                {
                    return (int)(ViewState["IdCargoRelease"] ?? -1);
                }
            }
            set
            {
                ViewState["IdCargoRelease"] = (value > 0 ? value : -1);
            }
        }
        /// <summary>
        /// True only when the query value is exactly "P", which is case-sensitive. Paging relies on
        /// this to cast the session list, so it must agree with the BLL check used to fill the
        /// grid, or the cast in grdInvoices_PageIndexChanging throws.
        /// </summary>
        protected bool IsPurchase
        {
            get
            {
                if (Request.QueryString["Type"] != null)
                {
                    return Request.QueryString["Type"] == "P";
                }
                else
                {
                    return (bool)(ViewState["IsPurchase"] ?? false);
                }
            }
            set { ViewState["IsPurchase"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (IdCargoRelease > 0)
                {
                    GetCargoReleaseInvoices(IdCargoRelease, false);
                }
            }
            else
            {
                // A "Reload" postback re-reads the invoices and passes true, which turns on the
                // check for whether every invoice exists.
                if (Request.Form[postEventSourceID] == "Reload")
                {
                    if (IdCargoRelease > 0)
                    {
                        GetCargoReleaseInvoices(IdCargoRelease, true);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the cargo release invoices.
        /// </summary>
        /// <param name="IdCargoRelease">The id cargo release.</param>
        public void GetCargoReleaseInvoices(int IdCargoRelease, bool IsPostBack)
        {
            CargoReleaseBLL bllCargoRelease = new CargoReleaseBLL(getLoginInfo());
            // Starts true and turns false once any row has a negative IdFactura. Such a row stands
            // for an invoice not yet created, as row binding treats ids <= 0. For example, ids
            // {12, -1} give false and no refresh, while {12, 15} register the refresh script.
            bool ObjIsLastInvoice = true;

            if (bllCargoRelease.IsPurchaseCargoRelease(IdCargoRelease))
            {
                FacturaCompraBLL bllInvoice = new FacturaCompraBLL(getLoginInfo());
                IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();
                // Saved invoices come first; when none exist, GetInvoices supplies the rows to
                // bind instead. The IsPostBack parameter hides Page.IsPostBack inside this method.
                lstInvoices = bllInvoice.GetPurchaseInvoicesByidCargoRelease(IdCargoRelease);

                if (lstInvoices.Count > 0)
                {
                    FillGrid(lstInvoices);
                }
                else
                {
                    lstInvoices = bllInvoice.GetInvoices(IdCargoRelease);
                    FillGrid(lstInvoices);

                }

                if (IsPostBack)
                {
                    foreach (FacturaCompra objInvoice in lstInvoices)
                    {
                        if (objInvoice.IdFactura < 0)
                        {
                            ObjIsLastInvoice = false;
                            break;
                        }
                    }

                    if (ObjIsLastInvoice)
                    {
                        // The refresh script is registered only on a Reload postback, not on first
                        // load, because the caller passes false then.
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "CargoReleaseClosingRefresh", "RefreshCargoReleaseClosing();", true);
                    }
                }
            }
            else
            {
                FacturaVentaBLL bllInvoice = new FacturaVentaBLL(getLoginInfo());
                IList<FacturaVenta> lstInvoices = new List<FacturaVenta>();
                lstInvoices = bllInvoice.GetSalesInvoicesByidCargoRelease(IdCargoRelease);
                if (lstInvoices.Count > 0)
                {
                    FillGrid(lstInvoices);
                }
                else
                {
                    lstInvoices = bllInvoice.GetInvoices(IdCargoRelease);
                    FillGrid(lstInvoices);
                }

                if (IsPostBack)
                {
                    foreach (FacturaVenta objInvoice in lstInvoices)
                    {
                        if (objInvoice.IdFactura < 0)
                        {
                            ObjIsLastInvoice = false;
                            break;
                        }
                    }

                    if (ObjIsLastInvoice)
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "CargoReleaseClosingRefresh", "RefreshCargoReleaseClosing();", true);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the grid.
        /// </summary>
        /// <param name="lstFacturaCompra">The LST factura compra.</param>
        public void FillGrid(IList<FacturaCompra> lstFacturaCompra)
        {
            // Each row costs two Select calls, so 10 invoices mean 20 lookups. The display columns
            // hold NumeroEntidad rather than the raw ids.
            EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
            foreach (FacturaCompra objFactura in lstFacturaCompra)
            {
                objFactura.DProveedor = bllEntidad.Select(objFactura.IdProveedor).NumeroEntidad;
                objFactura.DCliente = bllEntidad.Select(objFactura.IdCliente).NumeroEntidad;
            }
            // Session.Add replaces any earlier list under the same key, so paging always rebinds
            // the most recently filled list.
            Session.Add("lstToFill", lstFacturaCompra);
            grdInvoices.DataSource = lstFacturaCompra;
            grdInvoices.DataBind();

            // The grid sits in an update panel, so an explicit Update is needed for the rebound
            // rows to reach the browser during a partial postback.
            updatePanel1.Update();
        }

        /// <summary>
        /// Fills the grid.
        /// </summary>
        /// <param name="lstFacturaVenta">The LST factura venta.</param>
        public void FillGrid(IList<FacturaVenta> lstFacturaVenta)
        {
            // The sale overload fills DProveedor from IdCompania rather than from a supplier id,
            // so the grid shows the company in the supplier column.
            EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
            foreach (FacturaVenta objFactura in lstFacturaVenta)
            {
                objFactura.DProveedor = bllEntidad.Select(objFactura.IdCompania).NumeroEntidad;
                objFactura.DCliente = bllEntidad.Select(objFactura.IdCliente).NumeroEntidad;
            }
            Session.Add("lstToFill", lstFacturaVenta);
            grdInvoices.DataSource = lstFacturaVenta;
            grdInvoices.DataBind();

            updatePanel1.Update();
        }

        protected void grdInvoices_DataBound(object sender, GridViewRowEventArgs e)
        {
            // Only rows whose state equals exactly Normal or Alternate are wired. Rows in edit or
            // selected states keep their markup defaults.
            if (e.Row.RowType == DataControlRowType.DataRow && (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate))
            {
                try
                {
                    HiddenField hdnIdFactura = (HiddenField)e.Row.FindControl("hdnIdFactura");
                    HiddenField hdnIdProveedor = (HiddenField)e.Row.FindControl("hdnIdProveedor");
                    HiddenField hdnIdCliente = (HiddenField)e.Row.FindControl("hdnIdCliente");
                    HiddenField hdnIsPurchase = (HiddenField)e.Row.FindControl("hdnIsPurchase");
                    HiddenField hdnIdCompania = (HiddenField)e.Row.FindControl("hdnIdCompania");
                    Button btnAddInvoice = (Button)e.Row.FindControl("btnAddInvoice");
                    HtmlAnchor hrefLink = (HtmlAnchor)e.Row.FindControl("hrefLink");
                    string strLink = string.Empty;

                    // A positive id means the invoice already exists. Its link opens the matching
                    // edit page in a new window, and the add button is hidden.
                    if (int.Parse(hdnIdFactura.Value) > 0)
                    {
                        if (hdnIsPurchase.Value == "True")
                            strLink = "javascript:window.open('Pag_AddPurchaseInvoice.aspx?MasterType=pop&IdInvoice=" + hdnIdFactura.Value + "','_blank', 'width=860,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')";
                        else if (hdnIsPurchase.Value == "False")
                            strLink = "javascript:window.open('Pag_AddSaleInvoice.aspx?MasterType=pop&IdInvoice=" + hdnIdFactura.Value + "','_blank', 'width=860,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')";

                        hrefLink.Attributes.Add("onclick", strLink);
                        btnAddInvoice.Visible = false;
                    }
                    else
                    {
                        // The URL is wrapped in single quotes so that, when concatenated later, it
                        // becomes a JavaScript string literal argument to OpenPopInvoices. If
                        // hdnIsPurchase is neither "True" nor "False", strLink stays empty.
                        if (hdnIsPurchase.Value == "True")
                            strLink = @"'Pag_AddPurchaseInvoice.aspx?MasterType=pop&IdCargoRelease=" + IdCargoRelease.ToString() + @"&IdProveedor=" + hdnIdProveedor.Value + @"&IdCliente=" + hdnIdCliente.Value + @"&IdCompania=" + hdnIdCompania.Value + @"'";
                        else if (hdnIsPurchase.Value == "False")
                            strLink = @"'Pag_AddSaleInvoice.aspx?MasterType=pop&IdCargoRelease=" + IdCargoRelease.ToString() + @"&IdProveedor=" + hdnIdProveedor.Value + @"&IdCliente=" + hdnIdCliente.Value + @"&IdCompania=" + hdnIdCompania.Value + @"'";

                        // The prepared URL travels to btnAddInvoice_Click through CommandArgument,
                        // and the view link is hidden because there is nothing to open yet.
                        btnAddInvoice.CommandArgument = strLink;
                        hrefLink.Visible = false;
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the grdInvoices control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grdInvoices_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index is set before rebinding so the grid shows the new page. If the
            // session list is gone, only the index changes and no rebind happens.
            grdInvoices.PageIndex = e.NewPageIndex;
            if (Session["lstToFill"] != null)
            {
                if (IsPurchase)
                {
                    IList<FacturaCompra> ObjInvoices = ((IList<FacturaCompra>)Session["lstToFill"]);
                    grdInvoices.DataSource = ObjInvoices;
                    grdInvoices.DataBind();
                }
                else
                {
                    IList<FacturaVenta> ObjInvoices = ((IList<FacturaVenta>)Session["lstToFill"]);
                    grdInvoices.DataSource = ObjInvoices;
                    grdInvoices.DataBind();
                }
            }
        }

        /// <summary>
        /// Invoices are queried again at click time rather than trusting the grid. If any are now
        /// saved, the popup shows the resource message and closes itself; otherwise it opens the
        /// add page.
        /// </summary>
        protected void btnAddInvoice_Click(object sender, EventArgs e)
        {
            Button btnAddInvoice = (Button)sender;
            string strArgument = btnAddInvoice.CommandArgument;
            CargoReleaseBLL bllCargoRelease = new CargoReleaseBLL(getLoginInfo());

            if (bllCargoRelease.IsPurchaseCargoRelease(IdCargoRelease))
            {
                FacturaCompraBLL bllInvoice = new FacturaCompraBLL(getLoginInfo());
                IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();
                lstInvoices = bllInvoice.GetPurchaseInvoicesByidCargoRelease(IdCargoRelease);
                if (lstInvoices.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowMessage", "alert('" + Resources.SupplyTrack.CrossDockCloseOK + "'); window.close();", true);
                }
                else
                {
                    // strArgument already carries its quotes. For example,
                    // "'Pag_AddSaleInvoice.aspx?MasterType=pop&IdCargoRelease=7&…'" yields
                    // OpenPopInvoices('Pag_AddSaleInvoice.aspx?…'); on the client.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "OpenPopInvoices", "OpenPopInvoices(" + strArgument + ");", true);
                }
            }
            else
            {
                FacturaVentaBLL bllInvoice = new FacturaVentaBLL(getLoginInfo());
                IList<FacturaVenta> lstInvoices = new List<FacturaVenta>();
                lstInvoices = bllInvoice.GetSalesInvoicesByidCargoRelease(IdCargoRelease);

                if (lstInvoices.Count > 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowMessage", "alert('" + Resources.SupplyTrack.CrossDockCloseOK + "'); window.close();", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "OpenPopInvoices", "OpenPopInvoices(" + strArgument + ");", true);
                }
            }
        }
    }
}
