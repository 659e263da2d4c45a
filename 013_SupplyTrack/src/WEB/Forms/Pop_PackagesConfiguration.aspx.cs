/*
 * Lets a user group merchandise rows into pre-packages that belong to a pre-packing list. The rows
 * come from invoices, a release or release details named in the query string. On first load
 * Page_Load picks a mode from the query parameters, then loadGrdMerchandise fills the merchandise
 * grid and loadPrePackages fills the packages grid. Button handlers read the checked rows of both
 * grids, call the business-layer classes and reload the grids. ViewState keeps the current list
 * id, the create permission, the closed flag, the release id and the authorized release details
 * across postbacks, and DisableButtonsClosed turns the flag and permission into button states.
 * Closing a release list can lead to a confirm prompt whose postback makes Page_Load stream an
 * iCalendar file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Exceptions;
using SupplyTrack.Controller;
using SupplyTrack.Tools;
using System.IO;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PackagesConfiguration : SupplyTrackPage
    {
        #region Properties ---------------------------------------------------

        /// <summary>
        /// Cell positions read by index, as in row.Cells[GMER_Quantity]. Moving a column in the
        /// grid markup changes what these reads return.
        /// </summary>
        private const int GMER_Destiny = 0;
        private const int GMER_InvoiceNumber = 1;
        private const int GMER_Item = 2;
        private const int GMER_ReleaseNumber = 3;
        private const int GMER_FinalConfirmedReleaseDate = 4;
        private const int GMER_PartModel = 5;
        private const int GMER_PartSupplier = 6;
        private const int GMER_Description = 7;
        private const int GMER_NetWeight = 8;
        private const int GMER_Quantity = 9;
        private const int GMER_CUM = 10;
        private const int GMER_Package = 11;
        private const int GMER_Adjust = 12;
        private const int GMER_Select = 13;

        // UrlParameters

        public static readonly UrlParameterInteger ParamIdInvoice = new UrlParameterInteger("IdInvoice");
        public static readonly UrlParameterInteger ParamIdRelease = new UrlParameterInteger("IdRelease");
        public static readonly UrlParameterInteger ParamIdReleaseDetail = new UrlParameterInteger("IdReleaseDetail");
        public static readonly UrlParameterInteger ParamReleaseInvoice = new UrlParameterInteger("ReleaseInvoice");
        /// <summary>
        /// When fixdiff is true and IdInvoice is present, the page runs in a separate mode.
        /// Merchandise comes from BufferedTransformFromInvoice, no package is saved per row, and
        /// all rows are sent together to GenerateNewInvoicePrePackingList.
        /// </summary>
        public static readonly UrlParameterBoolean ParamFixDiff = new UrlParameterBoolean("fixdiff");

        /// <summary>
        /// Set from the ReleaseInvoice query value on first load only. As an instance field it is
        /// not kept for later postbacks.
        /// </summary>
        private int releaseInvoiced;

        /// <summary>
        /// Current pre-packing list id. The setter turns any value of zero or less into -1 and also
        /// writes it to hdnIdPrePackingList, so the value reaches the rendered page. The getter
        /// returns -1 when nothing is stored, so "&gt; 0" is the test for having a list.
        /// </summary>
        private int IdPrePackingList
        {
            set
            {
                ViewState["IdPrePackingList"] = value > 0 ? value : -1;
                hdnIdPrePackingList.Value = value > 0 ? value.ToString() : "-1";
            }
            get { return (int)(ViewState["IdPrePackingList"] ?? -1);}
        }

        /// <summary>
        /// Set once on first load by SetSecuritySettings and kept in ViewState. It defaults to
        /// false, which leaves every editing button disabled in DisableButtonsClosed.
        /// </summary>
        private bool UserCanCreate
        {
            get { return (bool)(ViewState["UserCanCreate"] ?? false); }
            set { ViewState["UserCanCreate"] = value; }
        }

        /// <summary>
        /// Whether the current pre-packing list is closed. grdPackages_RowDataBound reads it to
        /// lock row checkboxes, and DisableButtonsClosed reads it to pick the button set. It
        /// defaults to false.
        /// </summary>
        private bool Closed
        {
            get { return (bool)(ViewState["Closed"] ?? false); }
            set { ViewState["Closed"] = value; }
        }

        /// <summary>
        /// Setup runs only on the first request. On every request, this method then checks for the
        /// calendar-download postback and clears the message label.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A user in neither permitted role is sent to the no-access page before any data
                // loads.
                if (SetSecuritySettings())
                {
                    SetColumnNames();
                    // The branch order decides the mode when several parameters are present.
                    // Fixdiff with IdInvoice comes first, and IdRelease is tested before
                    // IdInvoice. For example, "?IdRelease=4&IdInvoice=9" runs the release branch.
                    if (ParamIdInvoice.Value.HasValue && ParamFixDiff.TryValue(false))
                    {
                        loadGrdMerchandise();
                        loadPrePackages();
                    }
                    else if (Request.QueryString["IdRelease"] != string.Empty && Request.QueryString["IdRelease"] != null)
                    {
                        loadGrdMerchandise();
                        loadPrePackages();
                        // In release mode the page starts as not closed. IdPrePackingList is still
                        // -1 here, so DisableButtonsClosed leaves Close and Delete disabled until
                        // a list is chosen or created.
                        Closed = false;
                        DisableButtonsClosed();
                        var provBLL = new ProveedorBLL(getLoginInfo());
                        // The release's supplier and the release id are handed to the search
                        // control. Its Validated event, handled in stsPrePackingList_Validated,
                        // later sets IdPrePackingList.
                        var supplier = provBLL.SelectSupplierOfRelease(IdRelease);
                        stsPrePackingList.IdSupplier = supplier.IdEntidad;
                        stsPrePackingList.IdRelease = IdRelease;
                    }
                    else if (Request.QueryString["IdInvoice"] != string.Empty && Request.QueryString["IdInvoice"] != null)
                    {
                        loadGrdMerchandise();
                        loadPrePackages();
                    }
                    else if (Request.QueryString["ReleaseInvoice"] != string.Empty && Request.QueryString["ReleaseInvoice"] != null)
                    {
                        // int.Parse throws FormatException when ReleaseInvoice is not a whole
                        // number.
                        releaseInvoiced = int.Parse(Request.QueryString["ReleaseInvoice"]);
                        // Runs before the grids are loaded, so the loads that follow come after
                        // the creation calls. It does nothing when IdReleaseDetail is absent.
                        createNewPrePacking();
                        if (Request.QueryString["IdReleaseDetail"] != string.Empty && Request.QueryString["IdReleaseDetail"] != null)
                        {
                            loadGrdMerchandise();
                            loadPrePackages();
                            DisableButtonsClosed();
                        }
                    }
                }
                else
                {
                    // A popup keeps its hidden menu on the no-access page through the extra query
                    // parameter. The return stops this method before anything else runs.
                    Response.Redirect("~/Formas/noacceso.aspx" + (PopUp ? "?OcultarMenu=1" : string.Empty));
                    return;
                }
            }

            // Checked on every request, postbacks included. The script registered in
            // btnClose_Click posts back with source "AddToCalendar" and argument "Add", and this
            // test matches that postback.
            if (Request.Params[postEventSourceID] != null && Request.Params[postEventArgumentID] != null)
            {
                if (Request.Params[postEventArgumentID].Contains("Add") && Request.Params[postEventSourceID].Contains("AddToCalendar"))
                {
                    var calendar = new iCalendar();
                    // The events are built from the release details that btnClose_Click stored in
                    // ViewState. If nothing was stored, the getter supplies an empty list.
                    calendar.AddEventFromReleaseDetail(LstAuthorizedReleaseDetails, getLoginInfo().Culture);
                    string Cadena_para_guardar = calendar.ToString();
                    // The file name is the Package resource text, a hyphen, the current list id,
                    // an underscore and a timestamp in yyyyMMdd_HHmm form. For list 57 it reads
                    // "<Package>-57_<timestamp>.ics".
                    string Fichero_a_guardar = string.Format("{0}-{1}_{2}.ics", Resources.SupplyTrack.Package, IdPrePackingList, DateTime.Now.ToString("yyyyMMdd_HHmm"));

                    // Encoding.Default is the system's active code page on .NET Framework, so the
                    // bytes depend on the server's settings.
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(Cadena_para_guardar));

                    // Content and headers are cleared so the response carries only the calendar
                    // bytes under the attachment header. Response.End then stops the page
                    // lifecycle so no page markup follows.
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;
                    Response.ContentType = "text/calendar";
                    Response.AddHeader("Content-Disposition", "attachment;filename=" + Fichero_a_guardar);
                    Response.BinaryWrite(memoryStream.ToArray());
                    Response.Flush();
                    Response.End();
                    Response.Close();

                }
            }

            // Event handlers run after Page_Load, so a message they set later in the same request
            // is not wiped by this reset.
            lblMessage.Text = "";
            lblMessage.Visible = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// For each data row, fills the package drop-down with the package types for that row's
        /// supplier and part. Rows whose adjust text is "0" are hidden. Hidden rows stay in
        /// grdMerchandise.Rows, so the button handlers still loop over them.
        /// </summary>
        protected void grdMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                var loginInfo = getLoginInfo();
                GridViewRow row = e.Row;
                if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
                {
                    var packageBLL = new PackagesConfigurationBLL(loginInfo);
                    var packages = new PackagesConfiguration();
                    IList<PackagesConfiguration> lstMerchandise = new List<PackagesConfiguration>();
                    DropDownList ddlPackage = (DropDownList)e.Row.FindControl("ddlPackage");
                    TextBox txtAdjust = (TextBox)e.Row.FindControl("txtAdjust");
                    // The grid's DataKeyNames must include IdSupplier and IdPart. A missing key
                    // makes ToString or Int32.Parse throw.
                    int idSupplier = Int32.Parse(grdMerchandise.DataKeys[row.RowIndex].Values["IdSupplier"].ToString());
                    int idPart = Int32.Parse(grdMerchandise.DataKeys[row.RowIndex].Values["IdPart"].ToString());
                    //Se esconde si la cantidad es igual a 0 no sale en la grilla, para evitar perder la configuracion de todas las demas
                    if (txtAdjust.Text == "0")
                    {
                        e.Row.Visible = false;
                    }
                    packages.IdSupplier = idSupplier;
                    packages.IdPart = idPart;
                    packages.Culture = loginInfo.Culture;
                    // One business-layer query runs per data row, so the cost grows with the
                    // number of merchandise rows.
                    lstMerchandise = packageBLL.selectTypePackages(packages);

                    ddlPackage.DataSource = lstMerchandise;
                    ddlPackage.DataBind();
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Walks every merchandise row and builds a detail object for each. Checked rows with a
        /// selected package are saved at once in release and invoice modes. Every row, checked or
        /// not, ends up in ListDetailPackage, which only the fixdiff branch sends on.
        /// </summary>
        protected void btnGeneratePackages_Click(object sender, EventArgs e)
        {
            var loginInfo = getLoginInfo();
            var packageBLL = new PackagesConfigurationBLL(loginInfo);
            var newPackage = new PackagesConfiguration();

            try
            {

                // When any validator fails, nothing is read or saved.
                Page.Validate();

                if (IsValid)
                {
                    var ListDetailPackage = new List<PackagesConfiguration>();
                    CheckBox CbAssignInvoice;
                    int idprepackagedetail;
                    PackagesConfiguration objDetailPackage;
                    foreach (GridViewRow row in grdMerchandise.Rows)
                    {
                        CbAssignInvoice = (CheckBox)row.FindControl("cbPack");
                        // The DataKeys must include IdPrePackageDetail, IdInvoiceDetail and
                        // IdReleaseDetail for every row. Missing keys throw outside the
                        // SupplyTrackValidationException catch.
                        idprepackagedetail = Int32.Parse(grdMerchandise.DataKeys[row.RowIndex].Values["IdPrePackageDetail"].ToString());
                        objDetailPackage = new PackagesConfiguration();
                        objDetailPackage.IdInvoiceDetail = Int32.Parse(grdMerchandise.DataKeys[row.RowIndex].Values["IdInvoiceDetail"].ToString());
                        objDetailPackage.IdReleaseDetail = Int32.Parse(grdMerchandise.DataKeys[row.RowIndex].Values["IdReleaseDetail"].ToString());
                        objDetailPackage.IdPrePackageDetail = idprepackagedetail;
                        // The quantity cell is parsed with the current culture. Non-numeric text
                        // throws FormatException, which the catch below does not handle.
                        objDetailPackage.CantidadsinEmpaque = decimal.Parse(row.Cells[GMER_Quantity].Text);
                        if (CbAssignInvoice.Checked && ((DropDownList)row.FindControl("ddlPackage")).SelectedItem != null)
                        {
                            // Transform.ToInt32 is given -1 as its fallback value for the selected
                            // value.
                            objDetailPackage.IdPackage = Brimelor.Shared.Tools.Transform.ToInt32(((DropDownList)row.FindControl("ddlPackage")).SelectedValue, -1);
                            objDetailPackage.Quantity = Decimal.Parse((row.FindControl("txtAdjust") as TextBox).Text);
                            // In fixdiff mode nothing is saved per row; the collected rows are
                            // sent together after the loop.
                            if (ParamIdInvoice.Value.HasValue && ParamFixDiff.TryValue(false))
                            {

                            }
                            else if(IdRelease > 0) //Si es un PrePackingList de la liberación
                            {
                                // Passing true lets the first checked row create a new list when
                                // the "new" option is chosen. The following rows then see
                                // IdPrePackingList > 0 and reuse that list. With the search option
                                // and no list chosen, an alert is registered and the row is
                                // skipped.
                                if (ValidPrePackingListRelease(true))
                                {
                                    objDetailPackage.IdPrePackage = IdPrePackingList;
                                    packageBLL.InsertPreBLPackage(objDetailPackage);
                                    Closed = false;
                                    DisableButtonsClosed();
                                }

                            }
                            else
                            {
                                // Invoice mode: the package is inserted without setting
                                // IdPrePackage.
                                packageBLL.InsertPreBLPackage(objDetailPackage);
                            }
                        }
                        else
                        {
                            objDetailPackage.IdPackage = -1;
                        }

                        // Rows with no package keep their full quantity as unpackaged, whether
                        // they are unchecked or checked with no selection. For example, an
                        // unchecked row whose quantity cell reads 12 gets IdPackage -1 and
                        // Quantity 12.
                        if(objDetailPackage.IdPackage <= 0)
                        {
                            objDetailPackage.Quantity  = objDetailPackage.CantidadsinEmpaque;
                        }

                        ListDetailPackage.Add(objDetailPackage);

                    }

                    // The packages grid is refreshed before the redirect or the merchandise
                    // reload, so new packages show up.
                    loadPrePackages();


                    var preBLL = new PrePackingListBLL(loginInfo);

                    if (ParamIdInvoice.Value.HasValue && ParamFixDiff.TryValue(false))
                    {
                        preBLL.GenerateNewInvoicePrePackingList(ParamIdInvoice.Value.Value, ListDetailPackage);
                        // Response.Redirect ends the response by default, so the code after it in
                        // this branch does not run.
                        Response.Redirect(SupplyTrack.Tools.Urls.PrePackingList_Configuration(ParamIdInvoice.Value));
                    }
                    else
                    {
                        if (ParamIdInvoice.Value.HasValue)
                            preBLL.ValidarUnPrepackingListXFacutura(ParamIdInvoice.Value.Value);

                        // IdInvoices[0] is -1 when IdInvoice is absent, so this test means
                        // "invoice mode". invoiceDetails then reloads the merchandise grid or
                        // empties it.
                        if (IdInvoices[0] > 0)
                        {
                            invoiceDetails();
                        }
                        else if(IdRelease > 0) //Si es el PrePackingList de la liberación
                        {
                            loadGrdMerchandise();
                        }
                    }


                }

            }
            catch (SupplyTrackValidationException ex)
            {

                // Only validation errors are shown to the user. Other exceptions leave this
                // handler unhandled.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                lblMessage.Visible = true;
            }

        }

        /// <summary>
        /// For each data row, locks the select and delete checkboxes when needed and binds the
        /// nested content grid from the row's IdPreBLPackage key.
        /// </summary>
        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            GridViewRow row = e.Row;
            try
            {

                if (e.Row.RowType == DataControlRowType.DataRow && e.Row.RowIndex != -1)
                {
                    Label lblClosed = (Label)e.Row.FindControl("lblClosed");
                    Label lblInvoice = (Label)e.Row.FindControl("lblInvoice");
                    // lblInvoice must hold an integer text, or int.Parse throws here.
                    int idInvoice = int.Parse(lblInvoice.Text);

                    #region Ocultar Pre-Packing Cerrados Aunque sean de la Release Actual

                    // A row is locked when it is closed, or when it belongs to an invoice while
                    // the page is in release mode. For example, with IdRelease 12 a row with
                    // invoice 5 is locked. A row with invoice 0 that is not closed stays editable.
                    if ((lblClosed.Text == "True") || ((IdRelease > 0) && (idInvoice > 0)))
                    {
                        CheckBox cbSelectPackage = (CheckBox)e.Row.FindControl("cbSelectPackage");
                        CheckBox cbDelete = (CheckBox)e.Row.FindControl("cbDelete");

                        cbSelectPackage.Enabled = false;
                        cbDelete.Enabled = false;
                    }
                    #endregion

                    GridView grdContent = new GridView();
                    IList<PrePackageContent> lstpackagesContent = new List<PrePackageContent>();
                    var packageCFinder = new PrePackageContentFinder();
                    var packageCBLL = new PrePackageContentBLL(loginInfo);

                    grdContent = (GridView)e.Row.FindControl("grdContent");
                    int IdPreBLPackage = Int32.Parse(grdPackages.DataKeys[row.RowIndex].Values["IdPreBLPackage"].ToString());
                    packageCFinder.IdPreBLPackage = IdPreBLPackage;
                    packageCFinder.Culture = loginInfo.Culture;
                    // One content query runs per package row.
                    lstpackagesContent = packageCBLL.SelectPrePackageContentGrid(packageCFinder);

                    // Closed applies to the whole current list, so every row is locked regardless
                    // of its own state.
                    if (Closed)
                    {
                        CheckBox cbSelectPackage = (CheckBox)e.Row.FindControl("cbSelectPackage");
                        CheckBox cbDelete = (CheckBox)e.Row.FindControl("cbDelete");

                        cbSelectPackage.Enabled = false;
                        cbDelete.Enabled = false;
                    }

                    grdContent.DataSource = lstpackagesContent;
                    grdContent.DataBind();
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Opens the custom-package popup for the checked merchandise rows. Each of the three id
        /// strings is non-empty exactly when at least one row is checked, so with nothing checked
        /// no popup opens.
        /// </summary>
        protected void btnNewPackage_Click(object sender, EventArgs e)
        {
            string idsInvoiceDetail = IdsIdInvoiceDetail();
            string idsPackageSettings = IdsIdPackageSettings();
            string idsReleaseDetail = IdsIdReleaseDetail();

            if (idsInvoiceDetail != string.Empty || idsPackageSettings != string.Empty || idsReleaseDetail != string.Empty)
            {
                Script script = new Script();
                string IdAssignInvoice = GetSelectedMerchandiseWithoutPackage();

                // Passing false means no list is created here. With the "new" option and no list
                // yet, IdPrePackingList=-1 is sent to the popup.
                if (IdRelease > 0) //Si es PrePacking list asociado a la liberación
                {
                    if (ValidPrePackingListRelease(false))
                    {
                        string idsPrepackageDetail = IdsIdPrepackageDetail();
                        string quantities = Quantitys();
                        // In release mode the popup receives the pre-package detail ids, the
                        // quantities of the checked rows, the current list id, and btnReload's
                        // ClientID with "_" replaced by "$".
                        ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "OpenWindowCustomPackage", script.OpenPopUpWindow("OpenWindowCustomPackage", "Pop_AddCustomPrePackage.aspx", "btnNewPackage&IdRelease=" + IdRelease + "&reloadControlId=" + btnReload.ClientID.Replace("_", "$") + "&Ids=" + idsPrepackageDetail + "&IdPrePackingList=" + IdPrePackingList + "&Qtys=" + quantities, 900, 550), true);
                        // The first script defines OpenWindowCustomPackage and the second calls
                        // it. Each has its own key, so ScriptManager emits both.
                        ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Ejecucion", "OpenWindowCustomPackage();", true);
                    }

                }
                else if (IdAssignInvoice != string.Empty && IdAssignInvoice != "-1")
                {
                    #region Obtener Invoices o Releases De La Grilla 
                    string Ids = string.Empty;
                    foreach (int idinvoice in IdInvoices)
                    {
                        Ids = Ids + idinvoice + ",";
                    }
                    #endregion


                    // Invoice mode passes the comma-separated invoice ids of the checked rows.
                    // This branch is skipped when that string is empty or "-1".
                    ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "OpenWindowCustomPackage", script.OpenPopUpWindow("OpenWindowCustomPackage", "Pop_AddCustomPrePackage.aspx", "btnNewPackage&IdInvoice=" + IdAssignInvoice + "&reloadControlId=" + btnReload.ClientID.Replace("_", "$"), 900, 550), true);
                    ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Ejecucion", "OpenWindowCustomPackage();", true);
                }
            }
        }

        /// <summary>
        /// Closes each checked pre-packing list in grid order. IdPrePackingList is set to each id
        /// in turn, so after the loop it holds the last checked list.
        /// </summary>
        protected void btnClose_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            var preBLL = new PrePackingListBLL(loginInfo);
            IList<ReleaseDetail> lstAuthorizedReleaseDetails = new List<ReleaseDetail>();

            string js = string.Empty;
            try
            {
                for (int i = 0; i < grdPackages.Rows.Count; i++)
                {
                    var cbSelectPackage = grdPackages.Rows[i].FindControl("cbSelectPackage") as CheckBox;
                    if (cbSelectPackage.Checked)
                    {
                        var lblIdpackage = grdPackages.Rows[i].FindControl("lblIdPrepackage") as Label;
                        // lblIdPrepackage must hold an integer text, or Int32.Parse throws. That
                        // error would be rewrapped by the general catch below.
                        IdPrePackingList = Int32.Parse(lblIdpackage.Text);

                        // The IdPrePackingList setter stores -1 for any value of zero or less, so
                        // such rows are skipped.
                        if (IdPrePackingList > 0)
                        {
                            preBLL.ClosePrePackingList(IdPrePackingList);

                            #region Authorize Release With Selection
                            if (IdRelease > 0)
                            {
                                // Only release mode authorizes release details. The result goes
                                // into ViewState so the calendar postback in Page_Load can read
                                // it. When several lists are checked, the last call's result is
                                // kept.
                                this.LstAuthorizedReleaseDetails = preBLL.AutomaticAuthorizationRelease(IdPrePackingList);
                            }
                            #endregion

                            Closed = true;
                            loadPrePackages();
                            DisableButtonsClosed();
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = ex.Message;
                lblMessage.Visible = true;
                // A failed notification is reported in English or Spanish text. The page is then
                // refreshed as closed, because the close itself went through. The match depends on
                // those exact message texts.
                if (ex.Message.Contains("The notification has not been sent successfully") || ex.Message.Contains("La notificación no ha sido enviada exitosamente"))
                {
                    loadPrePackages();
                    Closed = true;
                    DisableButtonsClosed();
                }
            }
            catch (Exception ex)
            { throw new Exception(ex.Message, ex); }


            #region Ask to add calendar event
            // Reads the ViewState value, so it reflects whatever list was last stored there.
            if (LstAuthorizedReleaseDetails.Count > 0)
            {
                // Confirming posts back with source "AddToCalendar" and argument "Add", which
                // Page_Load answers with the .ics download.
                js = "if(confirm('"+Resources.SupplyTrack.AddReleaseToCalendar+"'))__doPostBack('AddToCalendar','Add');";

                ScriptManager.RegisterStartupScript(Page, GetType(), "ConfirmCalendar", js, true);
            }
            #endregion
        }

        /// <summary>
        /// Deletes the package of every checked row in the packages grid, then reloads. In release
        /// mode, when no package rows remain, it also removes the now empty list.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            var loginInfo = getLoginInfo();
            var packageBLL = new PackagesConfigurationBLL(loginInfo);
            var package = new PackagesConfiguration();

            try
            {
                for (int i = 0; i < grdPackages.Rows.Count; i++)
                {
                    var cbDelete = grdPackages.Rows[i].FindControl("cbDelete") as CheckBox;
                    if (cbDelete.Checked)
                    {
                        package.IdPackage = Int32.Parse(grdPackages.DataKeys[i].Values["IdPackage"].ToString());
                        package.IdPrePackageDetail = Int32.Parse(grdPackages.DataKeys[i].Values["IdPrePackageDetail"].ToString());
                        package.IdInvoice = Int32.Parse(grdPackages.DataKeys[i].Values["IdInvoice"].ToString());
                        package.PackageQty = Int32.Parse(grdPackages.Rows[i].Cells[0].Text);
                        package.IdPreBLPackage = Int32.Parse(grdPackages.DataKeys[i].Values["IdPreBLPackage"].ToString());

                        try
                        {
                            packageBLL.DeletePrePackage(package);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            throw ex;
                        }

                    }
                }
                loadPrePackages();

                if (IdInvoices[0] > 0)
                {
                    invoiceDetails();
                }
                else if(IdRelease > 0)
                {
                    loadGrdMerchandise();
                    // Only when the reload leaves no package rows: the list's details are detached
                    // before the list itself is deleted. The UI then returns to the "new" option
                    // with no current list.
                    if (grdPackages.Rows.Count < 1)
                    {
                        var prepackagingDetBLL = new PrePackingListDetailBLL(loginInfo);
                        var bl = new PrePackingListDetail();
                        bl.IdPrePackingList = IdPrePackingList;
                        prepackagingDetBLL.UpdateIdPrePackingListToNull(bl);

                        var prePackingBLL = new PrePackingListBLL(loginInfo);
                        prePackingBLL.PhysicalDelete(IdPrePackingList);

                        rblPackageSearch.SelectedIndex = 0;
                        trPrePackingSearch.Visible = false;
                        trPrePackingNumber.Visible = true;
                        // Reset only after the old id has been used by both calls above.
                        IdPrePackingList = -1;
                        lblPrePackingListNumber.Text = string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds the checked merchandise rows to one selected existing package. count first counts
        /// the selected package rows. The merchandise step runs only when exactly one package row
        /// is checked.
        /// </summary>
        protected void btnAddSelectPackage_Click(object sender, EventArgs e)
        {
            var loginInfo = getLoginInfo();
            var packageBLL = new PackagesConfigurationBLL(loginInfo);
            var newPackage = new PackagesConfiguration();

            int count = 0;

            for (int i = 0; i < grdPackages.Rows.Count; i++)
            {
                var cbSelectPackage = grdPackages.Rows[i].FindControl("cbSelectPackage") as CheckBox;
                if (cbSelectPackage.Checked)
                {
                    count++;
                    if (count == 1)
                    {
                        int IdInvoice = Int32.Parse(grdPackages.DataKeys[i].Values["IdInvoice"].ToString());
                        // These locals shadow the properties only inside this block. The IdRelease
                        // check after the loops reads the property.
                        int IdRelease = Int32.Parse(grdPackages.DataKeys[i].Values["IdRelease"].ToString());
                        int IdPackage = Int32.Parse(grdPackages.DataKeys[i].Values["IdPackage"].ToString());
                        newPackage.IdInvoice = IdInvoice;
                        newPackage.IdRelease = IdRelease;
                        newPackage.IdPackage = IdPackage;

                    }

                }
            }

            // count starts at 1 here and goes up once per checked merchandise row, so count > 1
            // means at least one insert happened. For example, one package and three checked rows
            // give 4, while no checked rows leave 1 and skip the reload.
            if (count == 1)
            {
                for (int i = 0; i < grdMerchandise.Rows.Count; i++)
                {
                    var tbQuantity = grdMerchandise.Rows[i].FindControl("txtAdjust") as TextBox;
                    int IdInvoiceDetail = Int32.Parse(grdMerchandise.DataKeys[i].Values["IdInvoiceDetail"].ToString());
                    int IdReleaseDetail = Int32.Parse(grdMerchandise.DataKeys[i].Values["IdReleaseDetail"].ToString());
                    var cbSelectPackage = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                    if (cbSelectPackage.Checked)
                    {
                        try
                        {
                            count++;

                            newPackage.IdInvoiceDetail = IdInvoiceDetail;
                            newPackage.IdReleaseDetail = IdReleaseDetail;
                            // The adjust text is parsed as an integer, so a value with a
                            // fractional part throws FormatException.
                            newPackage.Quantity = Int32.Parse(tbQuantity.Text);
                            // newPackage is reused. Each insert overwrites the detail ids, the
                            // quantity and the returned IdPrePackage before the next row.
                            newPackage.IdPrePackage = packageBLL.Insert(newPackage);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            throw ex;
                        }
                    }
                }
                if (count > 1)
                {
                    loadPrePackages();

                    if (IdInvoices[0] > 0)
                    {
                        invoiceDetails();
                    }
                    else if(IdRelease > 1)
                    {
                        loadGrdMerchandise();
                    }
                }
            }

        }

        /// <summary>
        /// Opens the suggested-equipment popup for the current list. When there is no current list,
        /// it takes the checked row from the packages grid, and any error there is swallowed so the
        /// id stays -1.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            if (IdPrePackingList < 0)
            {
                try
                {
                    IdPrePackingList = getIdPrepackingList();

                }
                catch
                {
                }
            }
            // When no list is found, the popup does not open.
            if (IdPrePackingList > 0)
            {
                var script = new Script();
                ScriptManager.RegisterStartupScript(Page, GetType(), "OpenWindowEquipmentSuggestion", script.OpenPopUpWindow("OpenEquipmentSuggestion", "Pop_SuggestedEquipment.aspx?IdPrePackingList=" + IdPrePackingList, 975, 550), true);
                ScriptManager.RegisterStartupScript(Page, GetType(), "Ejecucion", "OpenEquipmentSuggestion();", true);
            }

        }

        /// <summary>
        /// Refreshes the grids after a popup. In release mode a non-empty post-back argument is
        /// parsed as the list id to make current, so the caller can hand back a list.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {
            
            if(IdInvoices[0] > 0)
            {
                invoiceDetails();
            }
            else if (IdRelease > 0)
            {
                if (!string.IsNullOrEmpty(Request.Params[postEventArgumentID]))
                {
                    // int.Parse throws when the argument is not a whole number.
                    IdPrePackingList = int.Parse(Request.Params[postEventArgumentID]);
                    ShowPrePackingListNumber(true);
                }
                loadGrdMerchandise();
                DisableButtonsClosed();
            }
            // The packages grid reloads in every mode, after the merchandise grid and the button
            // states.
            loadPrePackages();
        }

        /// <summary>
        /// Index 0 is the "new list" option, which shows the number row, and any other index is the
        /// search option. Switching either way drops the current list, marks it not closed and
        /// reloads the packages.
        /// </summary>
        protected void rblPackageSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rblPackageSearch.SelectedIndex == 0)
            {
                trPrePackingSearch.Visible = false;
                trPrePackingNumber.Visible = true;
                lblPrePackingListNumber.Text = string.Empty;
            }
            else
            {
                // The search control is cleared so an earlier choice is not reused after switching
                // back to search.
                stsPrePackingList.Clear();
                trPrePackingSearch.Visible = true;
                trPrePackingNumber.Visible = false;
            }
            IdPrePackingList = -1;
            loadPrePackages();
            Closed = false;
            DisableButtonsClosed();
        }

        /// <summary>
        /// Makes the list chosen in the search control current. An ObjectId of zero or less becomes
        /// -1.
        /// </summary>
        protected void stsPrePackingList_Validated(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            var preBLL = new PrePackingListBLL(loginInfo);
            IdPrePackingList = stsPrePackingList.ObjectId > 0 ? stsPrePackingList.ObjectId : -1;
            // Closed is set before the grids load, so grdPackages_RowDataBound already sees the
            // new state when it locks rows.
            Closed = preBLL.IsClosed(IdPrePackingList);
            DisableButtonsClosed();
            loadGrdMerchandise();
            loadPrePackages();
        }

        #endregion

        #region Behaviors

        /// <summary>
        /// Returns false when the user holds neither of the two role codes. Only the first code
        /// grants UserCanCreate, so a user holding only the second can view but not edit.
        /// </summary>
        private bool SetSecuritySettings()
        {
            // The login info is cast straight from Session, so the session must hold a LoginInfo
            // under "objLoginInfo".
            var securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            if (!securityBLL.IsInRole("1296") && !securityBLL.IsInRole("1297"))
                return false;

            UserCanCreate = securityBLL.IsInRole("1296");
            return true;
        }

        private void SetColumnNames()
        {
            // Column 7's header is an HTML table with three sub-headings at 20%, 60% and 20%
            // width, placed above the nested content grid. The column is addressed by position.
            grdPackages.Columns[7].HeaderText =
                                    "<div>" +
                                    "<table style=\"width:100%;\" CellSpacing=\"0\">" +
                                        "<tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\">" +
                                            "<th scope=\"col\" width=\"20%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.PartModel + "</th>" +
                                            "<th scope=\"col\" width=\"60%\" class=\"HeaderRightBorder\">" + Resources.SupplyTrack.Description + "</th>" +
                                            "<th scope=\"col\" width=\"20%\">" + Resources.SupplyTrack.QuantityPerPackage + "</th>" +
                                        "</tr>" +
                                    "</table>" +
                                "</div>";

            grdPackages.Columns[9].HeaderText = Resources.SupplyTrack.Select;
            grdPackages.Columns[GMER_CUM].HeaderText = Resources.SupplyTrack.Delete;
        }

        /// <summary>
        /// Binds the packages grid for the current mode, then scans the bound rows. The scan
        /// decides whether every row is closed and whether any row has quantity detail, and sets
        /// the Close and Delete buttons and the status label from the result.
        /// </summary>
        private void loadPrePackages()
        {
            var loginInfo = getLoginInfo();
            var packageBLL = new PackagesConfigurationBLL(loginInfo);
            var package = new PackagesConfiguration();
            IList<PackagesConfiguration> packages = null;
            IList<PackagesConfiguration> lstprepackages = null;

            // A data-access object is used directly here, not a business-layer class.
            var PrepackageDetailBLL = new SupplyTrack.DAL.PrePackingListDetailDAL();
            var prePackingListDetail = new PrePackingListDetail();
            IList<PrePackingListDetail> prePackingsDetail = null;

            lstprepackages = new List<PackagesConfiguration>();

            // In fixdiff mode an empty list is bound.
            if (ParamIdInvoice.Value.HasValue && ParamFixDiff.TryValue(false))
            {

            }
            else if (IdInvoices[0] > 0)
            {
                foreach (int code in IdInvoices)
                {
                    package.Culture = loginInfo.Culture;
                    package.IdInvoice = code;
                    packages = packageBLL.selectPrePackage(package);
                    AppendToList(ref packages, ref lstprepackages);
                }
            }
            else if (IdRelease > 0 && IdPrePackingList > 0)
            {
                package.Culture = loginInfo.Culture;
                package.IdPrePackage = IdPrePackingList;
                // In release mode with a current list, only that list's packages are shown.
                // Release mode with no list falls to the next test.
                lstprepackages = packageBLL.SelectBLPrePackageRelease(package);
            }
            else if (IdReleaseDetails[0] > 0)
            {
                foreach (int code in IdReleaseDetails)
                {
                    package.Culture = loginInfo.Culture;
                    package.IdReleaseDetail = code;
                    packages = packageBLL.SelectBLPrePackageRelease(package);
                    AppendToList(ref packages, ref lstprepackages);
                }
            }

            grdPackages.DataSource = lstprepackages;
            grdPackages.DataBind();

            // isClosedGrid starts true, so an empty grid counts as closed. With no rows and create
            // permission, Close and Delete are disabled and the status reads Closed.
            var isClosedGrid = true;
            LabelQuantity.Visible = false;

            foreach (GridViewRow row in grdPackages.Rows)
            {
                var lblClosed = (Label)row.FindControl("lblClosed");
                // Only the exact text "False" marks a row as open. Any other text, or a missing
                // label, leaves the grid counted as closed.
                if(lblClosed != null && lblClosed.Text == "False")
                {
                    isClosedGrid = false;
                }

                // Each row with a positive detail id costs one query. LabelQuantity becomes
                // visible if any of those queries returns rows.
                int idprepackagedetail = Int32.Parse(grdPackages.DataKeys[row.RowIndex].Values["IdPrePackageDetail"].ToString());
                if (idprepackagedetail > 0)
                {
                    prePackingListDetail.IdPrePackingListDetail = idprepackagedetail;
                    prePackingsDetail = PrepackageDetailBLL.SelectQuantitytPrePackingListDetail(prePackingListDetail);
                    if (prePackingsDetail.Count > 0)
                    {
                        LabelQuantity.Visible = true;
                    }
                    
                }
            }
            // The closed state here applies only to users with create permission. Every other case
            // runs the else branch.
            if (isClosedGrid && UserCanCreate)
            {
                btnClose.Enabled = false;
                btnDelete.Enabled = false;
                
                lblStatus.Text = Resources.SupplyTrack.Closed;
                lblStatusTitle.Visible = true;
            }
            else
            {
                btnClose.Enabled = true;
                btnDelete.Enabled = true;
                lblStatus.Text = string.Empty;
                lblStatusTitle.Visible = false;
            }
        }

        /// <summary>
        /// Collects the pre-invoice details of every invoice only to check the count. It reloads
        /// the merchandise grid when there are any and empties it otherwise.
        /// </summary>
        private void invoiceDetails()
        {
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                var packageBLL = new PackagesConfigurationBLL(loginInfo);
                IList<PackagesConfiguration> lstMerchandise = null;
                IList<PackagesConfiguration> lstPackaging = null;

                lstPackaging = new List<PackagesConfiguration>();
                foreach (int code in IdInvoices)
                {
                    lstMerchandise = packageBLL.preInvoiceDetail(code);
                    AppendToList(ref lstMerchandise, ref lstPackaging);
                }

                if (lstPackaging.Count > 0)
                {
                    loadGrdMerchandise();
                }
                else
                {
                    emptyGrid();
                }

            }
            catch (SupplyTrackValidationException ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Copies the items in order into the destination, which must not be null. A null origin
        /// makes the foreach throw.
        /// </summary>
        private void AppendToList<T>(ref IList<T> lstOrigin, ref IList<T> lstDestination)
        {
            foreach (T item in lstOrigin)
            {
                lstDestination.Add(item);
            }
        }

        /// <summary>
        /// Binds the merchandise grid for the current mode, then enables or disables the three
        /// package buttons. Invoice modes hide columns 3 and 4, and release modes hide columns 1
        /// and 2, by position.
        /// </summary>
        private void loadGrdMerchandise()
        {
            var loginInfo = getLoginInfo();
            try
            {
                var packageBLL = new PackagesConfigurationBLL(loginInfo);
                IList<PackagesConfiguration> lstMerchandise = null;
                IList<PackagesConfiguration> lstexplMerchandise = null;
                IList<PackagesConfiguration> lstexplMerchandiseRD = null;
                var preconfiguration = new PackagesConfiguration();

                if (ParamIdInvoice.Value.HasValue && ParamFixDiff.TryValue(false))
                {
                    var buffered = new PackagesConfigurationBLL(getLoginInfo());
                    // A null or empty result leaves the grid empty. The buttons below are then
                    // disabled.
                    lstMerchandise = buffered.BufferedTransformFromInvoice(ParamIdInvoice.Value.Value);
                    if (lstMerchandise == null || lstMerchandise.Count <= 0)
                    {
                        lblMessage.Text = Resources.SupplyTrack.InvoiceWithoutDetail;
                    }

                    grdMerchandise.Columns[3].Visible = false;
                    grdMerchandise.Columns[4].Visible = false;
                }
                else
                {
                    if (IdInvoices[0] > 0)
                    {
                        lstexplMerchandise = new List<PackagesConfiguration>();
                        
                        foreach (int idinvoice in IdInvoices)
                        {
                            lstexplMerchandise = packageBLL.SelectFromInvoice(idinvoice);
                        }

                        lstMerchandise = lstexplMerchandise;
                        grdMerchandise.Columns[3].Visible = false;
                        grdMerchandise.Columns[4].Visible = false;

                    }
                    else if(IdRelease > 0)
                    {
                        grdMerchandise.Columns[1].Visible = false;
                        grdMerchandise.Columns[2].Visible = false;
                        // In release mode all merchandise of the release is bound.
                        lstMerchandise = packageBLL.SelectFromRelease(IdRelease);
                    }
                    else if (IdReleaseDetails[0] > 0)
                    {
                        lstexplMerchandiseRD = new List<PackagesConfiguration>();
                        preconfiguration.Culture = loginInfo.Culture;

                        foreach (int idReleaseDetail in IdReleaseDetails)
                        {
                            preconfiguration.IdReleaseDetail = idReleaseDetail;
                            lstexplMerchandiseRD = packageBLL.SelectPrePackingReleaseDetailInvoiced(preconfiguration);
                        }
                        lstMerchandise = lstexplMerchandiseRD;
                        grdMerchandise.Columns[1].Visible = false;
                        grdMerchandise.Columns[2].Visible = false;
                    }
                }


                grdMerchandise.DataSource = lstMerchandise;
                grdMerchandise.DataBind();

                // Buttons are enabled only for users with create permission, but an empty grid
                // disables them for everyone.
                if (grdMerchandise.Rows.Count > 0)
                {
                    if (UserCanCreate)
                    {
                        btnGeneratePackages.Enabled = true;
                        btnAddSelectPackage.Enabled = true;
                        btnNewPackage.Enabled = true;
                    }
                }
                else
                {
                    btnGeneratePackages.Enabled = false;
                    btnAddSelectPackage.Enabled = false;
                    btnNewPackage.Enabled = false;
                }
                // Asks the UpdatePanel to re-render its content in the partial postback.
                udpPage.Update();
            }
            catch (SupplyTrackValidationException ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Binds an empty list, leaving the button states as they were.
        /// </summary>
        private void emptyGrid()
        {
            grdMerchandise.DataSource = new List<PackagesConfiguration>();
            grdMerchandise.DataBind();
        }

        /// <summary>
        /// Returns true when a list is current. With the "new" option it returns true as well,
        /// creating a list first only when createPackage is true. For example, with no list and
        /// index 0, passing true sets IdPrePackingList to the new id and passing false keeps -1.
        /// </summary>
        private bool ValidPrePackingListRelease(bool createPackage)
        {
            LoginInfo loginInfo = getLoginInfo();
            bool validate = false;
            if (IdPrePackingList > 0)
            {
                validate = true;
            }
            else if(rblPackageSearch.SelectedIndex == 0)
            {
                if (createPackage)
                {
                    var prePackingBLL = new PrePackingListBLL(loginInfo);
                    var packingList = new MLDPrePackingList();
                    packingList.IdCompany = loginInfo.IdCompany;
                    // The new list is stored for the company of the logged-in user, and its number
                    // is shown at once.
                    IdPrePackingList = prePackingBLL.InsertWithLastIdAsNumber(packingList);
                    ShowPrePackingListNumber(true);
                }
                validate = true;
            }
            else if (rblPackageSearch.SelectedIndex == 1)
            {
                // The key comes from the current time, so repeated alerts in one request are not
                // dropped as duplicate keys. With any other index, such as none selected, the
                // method returns false without an alert.
                ScriptManager.RegisterStartupScript(Page, GetType(), System.DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.SelectPrePackingList + "');", true);
                validate = false;
            }
            return validate;
        }

        /// <summary>
        /// Joins the invoice ids of the checked rows with commas and drops the trailing comma. An
        /// id is skipped when its text already appears in the string built so far. For example,
        /// checked rows with invoices 7, 7 and 9 give "7,9".
        /// </summary>
        private string GetSelectedMerchandiseWithoutPackage()
        {
            string Ids = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                if (checkBoxm.Checked)
                    if (!Ids.Contains(grdMerchandise.DataKeys[i].Values["IdInvoice"].ToString()))
                        Ids = Ids + grdMerchandise.DataKeys[i].Values["IdInvoice"] + ",";
            }
            return Ids != string.Empty ? Ids.Substring(0, Ids.Length - 1) : Ids;
        }

        /// <summary>
        /// The last checked row wins, and the result is -1 when none is checked. The local hides
        /// the property of the same name.
        /// </summary>
        private int getIdPrepackingList()
        {
            int IdPrePackingList = -1;
            for (int i = 0; i < grdPackages.Rows.Count; i++)
            {
                Label lblIdpackage = (Label)grdPackages.Rows[i].FindControl("lblIdPrepackage");
                CheckBox chlSelectPackage = (CheckBox)grdPackages.Rows[i].FindControl("cbSelectPackage");
                if (chlSelectPackage.Checked) { IdPrePackingList = Int32.Parse(lblIdpackage.Text); }
            }
            return IdPrePackingList;
        }

        /// <summary>
        /// Same scheme for invoice detail ids: checked rows only, text already in the string
        /// skipped, no trailing comma. It is empty when nothing is checked.
        /// </summary>
        private string IdsIdInvoiceDetail()
        {
            string Ids = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                string IdInvoiceDetail = grdMerchandise.DataKeys[i].Values["IdInvoiceDetail"].ToString();
                if (checkBoxm.Checked && !Ids.Contains(IdInvoiceDetail))
                    Ids = Ids + IdInvoiceDetail + ",";
            }
            return Ids != string.Empty ? Ids.Substring(0, Ids.Length - 1) : Ids;
        }

        /// <summary>
        /// Same scheme for release detail ids of the checked rows.
        /// </summary>
        private string IdsIdReleaseDetail()
        {
            string Ids = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                string IdReleaseDetail = grdMerchandise.DataKeys[i].Values["IdReleaseDetail"].ToString();
                if (checkBoxm.Checked && !Ids.Contains(IdReleaseDetail))
                    Ids = Ids + IdReleaseDetail + ",";
            }
            return Ids != string.Empty ? Ids.Substring(0, Ids.Length - 1) : Ids;
        }

        /// <summary>
        /// Same scheme for pre-package detail ids, which go to the custom-package popup in release
        /// mode.
        /// </summary>
        private string IdsIdPrepackageDetail()
        {
            string Ids = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                string IdPrepackageDetail = grdMerchandise.DataKeys[i].Values["IdPrePackageDetail"].ToString();
                if (checkBoxm.Checked && !Ids.Contains(IdPrepackageDetail))
                    Ids = Ids + IdPrepackageDetail + ",";
            }
            return Ids != string.Empty ? Ids.Substring(0, Ids.Length - 1) : Ids;
        }

        /// <summary>
        /// Unlike the others, it skips no repeats: one selected package value per checked row, in
        /// row order, even when the value is empty.
        /// </summary>
        private string IdsIdPackageSettings()
        {
            string Ids = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                var ddlPack = grdMerchandise.Rows[i].FindControl("ddlPackage") as DropDownList;
                if (checkBoxm.Checked)
                    Ids = Ids + ddlPack.SelectedValue + ",";
            }
            return Ids != string.Empty ? Ids.Substring(0, Ids.Length - 1) : Ids;
        }

        /// <summary>
        /// The adjust text of each checked row in row order, with no repeats skipped. For example,
        /// checked rows showing 5 and 3 give "5,3".
        /// </summary>
        private string Quantitys()
        {
            string Qtys = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                var txtAdjust = grdMerchandise.Rows[i].FindControl("txtAdjust") as TextBox;
                if (checkBoxm.Checked)
                    Qtys = Qtys + txtAdjust.Text + ",";
            }
            return Qtys != string.Empty ? Qtys.Substring(0, Qtys.Length - 1) : Qtys;
        }

        /// <summary>
        /// Joins the text of cell 3 of each checked row.
        /// </summary>
        private string Partes()
        {
            string Parts = string.Empty;
            for (int i = 0; i < grdMerchandise.Rows.Count; i++)
            {
                var checkBoxm = grdMerchandise.Rows[i].FindControl("cbPack") as CheckBox;
                if (checkBoxm.Checked)
                    Parts = Parts + grdMerchandise.Rows[i].Cells[3].Text + ",";
            }
            return Parts != string.Empty ? Parts.Substring(0, Parts.Length - 1) : Parts;
        }

        /// <summary>
        /// Reading this property also makes the pre-packing options row visible, so every mode that
        /// checks it shows that row. A stored ViewState value wins over the query string. Any value
        /// of zero or less becomes -1: "IdRelease=0" reads as -1.
        /// </summary>
        private int IdRelease
        {
            get
            {
                trPrePackingOptions.Visible = true;
                string releaseId = Request.QueryString["IdRelease"];
                // A non-numeric IdRelease in the query string throws FormatException on every
                // read.
                var releaseObj = ViewState["IdRelease"] ?? int.Parse(!string.IsNullOrEmpty(releaseId) ? releaseId : "-1");
                int idRelease = (int)releaseObj;
                return idRelease > 0 ? idRelease : -1;
            }
            set
            {
                ViewState["IdRelease"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// The getter casts to List&lt;ReleaseDetail&gt;, so the stored value must be that concrete
        /// type. The setter turns null into an empty list.
        /// </summary>
        private IList<ReleaseDetail> LstAuthorizedReleaseDetails
        {
            get
            {
                return (List <ReleaseDetail>)(ViewState["LstAuthorizedReleaseDetails"] ?? new List<ReleaseDetail>()) ;
            }
            set
            {
                ViewState["LstAuthorizedReleaseDetails"] = value ?? new List<ReleaseDetail>();
            }
        }

        /// <summary>
        /// Parses the comma-separated IdInvoice values after dropping one trailing comma: "5,8,"
        /// gives {5, 8}. When the parameter is absent it returns {-1}, so callers use [0] &gt; 0 to
        /// test for invoice mode. An empty or non-numeric part throws FormatException.
        /// </summary>
        private int[] IdInvoices
        {
            get
            {
                string Invoices = Request.QueryString["IdInvoice"];
                if (Invoices != null)
                {
                    Invoices = Invoices.EndsWith(",") ? Invoices.Remove(Invoices.Length - 1) : Invoices;
                    string[] arreglo = Invoices.Split(',');
                    int [] Iden = new int[(arreglo.Count())];

                    for (int i = 0; i < (arreglo.Count()); i++)
                        Iden[i] = Int32.Parse(arreglo[i]);

                    return Iden;
                }
                else
                    return new int[] { -1 };
            }
        }

        /// <summary>
        /// Same parsing for IdReleaseDetail: absent gives {-1}, and an empty or non-numeric part
        /// throws.
        /// </summary>
        private int[] IdReleaseDetails
        {
            get
            {
                string ReleaseDetails = Request.QueryString["IdReleaseDetail"];
                if (ReleaseDetails != null)
                {
                    ReleaseDetails = ReleaseDetails.EndsWith(",") ? ReleaseDetails.Remove(ReleaseDetails.Length - 1) : ReleaseDetails;
                    string[] arreglo = ReleaseDetails.Split(',');
                    int[] Iden = new int[(arreglo.Count())];

                    for (int i = 0; i < (arreglo.Count()); i++)
                        Iden[i] = Int32.Parse(arreglo[i]);

                    return Iden;
                }
                else
                    return new int[] { -1 };
            }
        }

        /// <summary>
        /// Sets the buttons for three cases. A closed list allows only Apply. An open list allows
        /// editing, with Close and Delete only when a list is current. Without create permission
        /// every button is disabled.
        /// </summary>
        private void DisableButtonsClosed()
        {
            if (UserCanCreate)
            {
                if (Closed)
                {
                    btnClose.Enabled = false;
                    btnGeneratePackages.Enabled = false;
                    btnNewPackage.Enabled = false;
                    btnDelete.Enabled = false;
                    btnAddSelectPackage.Enabled = false;
                    btnApply.Enabled = true;
                    lblStatus.Text = Resources.SupplyTrack.Closed;
                    lblStatusTitle.Visible = true;
                }
                else
                {
                    btnClose.Enabled = IdPrePackingList > 0 ? true : false;
                    btnGeneratePackages.Enabled = true;
                    btnNewPackage.Enabled = true;
                    btnDelete.Enabled = IdPrePackingList > 0 ? true : false;
                    btnAddSelectPackage.Enabled = true;
                    btnApply.Enabled = false;
                    lblStatus.Text = string.Empty;
                    lblStatusTitle.Visible = false;
                }
            }else
            {
                btnGeneratePackages.Enabled = false;
                btnNewPackage.Enabled = false;
                btnClose.Enabled = false;
                btnDelete.Enabled = false;
                btnAddSelectPackage.Enabled = false;
                btnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the current id as text, which is "-1" when no list is current.
        /// </summary>
        private void ShowPrePackingListNumber(bool show)
        {
            lblPrePackingListNumber.Text = IdPrePackingList.ToString();
            trPrePackingNumber.Visible = show;
        }

        /// <summary>
        /// Metodo para ingresar los parametros por medio de la web cuando se esta agregando nuevos pre-packing por grid de liberaciones o facturas
        /// </summary>
        private void createNewPrePacking()
        {
            // One creation call runs per release detail id. Nothing is created when
            // IdReleaseDetail is absent.
            if (IdReleaseDetails[0] > 0)
            {
                LoginInfo loginInfo = getLoginInfo();
                var packageBLL = new PackagesConfigurationBLL(loginInfo);
                foreach (int idReleaseDetail in IdReleaseDetails)
                {
                    packageBLL.CreateNewPrePacking(idReleaseDetail);
                }
            }
        }
        #endregion

        #region Functionality
        /// <summary>
        /// Returns true when the business layer finds a record for the invoice, and false when it
        /// returns null.
        /// </summary>
        private bool isClosedPurchaseOrder(int idInvoice)
        {
            bool result = false;
            LoginInfo loginInfo = getLoginInfo();
            var invoiceCBLL = new FacturaCompraBLL(loginInfo);
            var invoiceFinder = new FacturaFinder();
            var invoice = new FacturaCompra();

            invoiceFinder.IdFactura = idInvoice;
            invoice = invoiceCBLL.SelectInvoiceRelatedPurchaseOrderClosed(invoiceFinder);
            if (invoice != null)
            {
                result = true;
            }
            return result;
        }
        #endregion
    }
}
