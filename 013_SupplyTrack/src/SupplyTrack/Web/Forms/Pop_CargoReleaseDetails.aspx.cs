/*
 * Shows one cargo release detail in a pop-up: its header quantities, a grid of received
 * merchandise without package, and a pair of package grids with nested lists of identifiers,
 * orders, releases and invoices. Page_Load checks the role, sets the culture from session and
 * builds the resource manager. On first load it also localizes the static texts and loads the
 * detail whose id comes in the query string, copying that id into a hidden field. loadDetailInfo
 * fetches the record through CargoReleaseDetailsBLL and hands its lists to the two grid loaders;
 * passing null instead makes a loader fetch again by the hidden id, which the refresh and paging
 * handlers rely on. The RowDataBound handlers collapse each nested list to "--", a single inline
 * value, or a visible button when there are several, and the package identifiers can be filtered
 * and paged per package row through PackageIdentifierBLL.
 */
#region Librerías
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Configuration;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Forms.Util;
#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_CargoReleaseDetails : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager for every localized text on the page; it is rebuilt in Page_Load on
        /// each request, so every event handler that calls GetString depends on Page_Load having
        /// run first, which the page life cycle guarantees for control events.
        /// </summary>
        protected ResourceManager LocRM;

        #region Eventos
        
        /*****************************************************************
        * Método:         Page_Load
        * Descripción:    Page_Load
        * Entradas:       object (sender), EventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login info is read from session on every request, including postbacks, so a user
            // who loses the role is sent away on the next click, not only on first load.
            SecurityBLL SecurityBLL = new SecurityBLL(( LoginInfo )Session["objLoginInfo"]);
            // Response.Redirect with only a URL ends the current response, so nothing below runs
            // for a user outside the role.
            if (! SecurityBLL.IsInRole("1073")) Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
            // CurrentCulture drives number and date formatting, such as the "F3" quantities, while
            // CurrentUICulture below picks which resource set LocRM reads from.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(( string )Session["Culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(( string )Session["Culture"]);
            // The base name of the resource set comes from the AppStrings application setting and
            // is looked up in this assembly.
            LocRM = new ResourceManager(
                    ConfigurationSettings.AppSettings["AppStrings"],
                    Assembly.GetExecutingAssembly());
            // Cleared on every request so that a message from an earlier postback is not shown
            // again; the handlers below append to or overwrite it.
            lblMessage.Text = string.Empty;
            // The window title is set on every request, while the other static texts are only set
            // on first load in Labels.
            Page.Title = LocRM.GetString("Detalles");
            
            // Helper that builds the client-side function used to open the merchandise search
            // pop-up.
            SupplyTrack.WEB.Scripts.Script SA = new SupplyTrack.WEB.Scripts.Script();

            // The block is registered once per page under a fixed key, and it carries the detail
            // id and location id straight from the query string into the pop-up URL, opened at 700
            // by 550.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddMerchandiseWarehouse"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddMerchandiseWarehouse",
                    SA.OpenPopUpWindow("OpenWindowAddMerchandiseWarehouse", "Pop_SearchMerchandizeCargoRelease.aspx?IdCargoReleaseDetail=" +
                     Request.QueryString["IdCargoReleaseDetail"] + "&IdLocation=" + Request.QueryString["IdLocation"], 700, 550), true);
            
            // Everything in this branch runs only on the first GET, so hidden field values and
            // grid header texts set here have to survive later postbacks on their own.
            if (!IsPostBack)
            {
                // Both hidden fields start at "-1", and IdCargoReleaseDetail keeps that value when
                // the query string carries no detail id.
                IdCargoReleaseDetail.Value = IdLocation.Value = "-1";
                Labels();
                try
                {
                    // QueryString returns null for a missing key, so IdLocation ends up with that
                    // value rather than keeping "-1".
                    IdLocation.Value = Request.QueryString["IdLocation"];
                }
                catch
                {
                    // The message combines a localized text with a plain "(URL)" marker to point
                    // at the query string as the source.
                    lblMessage.Text = LocRM.GetString("1BLL139") + " (URL)";
                }
                // Without a detail id nothing is fetched, and the grids stay unbound.
                if (Request.QueryString["IdCargoReleaseDetail"] != null)
                    loadDetailInfo();
            }
        }
        
        /*****************************************************************
        * Método:         loadDetailInfo
        * Descripción:    Load cargo release detail info
        * Entradas:       
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void loadDetailInfo()
        {
            // The id is copied into the hidden field so that postbacks, which call the grid
            // loaders with null, can fetch the same record again without the query string.
            IdCargoReleaseDetail.Value = Request.QueryString["IdCargoReleaseDetail"];
            // The business object is built with session-based login data from login(), so a
            // missing session key throws before any query runs.
            CargoReleaseDetailsBLL CargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(login());
            // int.Parse throws on an id that is not a number, and there is no catch here, so such
            // a value fails the request.
            CargoReleaseDetails CargoReleaseDetails = 
                CargoReleaseDetailsBLL.Select(int.Parse(IdCargoReleaseDetail.Value));
            // Each data label is filled straight from the fetched record, with the matching
            // caption label set separately in Labels.
            lblItemData.Text = CargoReleaseDetails.Item.ToString();
            lblPartModelData.Text = CargoReleaseDetails.PartModelNumber;
            lblDescriptionData.Text = CargoReleaseDetails.Description;
            lblUMCData.Text = CargoReleaseDetails.CUM;
            // The quantities are shown with three decimals in the current culture, so 12.5 becomes
            // "12.500", or "12,500" in a culture that uses a decimal comma.
            lblRequiredQuantityData.Text = CargoReleaseDetails.RequiredQuantity.ToString("F3");
            lblMissingQuantityData.Text = CargoReleaseDetails.MissingQuantity.ToString("F3");
            lblPendingQuantityData.Text = CargoReleaseDetails.PendingQuantity.ToString("F3");
            // While some quantity is still pending, the shipped quantity is wrapped in a red
            // anchor tag, for example pending 2 and shipped 8 shows "8.000" in red.
            if (CargoReleaseDetails.PendingQuantity > 0)
                lblShippedQuantityData.Text = "<a style=\"color:Red;\">" + CargoReleaseDetails.ShippedQuantity.ToString("F3") + "</a>";
            else
                lblShippedQuantityData.Text = CargoReleaseDetails.ShippedQuantity.ToString("F3");
            // The lists already loaded with the detail are passed in, so the loaders bind them
            // without a second fetch; a null list would make them query again.
            loadGridWithoutPackage(CargoReleaseDetails.LstReceptionDetail);
            loadGridPackage(CargoReleaseDetails.LstBLPackage);
            // Adding merchandise from the warehouse is offered only while the pending quantity is
            // above zero.
            btnAddWarehouse.Visible = CargoReleaseDetails.PendingQuantity > 0;
        }
        
        /*****************************************************************
        * Método:         login
        * Descripción:    login
        * Entradas:       
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected LoginInfo login()
        {
            // Builds the login data for the business layer from three session values on each call;
            // a missing key makes ToString throw, and a company id that is not an integer makes
            // int.Parse throw.
            return new LoginInfo 
                {
                    Culture = Session["culture"].ToString(),
                    Login = Session["Login"].ToString(),
                    IdCompany = int.Parse(Session["IdCompania"].ToString())
                };
        }

        /*****************************************************************
        * Método:         Labels
        * Descripción:    Labels
        * Entradas:       
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void Labels()
        {
            // Called only on first load, so every caption and header text set here must persist
            // across postbacks through the controls' own state.
            lblTitle.InnerText = LocRM.GetString("Detalles");
            lblItem.Text = LocRM.GetString("Item");
            // Some captions are joined from two resource strings with " / ", for example part and
            // model.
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

            // Grid sin empaque
            grdWithoutMerchandize.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");
            // The column indexes must match the column order declared in the grid markup, and
            // index 8 is also the serial cell that grdWithoutMerchandize_RowDataBound fills.
            grdWithoutMerchandize.Columns[1].HeaderText = LocRM.GetString("Date");
            grdWithoutMerchandize.Columns[2].HeaderText = LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente");
            grdWithoutMerchandize.Columns[3].HeaderText = LocRM.GetString("Orden");
            // This one header comes from the strongly typed resources class rather than from
            // LocRM.
            grdWithoutMerchandize.Columns[4].HeaderText = Resources.SupplyTrack.Release;
            grdWithoutMerchandize.Columns[5].HeaderText = LocRM.GetString("Factura");
            grdWithoutMerchandize.Columns[6].HeaderText = LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo");
            grdWithoutMerchandize.Columns[7].HeaderText = LocRM.GetString("Descripcion");
            grdWithoutMerchandize.Columns[8].HeaderText = LocRM.GetString("Serie");
            grdWithoutMerchandize.Columns[9].HeaderText = LocRM.GetString("Cant");
            grdWithoutMerchandize.Columns[10].HeaderText = LocRM.GetString("UMC");
            grdWithoutMerchandize.Columns[11].HeaderText = LocRM.GetString("Estatus");
            grdWithoutMerchandize.Columns[12].HeaderText = LocRM.GetString("WMSLocation");

            // Grid con empaque
            grdPackagesFC.Columns[0].HeaderText = LocRM.GetString("NoRecepcion");

            // Index 2 is the identifier cell filled by grdPackages_RowDataBound, so reordering
            // columns in markup means changing both places.
            grdPackages.Columns[0].HeaderText = LocRM.GetString("Date");
            grdPackages.Columns[1].HeaderText = LocRM.GetString("Quantity");
            grdPackages.Columns[2].HeaderText = LocRM.GetString("Identificador");
            grdPackages.Columns[3].HeaderText = LocRM.GetString("Empaque");
            // This header is a whole HTML table of sub-headers with fixed widths that add up to
            // the 770 pixel table, so that the header lines up with the nested content rendered
            // under this column.
            grdPackages.Columns[4].HeaderText = "<div><table style=\"width:770px;\" CellSpacing=\"0\"><tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Proveedor") + " / " + LocRM.GetString("Cliente") + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Orden") + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + Resources.SupplyTrack.Release + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Factura") + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + " / " + LocRM.GetString("Modelo") + "</th>" +
                "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th>" +
                "<th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th>" +
                "<th scope=\"col\" width=\"80px\">" + LocRM.GetString("Cant") + "</th>" +
                "<th scope=\"col\" width=\"50px\">" + LocRM.GetString("UMC") + "</th>" +
                "</tr></table></div>";
            // The status and WMS location headers follow the nested column, at indexes 5 and 6.
            grdPackages.Columns[5].HeaderText = LocRM.GetString("Estatus");
            grdPackages.Columns[6].HeaderText = LocRM.GetString("WMSLocation");
        }

        /*****************************************************************
        * Método:         loadGridWithoutPackage
        * Descripción:    loadGridWithoutPackage
        * Entradas:       IList<ReceptionDetail> (list)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void loadGridWithoutPackage(IList<ReceptionDetail> list)
        {
            // A null list means fetching the reception lines again by the id kept in the hidden
            // field, which is what the refresh handler asks for.
            if (list == null)
            {
                // A new business object is built with the session login for each reload.
                CargoReleaseDetailsBLL CargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(login());
                // The list starts empty so that, if the fetch fails, an empty grid is bound rather
                // than a null source.
                IList<ReceptionDetail> ReceptionDetailList = new List<ReceptionDetail>();
                try
                {
                    // The whole detail record is selected again, and only its reception detail
                    // list is kept.
                    ReceptionDetailList = CargoReleaseDetailsBLL.Select(int.Parse(IdCargoReleaseDetail.Value)).LstReceptionDetail;
                }
                catch (Exception ex)
                {
                    // A message that starts with "1" is treated as a resource key and translated;
                    // any other message is shown raw after a fixed error prefix, and both are
                    // appended to lblMessage.
                    if (ex.Message.StartsWith("1"))
                        lblMessage.Text += LocRM.GetString(ex.Message);
                    else
                        lblMessage.Text += "Error - Tier:BLL; Location:Pop_SearchMerchandizeCargoRelease.aspx.cs; Method:EntidadBLL.SelectAvailableMerchandize(ReceptionDetailFinder);<br/>" + ex.Message + "<br/>";
                }
                // On failure this is still the empty list created above.
                grdWithoutMerchandize.DataSource = ReceptionDetailList;
            }
            else
                grdWithoutMerchandize.DataSource = list;
            // DataBind raises grdWithoutMerchandize_RowDataBound for each row, which fills the
            // serial column.
            grdWithoutMerchandize.DataBind();
        }

        /*****************************************************************
        * Método:         loadGridPackage
        * Descripción:    loadGridPackage
        * Entradas:       IList<BLPackage> (List)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void loadGridPackage(IList<BLPackage> List)
        {
            // The same reload-on-null rule as loadGridWithoutPackage applies, but only
            // SupplyTrackValidationException is caught here, so any other error leaves the method.
            if (List == null)
            {
                // The detail record is selected again with the session login, and only its package
                // list is kept.
                CargoReleaseDetailsBLL CargoReleaseDetailsBLL = new CargoReleaseDetailsBLL(login());
                // The list starts empty so a caught validation error still binds an empty grid.
                IList<BLPackage> BLPackageList = new List<BLPackage>();
                try
                {
                    // On success the empty list is replaced by the packages of the same detail id.
                    BLPackageList = CargoReleaseDetailsBLL.Select(int.Parse(IdCargoReleaseDetail.Value)).LstBLPackage;
                }
                catch (SupplyTrackValidationException ex)
                {
                    // The message comes from getSupplyTrackErrorMessage and replaces any earlier
                    // text rather than adding to it.
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                // Both package grids share one data source, so their rows correspond one to one by
                // index.
                grdPackagesFC.DataSource = grdPackages.DataSource = BLPackageList;
            }
            else
                grdPackagesFC.DataSource = grdPackages.DataSource = List;
            // grdPackagesFC is bound first because its PageCount is read on the next line.
            grdPackagesFC.DataBind();
            // The footer of grdPackages is shown only when the data spans more than one page, so
            // with a single page of packages it stays hidden.
            grdPackages.ShowFooter = grdPackagesFC.PageCount > 1;
            // Binding raises grdPackages_RowDataBound for each package row, which fills the nested
            // identifier grid.
            grdPackages.DataBind();
        }

        /*****************************************************************
        * Método:         grdWithoutMerchandize_RowDataBound
        * Descripción:    grdWithoutMerchandize_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdWithoutMerchandize_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows are skipped; only data rows have the nested serial
            // grid.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The nested serial number grid of this row is expected to be already populated
                // when the outer row raises this event, since its row count decides the case
                // below.
                GridView grdSerialNumbers = e.Row.FindControl("grdSerialNumbers") as GridView;
                // Rows.Count is the number of rows the nested grid shows, so the serial cell gets
                // "--" for none, the single serial copied inline for one, and a visible btnSerial
                // button for two or more.
                switch (grdSerialNumbers.Rows.Count)
                {
                    case 0:
                        // Cell 8 is the serial number column whose header is set in Labels.
                        e.Row.Cells[8].Text = "--";
                        break;
                    // With one serial, its text is copied from the first cell of the nested grid's
                    // only row.
                    case 1:
                        e.Row.Cells[8].Text = grdSerialNumbers.Rows[0].Cells[0].Text;
                        break;
                    // With two or more serials, the cell is left as it is and the btnSerial button
                    // is made visible instead.
                    default:
                        (e.Row.FindControl("btnSerial") as Button).Visible = true;
                        break;
                }
            }
        }

        /*****************************************************************
        * Método:         grdSerialNumbers_RowDataBound
        * Descripción:    grdSerialNumbers_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdSerialNumbers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only the header row of each nested serial grid is localized; its data rows are left
            // as bound.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The two nested columns get the serial number caption and the "Add" caption.
                e.Row.Cells[0].Text = LocRM.GetString("NoSerie");
                e.Row.Cells[1].Text = LocRM.GetString("Add");
            }
        }

        /*****************************************************************
        * Método:         grdPackages_RowDataBound
        * Descripción:    grdPackages_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Unlike the serial case, the identifier count comes from the bound BLPackage item
            // itself rather than from the nested grid's rows.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The nested identifier grid is bound only in the many case below, so with zero or
                // one identifier it stays empty.
                GridView grdIdentifiers = e.Row.FindControl("grdIdentifiers") as GridView;
                // The identifier list is read from the row's data item, which is only set while
                // the row is being bound.
                IList<PackageIdentifier> PackageIdentifier = ( ( BLPackage ) e.Row.DataItem ).LstPackageIdentifier;
                // Zero identifiers show "--", one shows its number in cell 2, and two or more bind
                // the nested grid and show the btnIdentifier button.
                switch (PackageIdentifier.Count)
                {
                    case 0:
                        // Cell 2 is the identifier column whose header is set in Labels.
                        e.Row.Cells[2].Text = "--";
                        break;
                    case 1:
                        // With one identifier, its Number is shown directly in the row.
                        e.Row.Cells[2].Text = PackageIdentifier[0].Number;
                        break;
                    // With two or more identifiers, btnIdentifier is shown and the nested grid is
                    // bound to the full list.
                    default:
                        (e.Row.FindControl("btnIdentifier") as Button).Visible = true;
                        grdIdentifiers.DataSource = PackageIdentifier;
                        grdIdentifiers.DataBind();
                        // When all identifiers fit on one page, the filter footer and its button
                        // are hidden; otherwise the button carries this row's index, which
                        // grdPackages_RowCommand uses to find the row again.
                        if (grdIdentifiers.PageCount == 1)
                        {
                            // With a single page, the footer that holds the filter text box is
                            // hidden along with the filter button.
                            grdIdentifiers.FooterRow.Visible = false;
                            (e.Row.FindControl("btnFilter") as Button).Visible = false;
                        }
                        else
                            (e.Row.FindControl("btnFilter") as Button).CommandArgument = e.Row.RowIndex.ToString();
                        // For example, the package in the fourth row gives the filter button a
                        // CommandArgument of "3".
                        break;
                }
            }
        }

        /*****************************************************************
        * Método:         grdPackageContent_RowDataBound
        * Descripción:    grdPackageContent_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdPackageContent_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The same zero, one or many pattern is applied three times, once to each nested list
            // of a package content row.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The nested orders grid of this row is checked first, and its row count decides
                // cell 1.
                GridView grdOrders = e.Row.FindControl("grdOrders") as GridView;
                // Cell 1 gets "--" when there are no orders, the single order number inline when
                // there is one, and a visible btnOrder button when there are more.
                switch (grdOrders.Rows.Count)
                {
                    case 0:
                        // "--" marks a row with no orders.
                        e.Row.Cells[1].Text = "--";
                        break;
                    // With one order, its number is copied from the nested grid's only row.
                    case 1:
                        e.Row.Cells[1].Text = grdOrders.Rows[0].Cells[0].Text;
                        break;
                    // With two or more orders, the btnOrder button is made visible instead of
                    // filling the cell.
                    default:
                        (e.Row.FindControl("btnOrder") as Button).Visible = true;
                        break;
                }
                // Releases fill cell 2 in the same way, with btnRelease for two or more.
                GridView grdRelease = e.Row.FindControl("grdRelease") as GridView;
                switch (grdRelease.Rows.Count)
                {
                    // "--" marks a row with no releases.
                    case 0:
                        e.Row.Cells[2].Text = "--";
                        break;
                    // With one release, its value is copied from the nested grid's only row.
                    case 1:
                        e.Row.Cells[2].Text = grdRelease.Rows[0].Cells[0].Text;
                        break;
                    // With two or more releases, the btnRelease button is made visible.
                    default:
                        (e.Row.FindControl("btnRelease") as Button).Visible = true;
                        break;
                }
                // Invoices fill cell 3 in the same way, with btnInvoice for two or more.
                GridView grdInvoices = e.Row.FindControl("grdInvoices") as GridView;
                switch (grdInvoices.Rows.Count)
                {
                    // "--" marks a row with no invoices.
                    case 0:
                        e.Row.Cells[3].Text = "--";
                        break;
                    // With one invoice, its number is copied from the nested grid's only row.
                    case 1:
                        e.Row.Cells[3].Text = grdInvoices.Rows[0].Cells[0].Text;
                        break;
                    // With two or more invoices, the btnInvoice button is made visible.
                    default:
                        (e.Row.FindControl("btnInvoice") as Button).Visible = true;
                        break;
                }
            }
        }

        /*****************************************************************
        * Método:         grdIdentifiers_RowDataBound
        * Descripción:    grdIdentifiers_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdIdentifiers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only header rows are changed, so the identifier grid's column captions follow the
            // current UI culture.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The two columns get the identifier caption and the "Add" caption.
                e.Row.Cells[0].Text = LocRM.GetString( "Identificador" );
                e.Row.Cells[1].Text = LocRM.GetString( "Add" );
            }
        }

        /*****************************************************************
        * Método:         grdOrders_RowDataBound
        * Descripción:    grdOrders_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdOrders_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The nested orders grid has a single localized column caption.
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString( "NoOrden" );
        }

        /*****************************************************************
        * Método:         grdInvoices_RowDataBound
        * Descripción:    grdInvoices_RowDataBound
        * Entradas:       object (sender), GridViewRowEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The nested invoices grid has a single localized column caption.
            if (e.Row.RowType == DataControlRowType.Header)
                e.Row.Cells[0].Text = LocRM.GetString( "NumeroFactura" );
        }

        /*****************************************************************
        * Método:         btnRefresh_Click
        * Descripción:    btnRefresh_Click
        * Entradas:       object (sender), EventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // The grids are first reloaded by passing null, so each loader fetches by the hidden
            // field id.
            loadGridWithoutPackage(null);
            loadGridPackage(null);

            // loadDetailInfo then fetches the record once more, refreshes the header labels and
            // the add button, and binds both grids again with the fetched lists.
            loadDetailInfo();
            // The detail panel is refreshed explicitly, because the header labels sit inside
            // udpDetail.
            udpDetail.Update();
            // After a refresh this label holds "1".
            lblRefresh.Text = "1";
        }

        /*****************************************************************
        * Método:         grdPackagesFC_PageIndexChanging
        * Descripción:    grdPackagesFC_PageIndexChanging
        * Entradas:       object (sender), GridViewPageEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdPackagesFC_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The sender is the grid being paged, and it is cast here to set its page index.
            GridView grdPackagesFC = ( GridView ) sender;
            // Both package grids are moved to the same page so their rows stay paired, then the
            // data is fetched again by the hidden id and rebound.
            grdPackages.PageIndex = grdPackagesFC.PageIndex = e.NewPageIndex;
            // Passing null makes loadGridPackage fetch the packages again by the hidden field id
            // and rebind both grids on the new page.
            loadGridPackage(null);
        }

        /*****************************************************************
        * Método:         grdPackages_RowCommand
        * Descripción:    grdPackages_RowCommand
        * Entradas:       object (sender), GridViewCommandEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is the row index stored on the filter button in
            // grdPackages_RowDataBound, and it is used to locate that package row's nested
            // identifier grid.
            GridView grdIdentifiers = grdPackages.Rows[System.Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifiers") as GridView;
            // Only the identifier filter command is handled; any other command name does nothing
            // after the row lookup.
            if (e.CommandName.Equals("FilterIdentifier"))
            {
                // The filter text is read from the nested grid's footer text box only when that
                // grid has rows; otherwise an empty string is used.
                string number = grdIdentifiers.Rows.Count > 0 ?
                    ( grdIdentifiers.FooterRow.FindControl("txtNumberFilter") as TextBox ).Text :
                    "";

                // The finder is built from the package id and the filter number only.
                PackageIdentifierFinder PackageIdentifierFinder = new PackageIdentifierFinder();
                PackageIdentifierBLL PackageIdentifierBLL = new PackageIdentifierBLL(login());
                
                // The package id is read from a label in the outer row, and int.Parse throws if
                // that label is not an integer.
                PackageIdentifierFinder.IdBLPackage = int.Parse(
                    ( grdPackages.Rows[System.Convert.ToInt32(e.CommandArgument)].FindControl("lblIdBLPackage") as Label ).Text);
                PackageIdentifierFinder.Number = number;
                try
                {
                    // On a validation error the nested grid keeps whatever it showed before, and
                    // the message replaces lblMessage.
                    grdIdentifiers.DataSource = PackageIdentifierBLL.Select(PackageIdentifierFinder);
                    grdIdentifiers.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /*****************************************************************
        * Método:         grdIdentifiers_PageIndexChanging
        * Descripción:    grdIdentifiers_PageIndexChanging
        * Entradas:       object (sender), GridViewPageEventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdIdentifiers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Several package rows can each host a nested identifier grid, and the sender tells
            // which one is being paged.
            GridView grdIdentifiers = ( GridView ) sender;
            // The new page index is set before rebinding so that DataBind shows that page.
            grdIdentifiers.PageIndex = e.NewPageIndex;
            // The outer package row is the nested grid's NamingContainer, and its hidden labels
            // supply the four ids for the query; this finder does not carry the filter number used
            // by grdPackages_RowCommand.
            grdIdentifiers.DataSource = BuscaLista(
                int.Parse(( ( Label ) ( grdIdentifiers.NamingContainer as GridViewRow ).FindControl("lblIdBLPackage") ).Text),
                int.Parse(( ( Label ) ( grdIdentifiers.NamingContainer as GridViewRow ).FindControl("lblIdReception") ).Text),
                int.Parse(( ( Label ) ( grdIdentifiers.NamingContainer as GridViewRow ).FindControl("lblIdWMSLocation") ).Text),
                int.Parse(( ( Label ) ( grdIdentifiers.NamingContainer as GridViewRow ).FindControl("lblIdStatusWMS") ).Text)
                );
            // The nested grid is rebound with the list from BuscaLista, on the page just set.
            grdIdentifiers.DataBind();
        }
        
        /*****************************************************************
        * Método:         BuscaLista
        * Descripción:    BuscaLista
        * Entradas:       int idBLPackage, int idReception, int idWMSLocation, int idStatusWMS
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected IList<PackageIdentifier> BuscaLista(int idBLPackage, int idReception, int idWMSLocation, int idStatusWMS)
        {
            // Queries the identifiers of one package by the four ids passed in, plus the detail id
            // taken again from the query string.
            PackageIdentifierFinder PackageIdentifierFinder = new PackageIdentifierFinder();
            PackageIdentifierFinder.IdBLPackage = idBLPackage;
            PackageIdentifierFinder.IdReception = idReception;
            PackageIdentifierFinder.IdWMSLocation = idWMSLocation;
            PackageIdentifierFinder.IdStatusWMS = idStatusWMS;
            // The detail id is parsed from the query string on each call, so a missing or
            // non-numeric value throws here.
            PackageIdentifierFinder.IdCargoReleaseDetail = int.Parse(Request.QueryString["IdCargoReleaseDetail"]);
            PackageIdentifierBLL PackageIdentifierBLL = new PackageIdentifierBLL(login());
            try
            {
                // Returns the business layer's list as is when there is no validation error.
                return PackageIdentifierBLL.Select(PackageIdentifierFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                // On a validation error the message is shown and an empty list is returned, so the
                // nested grid binds to no rows instead of failing.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return new List<PackageIdentifier>();
        }

        /*****************************************************************
        * Método:         grdPackages_PreRender
        * Descripción:    grdPackages_PreRender
        * Entradas:       object (sender), EventArgs (e)
        * Fecha/Versión:  10/05/2013 V1.0
        * Modificación:   10 / 05 / 2013
        * Motivo:         Primera Versión
        * ***************************************************************/
        protected void grdPackages_PreRender(object sender, EventArgs e)
        {
            // The script is registered only when the package grid has rows, through ScriptManager
            // so that it also runs after a partial postback of udpGrids; the loop bound is the row
            // count plus one, so with 5 data rows igualarows runs for indexes 0 through 5 with the
            // client ids of both package grids.
            if (grdPackages.Rows.Count > 0)
                ScriptManager.RegisterStartupScript(udpGrids, GetType(), "grid",
                    "for (var j = 0; j < " + (grdPackages.Rows.Count + 1).ToString() + "; j++) igualarows(j, "
                    + grdPackagesFC.ClientID.ToString() + ", " + grdPackages.ClientID.ToString() + ");", true);
        }
        #endregion
    }
}
