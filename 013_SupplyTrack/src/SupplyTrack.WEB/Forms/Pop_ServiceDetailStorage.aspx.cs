/*
 * Adds a storage service line to a purchase or sale invoice and links it to received warehouse
 * merchandise, either as loose reception details or as package contents. On the first request it
 * loads the invoice named by the IdInvoice query string and copies its currency, locations and
 * nationality into the shared common control. The invoice is a purchase invoice unless a Sale
 * parameter is present. Two object data sources fill the grids through the static finder methods,
 * and row binding restores quantities and checkbox states from four hidden fields that client
 * script keeps as semicolon-separated entries. The Add buttons then parse those fields into
 * relation lists, insert the detail, recalculate the invoice, and close or reload the popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obout.Grid;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailStorage : SupplyTrackPage
    {
        /// <summary>
        /// Module code stored in ViewState so it survives postbacks. It reads "I" until Page_Load
        /// sets "EC" for invoices flagged with ExtraCharges, and it is handed to
        /// InsertStorageDetail when saving.
        /// </summary>
        protected string Module
        {
            get { return (string)(ViewState["Module"] ?? "I"); }
            set { ViewState["Module"] = value; }
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request, so a message only shows for the round trip that produced
            // it.
            lblMessage.Text = string.Empty;

            // Invoice data is loaded into the common control only on the first request; postbacks
            // reuse what that control already holds.
            if (!IsPostBack)
            {
                try
                {
                    this.Page.Title = Resources.SupplyTrack.ServiceDetail;

                    LoginInfo li = getLoginInfo();
                    int invoiceId;
                    // A non-numeric IdInvoice leaves invoiceId at 0, which is then passed to
                    // Select.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out invoiceId);

                    // Placeholder; each branch below overwrites it with the invoice's company
                    // location.
                    int idLocationCia = -1;

                    common.preLoadCurrency();

                    // The mere presence of a Sale parameter, whatever its value, switches to the
                    // sale invoice.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompra fc = new FacturaCompraBLL(li).Select(invoiceId);
                        common.IdInvoice = fc.IdFactura;
                        common.IdLocationSupplier = fc.IdUbicacionProveedor;
                        common.IdLocationCustomer = fc.IdUbicacionCliente;
                        common.IdCurrency = fc.IdMoneda;
                        common.CurrencyConversion = fc.FactorMoneda;
                        common.ExchangeRate = fc.TipoCambio;
                        idLocationCia = fc.IdUbicacionCompania;
                        Module = fc.ExtraCharges ? "EC" : "I";
                    }
                    else
                    {
                        FacturaVenta fv = new FacturaVentaBLL(li).Select(invoiceId);
                        common.IdInvoice = fv.IdFactura;
                        common.IdLocationSupplier = fv.IdUbicacionProveedor;
                        common.IdLocationCustomer = fv.IdUbicacionCliente;
                        common.IdCurrency = fv.IdMoneda;
                        common.CurrencyConversion = fv.FactorMoneda;
                        common.ExchangeRate = fv.TipoCambio;
                        idLocationCia = fv.IdUbicacionCompania;
                        Module = fv.ExtraCharges ? "EC" : "I";
                    }

                    UbicacionBLL uBLL = new UbicacionBLL(getLoginInfo());

                    // The line counts as national when the company location and the supplier
                    // location are in the same country; for example, country ids 5 and 5 give
                    // IsNational true and "N" below.
                    common.IdCountryCia = uBLL.Select(idLocationCia).IdPais;
                    common.IdCountrySup = uBLL.Select(common.IdLocationSupplier).IdPais;
                    common.IsNational = common.IdCountryCia == common.IdCountrySup;
                    hdnInitialNationality.Value = !common.IsNational ? "I" : "N";
                    common.IsOwn = true;

                    // Fixed image type handed to the common control for every line created here.
                    common.ImageType = "WH+TPS";
                }
                catch (SupplyTrackValidationException sve)
                {
                    // Only validation exceptions are turned into a message; any other exception
                    // leaves the page.
                    lblMessage.Text = getSupplyTrackErrorMessage(sve.Message);
                }
            }
        }

        /// <summary>
        /// Maps an exception message to user text. Messages starting with "BLL" are looked up
        /// directly in the Errors resources. Any other message first sets the thread culture and UI
        /// culture from the session "culture" value. It is then looked up in the resource set named
        /// by the AppStrings setting, but only if it starts with "1BLL", so "1BLL12" reaches that
        /// branch and anything else gets the generic support text.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string err;

            if (ex.Message.StartsWith("BLL"))
            {
                return Resources.Errors.ResourceManager.GetString(ex.Message);
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)System.Web.HttpContext.Current.Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)System.Web.HttpContext.Current.Session["culture"]);
                System.Resources.ResourceManager resource = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                err = (ex.Message.StartsWith("1BLL")) ? resource.GetString(ex.Message) : "An exception happened. Contact Support";

                return err;
            }
        }

        /// <summary>
        /// Select method for odsReceivedWithoutPackage. It returns an empty list when isPostBack is
        /// false, so the grid stays empty on the first render. It also forces the finder to
        /// reception details that have no package and are not yet related to an SCM invoice.
        /// </summary>
        public static IList<ReceptionDetail> getReceivedWithoutPackage(ReceptionDetailFinder finder, bool isPostBack)
        {
            ReceptionDetailBLL rdBLL = new ReceptionDetailBLL(getLoginInfo());
            IList<ReceptionDetail> lstReceptionDetail = new List<ReceptionDetail>();

            try
            {
                if (isPostBack)
                {
                    finder.WithoutPackage = true;
                    finder.RelatedToSCMInvoice = false;
                    lstReceptionDetail = rdBLL.Select(finder);
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                throw sve;
            }

            return lstReceptionDetail;
        }

        /// <summary>
        /// Select method for odsReceivedPackages. On the first render it returns an empty list, and
        /// otherwise it returns in-stock packages not yet related to an SCM invoice.
        /// </summary>
        public static IList<BLPackage> getReceivedPackages(BLPackageFinder finder, bool isPostBack)
        {
            BLPackageBLL gBLL = new BLPackageBLL(getLoginInfo());
            IList<BLPackage> lstPackages = new List<BLPackage>();

            try
            {
                if (isPostBack)
                {
                    finder.RelatedToSCMInvoice = false;
                    lstPackages = gBLL.SelectBLPackagesInStock(finder);
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                throw sve;
            }

            return lstPackages;
        }

        #region Events

        /// <summary>
        /// Builds the search filter from the location, reception and invoice search controls and
        /// the in-stock checkbox. It passes IsPostBack so the select method can return nothing on
        /// the first load.
        /// </summary>
        protected void odsReceivedWithoutPackage_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            ReceptionDetailFinder rdFinder = new ReceptionDetailFinder();

            rdFinder.IdLocation = slStorageLocation.ObjectId;
            rdFinder.IdReception = swrReception.ObjectId;
            // A missing IdInvoice becomes -1, but a present non-numeric value makes int.Parse
            // throw.
            rdFinder.IdSCMInvoice = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            rdFinder.InStock = ckbMerchandiseInStockOnly.Checked;
            rdFinder.IdInvoice = siInvoice.ObjectId;

            e.InputParameters["finder"] = rdFinder;
            e.InputParameters["isPostBack"] = IsPostBack;
        }

        protected void odsReceivedPackages_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            BLPackageFinder rpFinder = new BLPackageFinder();

            rpFinder.IdLocation = slStorageLocation.ObjectId;
            rpFinder.IdReception = swrReception.ObjectId;
            rpFinder.InStock = ckbMerchandiseInStockOnly.Checked;
            rpFinder.IdSCMInvoice = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            rpFinder.IdInvoice = siInvoice.ObjectId;

            e.InputParameters["finder"] = rpFinder;
            e.InputParameters["isPostBack"] = IsPostBack;
        }

        /// <summary>
        /// Restores a reception-detail row from the hidden fields and wires its client handlers.
        /// The cell indexes 5 and 6 follow the grid's column layout and must change with it.
        /// </summary>
        protected void grdReceivedWithoutPackage_RowDataBound(object sender, GridRowEventArgs e)
        {
            DataRowView dr = e.Row.DataItem as DataRowView;

            if (e.Row.RowType == GridRowType.DataRow)
            {
                TextBox txtQuantity = ((GridRow)e.Row).Cells[5].FindControl("txtQuantity") as TextBox;
                CheckBox ckbAddReceptionDetail = ((GridRow)e.Row).Cells[6].FindControl("ckbAddReceptionDetail") as CheckBox;

                // Shows the quantity the user typed earlier (found in hdnWP under this detail id)
                // and falls back to the full stock when none is recorded.
                txtQuantity.Text = findValue(dr["IdReceptionDetail"].ToString(), false) ?? dr["Stock"].ToString();

                ckbAddReceptionDetail.Checked = isChecked(dr["IdReceptionDetail"].ToString(), false);
                // The client handlers receive the detail id, stock and reception id, and keep
                // hdnWP and hdnCWP current for the next render and for addServiceDetail.
                txtQuantity.Attributes.Add("onblur", "valueChanged('" + dr["IdReceptionDetail"].ToString() + "', '" + dr["Stock"].ToString() + "', this.value, false);");
                ckbAddReceptionDetail.Attributes.Add("onclick", "checkReceptionDetail('" + dr["IdReceptionDetail"].ToString() + "', '" + dr["Stock"].ToString() + "', '" + dr["IdReception"].ToString() + "', this.checked, $('#" + txtQuantity.ClientID + "').val())");
            }
        }

        /// <summary>
        /// Package counterpart of the handler above, restoring from hdnP and hdnCP. The checkbox
        /// onclick is not set here because it needs the content ids; binding the nested grid
        /// triggers grdPackageContent_DataBound, which adds it.
        /// </summary>
        protected void grdReceivedPackages_RowDataBound(object sender, GridRowEventArgs e)
        {
            DataRowView dr = e.Row.DataItem as DataRowView;

            if (e.Row.RowType == GridRowType.DataRow)
            {
                TextBox txtPackagesAmount = ((GridRow)e.Row).Cells[4].FindControl("txtPackagesAmount") as TextBox;
                CheckBox ckbAddPackage = ((GridRow)e.Row).Cells[5].FindControl("ckbAddPackage") as CheckBox;

                txtPackagesAmount.Text = findValue(dr["IdBLPackage"].ToString(), true) ?? dr["Stock"].ToString();

                ckbAddPackage.Checked = isChecked(dr["IdBLPackage"].ToString(), true);
                txtPackagesAmount.Attributes.Add("onblur", "valueChanged('" + dr["IdBLPackage"].ToString() + "', '" + dr["Stock"].ToString() + "', this.value, true);");

                Grid grdPackages = ((GridRow)e.Row).Cells[2].FindControl("grdPackageContent") as Grid;
                // Binding the nested content grid here is what raises grdPackageContent_DataBound
                // for this row.
                grdPackages.DataSource = (e.Row.DataItem as DataRowView)["LstPackageContent"] as IList<PackageContent>;
                grdPackages.DataBind();
            }
        }

        /// <summary>
        /// Runs after a nested content grid binds and attaches the package checkbox handler to the
        /// outer row. It needs the content ids that only exist once the nested rows are bound.
        /// </summary>
        protected void grdPackageContent_DataBound(object sender, EventArgs e)
        {
            Grid grd = sender as Grid;
            // Climbs five parents from the nested grid to the outer GridRow; this depends on how
            // the grid templates nest the controls.
            GridRow row = (grd.Parent.Parent.Parent.Parent.Parent) as GridRow;

            if (grd.Rows.Count > 0)
            {
                int newPending = 0;
                string idsContent = string.Empty;
                int idPackageContent;
                int idReception;

                // Outer cells 6 and 7 hold the reception id and the package content id as text;
                // HtmlDecode turns a blank cell's &nbsp; into a space, which Trim then removes.
                // Unparsable text leaves 0, and then no handler is attached.
                int.TryParse(Server.HtmlDecode(row.Cells[6].Text).Trim(), out idReception);
                int.TryParse(Server.HtmlDecode(row.Cells[7].Text).Trim(), out idPackageContent);

                if (idReception > 0 && idPackageContent > 0)
                {
                    HiddenField hdnPackagesAmount = row.Cells[4].FindControl("hdnPackagesAmount") as HiddenField;
                    TextBox txtPackagesAmount = row.Cells[4].FindControl("txtPackagesAmount") as TextBox;
                    CheckBox ckbAddPackage = row.Cells[5].FindControl("ckbAddPackage") as CheckBox;

                    foreach (GridRow r in grd.Rows)
                    {
                        // Collects cell 4 of each nested row that parses as an integer, for
                        // example "12,15", and skips the others.
                        if (int.TryParse(Server.HtmlDecode(r.Cells[4].Text).Trim(), out newPending))
                            idsContent += newPending + ",";
                    }

                    if (idsContent.EndsWith(","))
                        idsContent = idsContent.Remove(idsContent.Length - 1);

                    // Client script stores the checked package in hdnCP. addServiceDetail reads
                    // each entry there as four '|' parts: content id, reception id, stock and this
                    // comma list.
                    ckbAddPackage.Attributes.Add("onclick", "checkPackage('" + idPackageContent.ToString() + "', '" + idReception.ToString() + "', '" + hdnPackagesAmount.Value + "', '" + idsContent + "', this.checked, $('#" + txtPackagesAmount.ClientID + "').val())");
                }
            }
        }

        /// <summary>
        /// On a found location, any selected reception that belongs to another location is cleared.
        /// The reception search is then restricted to that location. Otherwise the not-found or
        /// exception message is shown.
        /// </summary>
        protected void slStorageLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                Ubicacion l = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    if (swrReception.SupplyTrackObject != null && l.IdUbicacion != swrReception.SupplyTrackObject.IdLocation)
                        swrReception.Clear();

                    //Filter allows to pick only this storage location receptions
                    swrReception.FilterParameters["IdLocation"] = l.IdUbicacion;
                }
                else
                {
                    if (!e.ObjectFound)
                        lblMessage.Text =  Resources.Errors.LocationNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(sve.Message);
            }
        }

        protected void slStorageLocation_Cleared(object sender, EventArgs e)
        {
            //Releases the reception from the control because if not the reception will have a different location than the field
            swrReception.FilterParameters["IdLocation"] = -1;
        }

        /// <summary>
        /// Success needs no action; only a missing reception or a validation error is reported.
        /// </summary>
        protected void swrReception_Validated(object sender, SupplyTrackSearchControlEventArgs<Reception> e)
        {
            try
            {
                Reception introductionBook = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound) { }
                else
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.ReceptionNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(sve.Message);
            }
        }

        /// <summary>
        /// Same pattern as the reception handler, applied to the invoice search control.
        /// </summary>
        protected void siInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (e.Exception == null && e.ObjectFound) { }
                else
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.ReceptionNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(sve.Message);
            }
        }

        /// <summary>
        /// Looks up key in hdnP or hdnWP, whose entries are "key=value;". The greedy pattern may
        /// match through to the last ';', so the match is trimmed to its first entry. For example,
        /// "7=3;12=5;" with key "7" matches the whole string, is cut to "7=3" and returns "3". With
        /// key "12" it matches ";12=5;" and returns "5". It returns null when the field is empty or
        /// has no entry, so callers fall back to the stock.
        /// </summary>
        protected string findValue(string key, bool package)
        {
            // The leading (^|;) anchor keeps key "2" from matching inside an entry such as
            // "12=5;".
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("(^|;)(" + key + "=)(.)*;");
            System.Text.RegularExpressions.Match match;
            string newValue = package ? hdnP.Value : hdnWP.Value;
            string foundValue;
            string newFoundValue = null;

            if (newValue != string.Empty)
            {
                match = rx.Match(newValue);
                if (match.Success)
                {
                    foundValue = match.Value.Substring(match.Value.StartsWith(";") ? 1 : 0);
                    foundValue = foundValue.Substring(0, foundValue.IndexOf(";"));
                    int valuePos = foundValue.IndexOf("=");
                    newFoundValue = foundValue.Substring(valuePos + 1);
                }
            }

            return newFoundValue;
        }

        /// <summary>
        /// True only when hdnCP or hdnCWP contains key as a whole entry, preceded by the start of
        /// the field or ';' and followed by ';'. An empty field gives false.
        /// </summary>
        protected bool isChecked(string key, bool package)
        {
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("(^|;)(" + key + ");");
            string newChecked = package ? hdnCP.Value : hdnCWP.Value;

            if (newChecked != string.Empty)
                return rx.Match(newChecked).Success;

            return false;
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // One handler serves both buttons: btnAddAndClose closes the popup after saving, and
            // any other sender reloads it.
            addServiceDetail(sender == btnAddAndClose);
        }
        #endregion

        /// <summary>
        /// Saves the service detail with its relations. Nothing happens when the common control has
        /// no invoice id above 0. Validation errors, including an empty selection, end up in
        /// lblMessage.
        /// </summary>
        private void addServiceDetail(bool closeWindow)
        {
            try
            {
                if (common.IdInvoice > 0)
                {
                    InvoiceServiceDetail isd = new InvoiceServiceDetail();

                    //Basic info
                    isd.IdInvoice = common.IdInvoice;
                    isd.Item = common.Item;
                    isd.IdService = common.IdService;
                    isd.IdAnnex = common.IdAnnex;
                    isd.UnitaryPrice = common.UnitaryPrice;
                    isd.Quantity = common.Quantity;
                    isd.Comments = common.Comments;
                    // Fixed values for storage lines: no contract, no buyer, and 0 for
                    // IdServiceInDocument.
                    isd.IdContract = -1;
                    isd.Buyer = string.Empty;
                    isd.IdServiceInDocument = 0;

                    //More details
                    isd.Own = common.IsOwn;
                    isd.Domestic = common.IsNational;
                    isd.Taxes = common.Taxes;
                    isd.IdCurrency = common.IdCurrency;
                    isd.CurrencyConversion = common.CurrencyConversion;
                    isd.ExchangeRate = common.ExchangeRate;

                    // hdnCWP and hdnCP hold the checked rows, while hdnWP and hdnP hold the
                    // "id=quantity" values typed per row; empty pieces from doubled or trailing
                    // ';' are dropped.
                    string[] lstRdDetailInserted = hdnCWP.Value.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] lstPackageInserted = hdnCP.Value.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] lstRdDetail = hdnWP.Value.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] lstPackage = hdnP.Value.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    Dictionary<string, string> dRdDetail = new Dictionary<string, string>();

                    foreach (string s in lstRdDetail)
                    {
                        // An entry such as "5=" splits into one part and is ignored; for a
                        // repeated key the first value wins.
                        string[] s1 = s.Split(new char[1] { '=' }, StringSplitOptions.RemoveEmptyEntries);

                        if (s1.Length == 2)
                            if (!dRdDetail.ContainsKey(s1[0]))
                                dRdDetail[s1[0]] = s1[1];
                    }

                    Dictionary<string, string> dPackage = new Dictionary<string, string>();

                    foreach (string s in lstPackage)
                    {
                        string[] s1 = s.Split(new char[1] { '=' }, StringSplitOptions.RemoveEmptyEntries);

                        if (s1.Length == 2)
                            if (!dPackage.ContainsKey(s1[0]))
                                dPackage[s1[0]] = s1[1];
                    }


                    //ReceptionDetail to relateSE
                    IList<RelServiceInvoiceDetailReceptionDetail> lstRelDetails = new List<RelServiceInvoiceDetailReceptionDetail>();

                    // A reception-detail entry must be "detail|stock|reception" with positive ids
                    // and stock. It also needs a quantity in hdnWP that does not exceed the stock.
                    // For example, "7|10|3" with hdnWP "7=4" relates 4 units of detail 7 from
                    // reception 3, while "7=12" drops the entry.
                    foreach (string s in lstRdDetailInserted)
                    {
                        string[] aux = s.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        if (aux.Length == 3)
                        {
                            int rdID, rID;
                            decimal currentStock, amountToRelate;

                            if (int.TryParse(aux[0], out rdID) && rdID > 0 && int.TryParse(aux[2], out rID) && rID > 0 && decimal.TryParse(aux[1], out currentStock) && currentStock > 0 && dRdDetail.ContainsKey(rdID.ToString()) && decimal.TryParse(dRdDetail[rdID.ToString()], out amountToRelate) && amountToRelate <= currentStock)
                            {
                                RelServiceInvoiceDetailReceptionDetail rel = new RelServiceInvoiceDetailReceptionDetail();
                                rel.IdReceptionDetail = rdID;
                                rel.QuantityCUM = amountToRelate;
                                rel.IdReception = rID;
                                lstRelDetails.Add(rel);
                            }
                        }
                    }

                    IList<RelServiceInvoiceDetailReceptionPackage> lstFinalRelPackages = new List<RelServiceInvoiceDetailReceptionPackage>();

                    // A package entry must be "content|reception|stock|ids" using integers, with a
                    // typed amount in hdnP not above the stock. It yields one relation per
                    // positive id in the comma list, all sharing that amount. For example,
                    // "20|3|5|12,15" with "20=2" gives relations for contents 12 and 15, each with
                    // amount 2 from reception 3.
                    foreach (string s in lstPackageInserted)
                    {
                        string[] aux = s.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                        if (aux.Length == 4)
                        {
                            int pContentID, rID, currentStock, amountToRelate;

                            if (int.TryParse(aux[0], out pContentID) && pContentID > 0 && int.TryParse(aux[1], out rID) && rID > 0 && int.TryParse(aux[2], out currentStock) && currentStock > 0 && dPackage.ContainsKey(pContentID.ToString()) && int.TryParse(dPackage[pContentID.ToString()], out amountToRelate) && amountToRelate <= currentStock)
                            {
                                string[] lstPackageContent = aux[3].Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (string packageContent in lstPackageContent)
                                {
                                    int idPackageContent;
                                    if (int.TryParse(packageContent, out idPackageContent) && idPackageContent > 0)
                                    {
                                        RelServiceInvoiceDetailReceptionPackage rel = new RelServiceInvoiceDetailReceptionPackage();
                                        rel.IdReception = rID;
                                        rel.IdPackageContent = idPackageContent;
                                        rel.PackagesAmount = amountToRelate;
                                        lstFinalRelPackages.Add(rel);
                                    }
                                }
                            }
                        }
                    }

                    LoginInfo li = getLoginInfo();

                    // At least one valid relation of either kind is required; otherwise BLL281 is
                    // raised and shown by the catch below.
                    if (lstRelDetails.Count > 0 || lstFinalRelPackages.Count > 0)
                    {
                        InvoiceServiceDetailBLL isdBLL = new InvoiceServiceDetailBLL(li);

                        // TPS invoices and images come from the common control and are saved
                        // together with the detail and both relation lists.
                        isdBLL.InsertStorageDetail(isd, lstRelDetails, lstFinalRelPackages, common.TPSInvoices, common.Images, Module);

                        // The totals are recalculated with the purchase or sale logic, chosen by
                        // the same Sale parameter test as in Page_Load.
                        if (Request.QueryString["Sale"] == null)
                            (new FacturaCompraBLL(li)).CalculateInvoice(((new FacturaCompraBLL(li)).Select(isd.IdInvoice)));
                        else
                            (new FacturaVentaBLL(li)).PublicCalculateInvoice(((new FacturaVentaBLL(li)).Select(isd.IdInvoice)));

                        // Both scripts call window.opener.Update so the parent page refreshes. The
                        // other path reloads this popup from its own URL, encoded for a JavaScript
                        // string.
                        if (closeWindow)
                            ScriptManager.RegisterStartupScript(udpAdd, GetType(), "close", "window.close(); window.opener.Update();", true);
                        else
                            ScriptManager.RegisterStartupScript(udpAdd, GetType(), "refresh", "location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Page.Request.Url.ToString()) + "'; window.opener.Update();", true);
                        
                    }
                    else
                        throw new SupplyTrackValidationException("BLL281");
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(sve.Message);
            }
        }
    }
}
