/*
 * Shows one WWithdrawalDetails record in a popup page. After a role check and culture setup, it
 * reads the record id from the query string, fetches the record through WWithdrawalDetailsBLL,
 * fills the summary labels and binds two lists: reception details without a package, and packages.
 * The package list is bound to two grids that share the same data and page index, and a startup
 * script runs a client function over both grids' rows. Row-bound handlers localize nested grid
 * headers and turn a nested grid with a single row into a plain label. Identifier sub-grids are
 * paged and filtered by querying again with ids kept in hidden labels of the parent package row.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Web;
using System.Web.UI;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_WWithdrawalDetails : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request in Page_Load before any labels, headers or row handlers read
        /// it, so every lookup follows the UI culture set from the session on that request.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Users without role "1075" are sent to the no-access page; Response.Redirect with one
            // argument ends the request, so nothing below runs for them.
            if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"])).IsInRole("1075"))
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

            // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
            // which the formatting culture needs; it drives the "F3" quantity text in
            // loadDetailInfo.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["Culture"]);
            // The UI culture decides which localized resource set LocRM returns.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["Culture"]);

            // The resource base name comes from the "AppStrings" app setting and is resolved
            // against this assembly.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // Cleared on each request so an error from an earlier postback does not stay on
            // screen.
            lblMessage.Text = string.Empty;
            Page.Title = LocRM.GetString("Detalles");

            // The popup script is registered on postbacks too, because client script blocks are
            // not kept between requests; the guard only stops a second registration within the
            // same request.
            Scripts.Script script = new Scripts.Script();
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddMerchandiseWarehouse"))
            {
                // Both query values are URL-encoded before they are appended, so the search popup
                // gets the same detail and location ids this page received.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddMerchandiseWarehouse", script.OpenPopUpWindow("OpenWindowAddMerchandiseWarehouse", "Pop_SearchMerchandiseWWithdrawal.aspx?IdWWithdrawalDetail=" + HttpUtility.UrlEncode(Request.QueryString["IdWWithdrawalDetail"]) + "&IdLocation=" + HttpUtility.UrlEncode(Request.QueryString["IdLocation"]), 700, 550), true);
            }
                        
            if (!IsPostBack)
            {
                // "-1" is the value that stays in both hidden fields when the query string carries
                // no detail id, and no grid is loaded in that case.
                IdWWithdrawalDetail.Value = IdLocation.Value = "-1";
                Labels();
                try
                {
                    // If reading the location fails, the error text is shown with a "(URL)" suffix
                    // and the page still loads.
                    IdLocation.Value = Request.QueryString["IdLocation"];
                }
                catch (System.Exception)
                {
                    lblMessage.Text = LocRM.GetString("1BLL139") + " (URL)";
                }

                // Only a request that names a detail loads data; btnRefresh_Click later reloads
                // through the same method.
                if(Request.QueryString["IdWWithdrawalDetail"] != null)
                    loadDetailInfo();
            }
        }

        protected void loadDetailInfo()
        {
            // The id is copied into the hidden field because getDetailInfo reads it from there
            // rather than from the query string.
            this.IdWWithdrawalDetail.Value = Request.QueryString["IdWWithdrawalDetail"];
            WWithdrawalDetailsBLL logic = new WWithdrawalDetailsBLL(getLoginInfo());

            // int.Parse throws on a non-numeric id. This fetch is outside the try below, so a
            // validation error here is not turned into a message.
            WWithdrawalDetails detail = logic.Select(int.Parse(this.IdWWithdrawalDetail.Value));
            lblItemData.Text = detail.Item.ToString();
            lblPartModelData.Text = detail.PartModelNumber;
            lblDescriptionData.Text = detail.Description;
            lblUMCData.Text = detail.CUM;
            // "F3" always shows three decimals in the current culture, for example 2.5 becomes
            // "2.500".
            lblRequiredQuantityData.Text = detail.RequiredQuantity.ToString("F3");
            lblMissingQuantityData.Text = detail.MissingQuantity.ToString("F3");
            lblPendingQuantityData.Text = detail.PendingQuantity.ToString("F3");
            lblShippedQuantityData.Text = detail.ShippedQuantity.ToString("F3");

            // Red marks a detail that still has a pending quantity; otherwise black is set
            // explicitly.
            if (detail.PendingQuantity > 0)
            {
                lblShippedQuantityData.Style.Add(HtmlTextWriterStyle.Color, "Red");
            }
            else
            {
                lblShippedQuantityData.Style.Add(HtmlTextWriterStyle.Color, "Black");
            }

            try
            {

                // The record is fetched a second time, inside the try, to get its reception-detail
                // and package lists; a validation error shows a message and leaves the grids as
                // they were.
                WWithdrawalDetails cidetai = getDetailInfo();

                loadGridWithoutPackage(cidetai.LstReceptionDetail);
                loadGridPackage(cidetai.LstBLPackage);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Adding merchandise from the warehouse is offered only while something is still
            // pending.
            btnAddWarehouse.Visible = detail.PendingQuantity > 0 ? true : false;
        }

        /// <summary>
        /// Carga los label de la forma de acuerdo al CURRENT CULTURE
        /// </summary>
        protected void Labels()
        {
            // Column indexes here must match the column order in the markup; a change in either
            // place shifts every header after it.
            lblTitle.InnerText = LocRM.GetString("Detalles");
            lblItem.Text = LocRM.GetString("Item");
            lblPartModel.Text = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            lblDescription.Text = LocRM.GetString("Descripcion");
            lblUMC.Text = LocRM.GetString("CUM");
            lblRequiredQuantity.Text = LocRM.GetString("CantidadRequerida");
            lblShippedQuantity.Text = LocRM.GetString("CantidadEmbarcada");
            lblMissingQuantity.Text = LocRM.GetString("CantidadFaltante");
            lblPendingQuantity.Text = LocRM.GetString("PendingRelateQuantity");
            lblWithoutPackageTitle.Text = LocRM.GetString("MercanciasinEmpaque");
            lblPackagesTitle.Text = LocRM.GetString("Empaques");
            btnAddWarehouse.Value = LocRM.GetString("AddMerchandiseFromWarehouse");

            grdWithoutMerchandize.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            grdWithoutMerchandize.Columns[1].HeaderText = LocRM.GetString("Date");
            grdWithoutMerchandize.Columns[2].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            grdWithoutMerchandize.Columns[3].HeaderText = LocRM.GetString("Orden");
            grdWithoutMerchandize.Columns[4].HeaderText = global::Resources.SupplyTrack.ReleaseNumber;
            grdWithoutMerchandize.Columns[5].HeaderText = LocRM.GetString("Factura");
            grdWithoutMerchandize.Columns[6].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            grdWithoutMerchandize.Columns[7].HeaderText = LocRM.GetString("Descripcion");
            grdWithoutMerchandize.Columns[8].HeaderText = LocRM.GetString("Serie");
            grdWithoutMerchandize.Columns[9].HeaderText = LocRM.GetString("Cant");
            grdWithoutMerchandize.Columns[10].HeaderText = LocRM.GetString("UMC");
            grdWithoutMerchandize.Columns[11].HeaderText = LocRM.GetString("Estatus");
            grdWithoutMerchandize.Columns[12].HeaderText = LocRM.GetString("WMSLocation");

            // grdPackagesFC carries only the reception number column; the other package columns
            // are in grdPackages.
            grdPackagesFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            grdPackages.Columns[0].HeaderText = LocRM.GetString("Date");
            grdPackages.Columns[1].HeaderText = LocRM.GetString("Quantity");
            grdPackages.Columns[2].HeaderText = LocRM.GetString("Identificador");
            grdPackages.Columns[3].HeaderText = LocRM.GetString("Empaque");

            // This header is raw HTML: one table whose cells give the captions for the several
            // columns shown inside this one package column, each with a fixed width.
            grdPackages.Columns[4].HeaderText = "<div>" +
                                                "<table style=\"width:770px;\">" +
                                                "<tr align=\"center\" style=\"color:black;background-color:transparent;font-weight:bold;\">" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Orden") + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + global::Resources.SupplyTrack.ReleaseNumber + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Factura") + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo") + "</th>" +
                                                "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th>" +
                                                "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th>" +
                                                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Cant") + "</th>" +
                                                "<th scope=\"col\" width=\"50px\">" + LocRM.GetString("UMC") + "</th>" +
                                                "</tr></table></div>";

            grdPackages.Columns[5].HeaderText = LocRM.GetString("Estatus");
            grdPackages.Columns[6].HeaderText = LocRM.GetString("WMSLocation");
        }

        /// <summary>
        /// Carga la información en la grid de la salida sin empaque
        /// </summary>
        /// <param name="lst">Lista de recepcion detail.</param>
        protected void loadGridWithoutPackage(IList<ReceptionDetail> lst)
        {
            // The grid binds straight to the list; its RowDataBound handler then shortens the
            // serial-number column per row.
            grdWithoutMerchandize.DataSource = lst;
            grdWithoutMerchandize.DataBind();
        }

        private WWithdrawalDetails getDetailInfo()
        {
            // Reads the id from the hidden field, so it only works after loadDetailInfo has set
            // that field.
            WWithdrawalDetailsBLL logic = new WWithdrawalDetailsBLL(getLoginInfo());

            WWithdrawalDetails detail;

            try
            {
                detail = logic.Select(int.Parse(this.IdWWithdrawalDetail.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            return detail;
        }

        /// <summary>
        /// Carga la información en la grid de empaques
        /// </summary>
        /// <param name="lst">Lista BLPackage.</param>
        protected void loadGridPackage(IList<BLPackage> lst)
        {
            // Both package grids get the same list so that row N in one belongs to the same
            // package as row N in the other.
            grdPackagesFC.DataSource = grdPackages.DataSource = lst;
            grdPackages.DataBind();
            grdPackagesFC.DataBind();
        }

        protected void grdWithoutMerchandize_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // If the nested serial grid has exactly one row, its value is shown as a label in
                // the Serie column (index 8) and the "see" button is hidden; with zero or several
                // rows the button stays.
                GridView gidSerial = e.Row.FindControl("grdSerialNumbers") as GridView;
                if (gidSerial.Rows.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnSee")).Visible = false;

                    Label label = new Label();
                    label.Text = gidSerial.Rows[0].Cells[0].Text;

                    e.Row.Cells[8].Controls.Add(label);
                }
            }
        }

        protected void grdSerialNumbers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // Localizes the nested serial grid header: the serial number column and the add
                // column.
                e.Row.Cells[0].Text = LocRM.GetString("NoSerie");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                GridView grdIdentifier = e.Row.FindControl("grdIdentifiers") as GridView;
                // The row's data item is the BLPackage being bound, so the identifier list comes
                // from the object, not from the nested grid.
                IList<PackageIdentifier> lstIdentifier = (e.Row.DataItem as BLPackage).LstPackageIdentifier;
                // With more than one identifier the nested grid is bound. With exactly one, the
                // number goes as a label into the Identificador column (index 2). With none,
                // nothing changes.
                if (lstIdentifier.Count > 1)
                {
                    grdIdentifier.DataSource = lstIdentifier;
                    grdIdentifier.DataBind();

                    // On a single page the filter footer and button are hidden. Otherwise the
                    // button's CommandArgument holds this row's index, which
                    // grdPackages_RowCommand uses to find the row again.
                    if (grdIdentifier.PageCount == 1)
                    {
                        grdIdentifier.FooterRow.Visible = false;
                        ((Button)e.Row.FindControl("btnFilter")).Visible = false;
                    }
                    else
                        ((Button)e.Row.FindControl("btnFilter")).CommandArgument = e.Row.RowIndex.ToString();
                }
                else if (lstIdentifier.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnSee")).Visible = false;

                    Label label = new Label();
                    label.Text = lstIdentifier[0].Number;

                    e.Row.Cells[2].Controls.Add(label);
                }
            }
        }

        protected void grdPackageContent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Orders, release numbers and invoices are each checked on their own; any of them
                // with one row is shown inline in its column (1, 2, 3) and its "see" button is
                // hidden.
                GridView grdRelatedOrder = e.Row.FindControl("grdOrders") as GridView;
                if (grdRelatedOrder.Rows.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnSeeOrders")).Visible = false;

                    Label label = new Label();
                    label.Text = grdRelatedOrder.Rows[0].Cells[0].Text;

                    e.Row.Cells[1].Controls.Add(label);
                }

                GridView grdRelease = e.Row.FindControl("grdRelease") as GridView;
                if (grdRelease.Rows.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnSeeRelease")).Visible = false;

                    Label label = new Label();
                    label.Text = grdRelease.Rows[0].Cells[0].Text;

                    e.Row.Cells[2].Controls.Add(label);
                }

                GridView grdInvoice = e.Row.FindControl("grdInvoices") as GridView;
                if (grdInvoice.Rows.Count == 1)
                {
                    ((Button)e.Row.FindControl("btnSeeInvoices")).Visible = false;

                    Label label = new Label();
                    label.Text = grdInvoice.Rows[0].Cells[0].Text;

                    e.Row.Cells[3].Controls.Add(label);
                }
            }
        }

        protected void grdRelease_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The release header comes from the global resource class, not from LocRM, like
                // the matching column headers in Labels.
                e.Row.Cells[0].Text = global::Resources.SupplyTrack.ReleaseNumber;
            }
        }

        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("NoOrden");
            }
        }

        protected void grdInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("NumeroFactura");
            }
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads labels and grids from the business layer, for example after merchandise was
            // added in the search popup.
            loadDetailInfo();
            // Update sends the reloaded panel to the browser during a partial postback; it is
            // allowed only for a panel in conditional update mode.
            udpDetail.Update();
            lblRefresh.Text = "1";
        }

        /// <summary>
        /// Al ejecutarse el cambio de página en el grid de la izquierda.
        /// </summary>
        protected void grdPackagesFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView current = (GridView)sender;
            // Both grids move to the same page so their rows stay paired.
            grdPackages.PageIndex = current.PageIndex = e.NewPageIndex;
            grdPackagesFC.DataBind();
            grdPackages.DataBind();
        }

        protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The row index is read before the command name is checked, so every command raised
            // here must carry a numeric CommandArgument.
            GridView grdIdentifiers = grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;
            //Realiza el filtro de identificadores desde el grid de empaque
            if (e.CommandName.Equals("FilterIdentifier"))
            {
                // The filter text is read from the nested grid's footer only when that grid has
                // rows; otherwise an empty number is sent.
                String Number = grdIdentifiers.Rows.Count > 0 ? ((TextBox)grdIdentifiers.FooterRow.FindControl("txtNumberFilter")).Text : "";
                PackageIdentifierFinder filter = new PackageIdentifierFinder();
                PackageIdentifierBLL logic = new PackageIdentifierBLL(getLoginInfo());

                // The package id comes from a label in the parent row, since the nested grid does
                // not keep its data source between requests.
                filter.IdBLPackage = int.Parse(((Label)grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage")).Text);
                filter.Number = Number;
                try
                {

                    // The nested grid is bound again with only the matching identifiers; an error
                    // leaves it unchanged and shows a message.
                    grdIdentifiers.DataSource = logic.Select(filter);
                    grdIdentifiers.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        protected void grdPackages_PreRender(object sender, EventArgs e)
        {
            // The loop runs once per data row plus one, so with 3 rows igualarows is called for j
            // = 0 to 3, with the client ids of both grids. Registering on grdPackagesFC makes the
            // script run after partial postbacks too.
            if (grdPackagesFC.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(grdPackagesFC, typeof(Page), "grdPackages", "try{for (var j = 0; j < " + (Convert.ToInt32(grdPackages.Rows.Count) + 1).ToString() + "; j++) {igualarows(j, '" + grdPackagesFC.ClientID.ToString() + "','" + grdPackages.ClientID.ToString() + "');}}catch(ex){alert(ex.message);}", true);
        }

        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Sender is the nested identifier grid of one package row; its NamingContainer is that
            // parent row, which holds the hidden id labels.
            GridView grd = sender as GridView;
            grd.PageIndex = e.NewPageIndex;
            // All four labels must hold integers or int.Parse throws; the query is repeated
            // because the nested grid keeps no data source across postbacks.
            grd.DataSource = BuscaLista(int.Parse(((Label)((GridViewRow)grd.NamingContainer).FindControl("lblIdBLPackage")).Text),
                                        int.Parse(((Label)((GridViewRow)grd.NamingContainer).FindControl("lblIdReception")).Text),
                                        int.Parse(((Label)((GridViewRow)grd.NamingContainer).FindControl("lblIdWMSLocation")).Text),
                                        int.Parse(((Label)((GridViewRow)grd.NamingContainer).FindControl("lblIdStatusWMS")).Text));
            grd.DataBind();
        }

        protected IList<PackageIdentifier> BuscaLista(int idBLPackage,
                                        int idReception,
                                        int idWMSLocation,
                                        int idStatusWMS)
        {
            PackageIdentifierFinder filter = new PackageIdentifierFinder();
            filter.IdBLPackage = idBLPackage;
            filter.IdReception = idReception;
            filter.IdWMSLocation = idWMSLocation;
            filter.IdStatusWMS = idStatusWMS;
            // The detail id is taken from the query string on each call, so paging needs that
            // parameter present and numeric.
            filter.IdWWithdrawalDetail = int.Parse(Request.QueryString["IdWWithdrawalDetail"]);
            PackageIdentifierBLL logic = new PackageIdentifierBLL(getLoginInfo());
            try
            {
                return logic.Select(filter);
            }
            catch (SupplyTrackValidationException ex)
            {
                // A validation error is shown as a message, and an empty list is returned so the
                // grid binds with no rows instead of failing.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return new List<PackageIdentifier>();
        }
    }
}
