/*
 * Code-behind for the page that edits the part lines of a purchase invoice and ties each line to
 * purchase order items. Page_Load sets the thread culture and resource strings from the session,
 * checks the login, and requires four invoice ids in the session before showing the grids. The two
 * grids send their edits back through update, delete and rebind events. Those events call
 * FacturaCompraBLL and then refill the grids through FillObjects. The related-items grid uses a
 * fixed call order: a "Bind" record stores the selected invoice line in
 * Session["tmpIdInvoiceItem"], and the later "Add" and "Del" records depend on that stored id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Resources;
using System.Reflection;
using SupplyTrack.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Utilities;
using System.Configuration;
using System.Web.Security;
using SupplyTrack.Objects.Others;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using System.Globalization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Out_AddPurchaseInvoicePartDetails : SupplyTrackPage
    {
        /// <summary>
        /// Created in Page_Load and recreated in grdRelatedPurchaseItems_update when it is still
        /// null. btnShowMessages_Click uses it directly.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// read from database, the invoice items (Parts) and add or display them in the grid
        /// </summary>
        /// <param name="IdInvoice"></param>
        protected void FillGridInvoiceItems(int IdInvoice)
        {
            try
            {
                // A new business object is built for each call, using the login info of the
                // current user.
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());

                IList<FacturaDetalleCompra> objInvoiceList = objFacturaCompraBLL.SelectPartsDetails(IdInvoice);
                // A null result leaves the grid as it was. The session culture is passed so the
                // grid can format numbers and dates.
                if (objInvoiceList != null)
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, objInvoiceList, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException error)
            {
                // Only validation exceptions are shown in the label; any other exception leaves
                // this method.
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// read from database the related purchase items (Orders)
        /// and add or display them in the grid
        /// </summary>
        /// <param name="IdInvoiceDetail"></param>
        protected void FillGridRelatedPurchaseItems(int IdInvoiceDetail)
        {
            try
            {
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());

                // Loads one invoice line. The grid shows that line's DetallesOrdenes collection,
                // which is the order items linked to it, not the line itself.
                FacturaDetalleCompra objInvoiceList = objFacturaCompraBLL.SelectPartDetail(IdInvoiceDetail);

                if (objInvoiceList != null)
                    FillObjects.FillOboutGrid(grdRelatedPurchaseItems, objInvoiceList.DetallesOrdenes, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// verify session user login and load culture of controls, grid and objets
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
                // which number and date formatting needs. The UI culture accepts the name as
                // given. A missing session culture makes these calls throw before the login check
                // runs.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(((string)Session["culture"]));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(((string)Session["culture"]));
                // The base name of the resource file comes from the AppStrings app setting and is
                // looked up in this assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // verify user login
                if (Session["IdCompania"] == null || !Page.User.Identity.IsAuthenticated)
                {
                    // Clears the session and forms ticket before redirecting. Response.Redirect
                    // ends the response by throwing ThreadAbortException, so the rest of Page_Load
                    // does not run for a user who is not logged in.
                    Session.RemoveAll();
                    Session.Clear();
                    Session.Abandon();
                    FormsAuthentication.SignOut();
                    Response.Redirect("~/Login.aspx");
                }

                // A key that is missing from the resources gives null, so the control shows no
                // text.
                lblMainTitle.InnerText = LocRM.GetString("DetallesFactura");
                btnSaveAllChanges.Value = LocRM.GetString("SaveAll");
                btnDeleteAll.Value = LocRM.GetString("DeleteAll");
                btnAddNewItem.Value = LocRM.GetString("AddNewItem");
                btnAddNewItemOrderDetail.Value = LocRM.GetString("AddNewItemFromOrderDetail");

                // Invoice Items Grid Headers
                #region grid Headers
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Item").HeaderText = LocRM.GetString("Item");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("DescFraccion").HeaderText = LocRM.GetString("Fraccion");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("NumeroParteCompania").HeaderText = LocRM.GetString("NumeroParte");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Descripcion").HeaderText = LocRM.GetString("Descripcion");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("CantidadUMP").HeaderText = LocRM.GetString("Qty.UMP");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("UMP").HeaderText = LocRM.GetString("UMP");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("CantidadUMC").HeaderText = LocRM.GetString("Qty.UMC");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("UMC").HeaderText = LocRM.GetString("UMC");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("PrecioUnitario").HeaderText = LocRM.GetString("PrecioUnitario");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Total").HeaderText = LocRM.GetString("Total");
                grdPurchaseInvoiceItems.Columns.GetColumnByDataField("ReleaseNumber").HeaderText = LocRM.GetString("NumeroRelease");
                #endregion

                // Realted Items Grid Headers
                #region grid Headers
                grdRelatedPurchaseItems.Columns[0].HeaderText = LocRM.GetString("Eliminar");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("NumeroOrden").HeaderText = LocRM.GetString("NoOrden");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("Item").HeaderText = LocRM.GetString("Item");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("NumeroParte").HeaderText = LocRM.GetString("NumeroParte");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("Descripcion").HeaderText = LocRM.GetString("Descripcion");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("FechaEntrega").HeaderText = LocRM.GetString("FechaEntrega");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("CantidadUMC").HeaderText = LocRM.GetString("CantidadOrdenada");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("CantidadPorFacturarUMC").HeaderText = LocRM.GetString("AmounToInvoice");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("UMC").HeaderText = LocRM.GetString("UMC");
                grdRelatedPurchaseItems.Columns.GetColumnByDataField("PrecioUnitario").HeaderText = LocRM.GetString("PrecioUnitario");
                #endregion

                // All four ids are needed: invoice, customer location, supplier location and
                // supplier. The first one missing hides both grids and sets the message that
                // matches it.
                if (Session["tmpIdPurchaseInvoice"] != null)
                {
                    if (Session["tmpIdLocationCustomer"] != null)
                    {
                        if (Session["tmpIdLocationSupplier"] != null)
                        {
                            if (Session["tmpIdSupplier"] != null)
                            {
                                // obtain the scripts to open a window in different ways
                                Script objScript = new Script();

                                // Open a window to show the form to add or edit the item's part informatin
                                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddInvoicePartDetails"))
                                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddInvoicePartDetails", objScript.OpenPopUpWindow("OpenWindowAddInvoicePartDetails", "Pop_AddEditInvoiceItem.aspx?IdInvoice=" + Session["tmpIdPurchaseInvoice"] ?? "-1", 750, 550), true);

                                // Open a window to show the form to add or edit the item's part serial numbers
                                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddSerialNumbers"))
                                {
                                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddSerialNumbers", objScript.OpenPopUpWindow("OpenWindowAddSerialNumbers", "Pop_AddSerialNumbers.aspx", "grdEditSerialNumbers", 450, 350), true);
                                }

                                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                                {
                                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddTaxes", objScript.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddTaxes.aspx", "grdEditTaxes", 450, 350), true);
                                }

                                // The grid is filled from the database only on the first request.
                                // On postbacks it keeps its own state or is refilled by the grid
                                // event handlers.
                                if (!Page.IsPostBack)
                                {
                                    FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                                }
                            }
                            else
                            {
                                // Hides both grids so the user cannot edit lines of an invoice
                                // that has no supplier.
                                grdPurchaseInvoiceItems.Visible = false;
                                grdRelatedPurchaseItems.Visible = false;
                                lblErrorMessage.Text = "To see this page You must select a Supplier on invoice header";
                            }
                        }
                        else
                        {
                            grdPurchaseInvoiceItems.Visible = false;
                            grdRelatedPurchaseItems.Visible = false;
                            lblErrorMessage.Text = "To see this page You must select a Supplier on invoice header (location supplier is missing)";
                        }
                    }
                    else
                    {
                        grdPurchaseInvoiceItems.Visible = false;
                        grdRelatedPurchaseItems.Visible = false;
                        lblErrorMessage.Text = "To see this page You must have a location customer on invoice header";
                    }
                }
                else
                {
                    grdRelatedPurchaseItems.Visible = false;
                    grdPurchaseInvoiceItems.Visible = false;
                    // No invoice id means the header has not been saved yet, so there are no lines
                    // to show.
                    lblErrorMessage.Text = "To see this page You must save the invoice before try to open it";
                }
            }
            catch (SupplyTrackValidationException error)
            {
                // A validation error anywhere in setup is reported in the label, and the page
                // keeps whatever state it reached.
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// read the related order items sent by the grid and bind the invoice items grid again
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoiceItems_update(object sender, global::Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(objLoginInfo);

                // if ItemType comes in the record means that we want to add some items of orderPurchaseDetails
                // in the item's part detail
                if (e.Record["ItemType"] != null)
                {
                    // "Rel" records carry order items as a pipe-separated list in groups of four:
                    // order part id, quantity, unit price and release number. Example:
                    // "15|2|10|¬|" splits into ["15","2","10","¬"], giving id 15, quantity 2,
                    // price 10 and an empty release.
                    if (e.Record["ItemType"].ToString() == "Rel")
                    {
                        FacturaCompraBLL objFacturaCompraBLL2 = new FacturaCompraBLL(objLoginInfo);

                        string[] ListOrderItems = e.Record["LstOrderItems"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (ListOrderItems.Length > 0)
                        {
                            // Steps by four through the groups. A field count that is not a
                            // multiple of four throws IndexOutOfRangeException, which the catch
                            // below does not handle.
                            for (int x = 0; x < ListOrderItems.Length; x += 4)
                            {
                                if (ListOrderItems[x].ToString().Trim() != string.Empty)
                                {
                                    FacturaDetalleCompra objFacturaDetalleOrdenCompraTemp = new FacturaDetalleCompra();
                                    FacturaDetalleOrdenDetalle objOrden = new FacturaDetalleOrdenDetalle();

                                    objFacturaDetalleOrdenCompraTemp.PrecioUnitario = decimal.Parse(ListOrderItems[x + 2].ToString());
                                    // The "¬" marker stands for an empty release number.
                                    objFacturaDetalleOrdenCompraTemp.ReleaseNumber = ListOrderItems[x + 3].ToString() == "¬" ? string.Empty : ListOrderItems[x + 3].ToString();

                                    // Commas are removed before parsing, so "1,204" becomes 1204.
                                    objOrden.IdPartesXOrdenCompra = int.Parse(ListOrderItems[x].ToString().Replace(",", "").Trim());
                                    objOrden.Cantidad = decimal.Parse(ListOrderItems[x + 1].ToString());
                                }
                            }
                        }
                    }
                }

                // bind the grid information
                System.Collections.Generic.IList<SupplyTrack.Objects.FacturaDetalleCompra> objListPurcInvoiceItem = new System.Collections.Generic.List<SupplyTrack.Objects.FacturaDetalleCompra>();

                // load items part invoice information
                objListPurcInvoiceItem = objFacturaCompraBLL.SelectPartsDetails(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));

                // After any edit, the invoice lines are read again from the database so the grid
                // shows what was saved.
                if (objListPurcInvoiceItem != null)
                {
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, objListPurcInvoiceItem, Session["culture"].ToString());
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// remove a record of item's part invoice in the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoiceItems_delete(object sender, global::Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                // Deletes one invoice line, passing the invoice id from the session, the line's
                // IdDetalleFactura from the grid record, and true.
                objFacturaCompraBLL.PhysicalDeletePartsDetails(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()), int.Parse(e.Record["IdDetalleFactura"].ToString()), true);
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// bind grid data after an event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPurchaseInvoiceItems_rebind(object sender, EventArgs e)
        {
            try
            {
                // Reads the invoice id from the session on every rebind. A missing id makes
                // ToString throw a NullReferenceException, which the catch does not handle.
                FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// save the relation between the invoice part and order part
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRelatedPurchaseItems_update(object sender, global::Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                // Rebuilds the culture and resources only when LocRM has not yet been set during
                // this request.
                if (LocRM == null)
                {
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(((string)Session["culture"]));
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(((string)Session["culture"]));
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                }

                // "Bind" shows the order items linked to the chosen invoice line. It also stores
                // that line's id in the session for the "Add" and "Del" records that follow.
                if (e.Record["ItemType"].ToString() == "Bind")
                {
                    FillGridRelatedPurchaseItems(int.Parse(e.Record["IdInvoiceItem"].ToString()));
                    Session["tmpIdInvoiceItem"] = e.Record["IdInvoiceItem"].ToString();
                }
                else if (e.Record["ItemType"].ToString() == "Add")
                {
                    #region add

                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                    // "Add" records carry pairs of order part id and quantity, separated by pipes.
                    // Empty entries are removed. Example: "1,204|3|88|2|" gives id 1204 with
                    // quantity 3 and id 88 with quantity 2. The quantity is parsed with the
                    // culture set above.
                    string[] ListOrderItems = e.Record["LstOrderItems"].ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                    // Checking if the user selected some invoice item to save
                    if (ListOrderItems.Length > 0)
                    {
                        // this variable will contain the list of orden items
                        IList<FacturaDetalleOrdenDetalle> objListOrden = new List<FacturaDetalleOrdenDetalle>();

                        // Steps by two through the pairs. An odd field count makes x + 1 run past
                        // the end of the array and throw.
                        for (int x = 0; x < ListOrderItems.Length; x += 2)
                        {
                            if (ListOrderItems[x].ToString().Trim() != string.Empty)
                            {
                                Tax objTax = new Tax();

                                FacturaDetalleOrdenDetalle objOrden = new FacturaDetalleOrdenDetalle();
                                objOrden.IdPartesXOrdenCompra = int.Parse(ListOrderItems[x].ToString().Replace(",", "").Trim());
                                objOrden.Cantidad = decimal.Parse(ListOrderItems[x + 1].ToString().Trim());

                                objListOrden.Add(objOrden);
                            }
                        }

                        // parameter->> tmpIdInvoiceItem ... the variable that was saved when the grid sent "Bind" is what is use in this line
                        // this line save the relation between the invoice and the order items process
                        objFacturaCompraBLL.relateInvoiceDetailsWithOrderDetails(int.Parse(Session["tmpIdInvoiceItem"].ToString()), objListOrden);

                        // Refreshes the linked items, and then the invoice lines too, since their
                        // values can change once order items are linked.
                        FillGridRelatedPurchaseItems(int.Parse(Session["tmpIdInvoiceItem"].ToString()));
                        if (Session["tmpIdPurchaseInvoice"] != null)
                            FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                    }
                    #endregion
                }
                else if (e.Record["ItemType"].ToString() == "Del")
                {
                    FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                    // Passes only the invoice line id, so the delete covers the order links of
                    // that line rather than one chosen link.
                    objFacturaCompraBLL.PhysicalDeleteRelationPurchaseOrdersDetail(int.Parse(Session["tmpIdInvoiceItem"].ToString()));

                    FillGridRelatedPurchaseItems(int.Parse(Session["tmpIdInvoiceItem"].ToString()));
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblErrorMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        #region methods to show information about an event
        protected void btnShowMessages_Click(object sender, EventArgs e)
        {
            // The posted event argument is used as a resource key. A value that is only whitespace
            // becomes empty after Trim and shows the fallback text.
            if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
            {
                string evt = Request.Params[postEventArgumentID].Trim();

                if (!evt.Equals(string.Empty))
                    lblMessages.Text = LocRM.GetString(evt);
                else
                    lblMessages.Text = "Has occurred an error";
            }
        }

        /// <summary>
        /// The handler has no body, so this postback only runs Page_Load again.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
