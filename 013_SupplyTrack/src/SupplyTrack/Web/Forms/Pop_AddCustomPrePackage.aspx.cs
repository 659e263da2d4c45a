/*
 * A popup page that builds custom packages for merchandise listed in a grid and hands the
 * resulting prepacking list id back to the window that opened it. On the first request it fills
 * the package type and use type dropdowns and loads the grid, either from invoice ids or from
 * prepackage detail ids and quantities passed in the query string. The user can pick a part or
 * model, or a package type template, to prefill the weight and dimension boxes. btnApply_Click
 * then walks the grid rows and creates packages for each row with both template boxes filled. It
 * keeps the prepacking list id in ViewState across postbacks, then posts that id back to the
 * opener and closes the popup.
 */
namespace SupplyTrack.WEB.Forms {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.WEB.UserControls;

    public partial class Pop_AddCustomPrePackage : SupplyTrackPage {

        #region Properties

        /// <summary>
        /// Release id: a value already in ViewState wins over the query string, and a missing or
        /// empty query value becomes -1. Any result of zero or less is returned as -1, and a
        /// non-numeric query value makes int.Parse throw FormatException. The (int) cast works
        /// because the setter only ever stores an int.
        /// </summary>
        protected int IdRelease {
            get {
                string idReleaseQS = Request.QueryString["IdRelease"];
                object idReleaseVS = ViewState["IdRelease"];
                idReleaseVS = idReleaseVS ?? int.Parse(!string.IsNullOrEmpty(idReleaseQS) ? idReleaseQS : "-1");
                var idRelease = (int)idReleaseVS;
                return idRelease > 0 ? idRelease : -1;
            }
            // Stores -1 for zero or negative input, so the getter's "greater than zero" test is
            // the single check for whether an id is set.
            set {
                ViewState["IdRelease"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Read the same way as IdRelease. Once btnApply_Click assigns a created list id, the
        /// ViewState value overrides the query string on every later postback.
        /// </summary>
        protected int IdPrePackingList {
            get {
                string idPrePackingListQS = Request.QueryString["IdPrePackingList"];
                object idPrePackingListVS = ViewState["IdPrePackingList"];
                idPrePackingListVS = idPrePackingListVS ?? int.Parse(!string.IsNullOrEmpty(idPrePackingListQS) ? idPrePackingListQS : "-1");
                var idPrePackingList = (int)idPrePackingListVS;
                return idPrePackingList > 0 ? idPrePackingList : -1;
            }
            set {
                ViewState["IdPrePackingList"] = value > 0 ? value : -1;
            }
        }

        /// <summary>
        /// Parses a comma list such as "12,15," into {12, 15}, dropping one trailing comma first.
        /// When IdInvoice is absent the result is {-1}, so callers only test element 0. The list is
        /// parsed again on every access, and a non-numeric entry throws FormatException.
        /// </summary>
        protected int[] IdInvoices {
            get {
                string idInvoice = Request.QueryString["IdInvoice"];
                int[] invoice;

                if (idInvoice != null) {
                    idInvoice = idInvoice.EndsWith(",") ? idInvoice.Remove(idInvoice.Length - 1) : idInvoice;
                    string[] arr = idInvoice.Split(',');
                    invoice = new int[arr.Count()];
                    for (int i = 0; i < arr.Count(); i++) invoice[i] = int.Parse(arr[i]);
                } else {
                    invoice = new int[] { -1 };
                }

                return invoice;
            }
        }


        /// <summary>
        /// Splits the Ids query value into raw strings, or returns null when it is missing or
        /// empty; callers parse each entry.
        /// </summary>
        protected string[] IdPrepackagesDetails {
            get {
                string myDetailsIdArray = Request.QueryString["Ids"];
                string[] details = string.IsNullOrEmpty(myDetailsIdArray) ? null : myDetailsIdArray.Split(',');
                return details;
            }
        }

        /// <summary>
        /// Quantities from Qtys, matched by position to the rows that
        /// loadGridPackagelessMerchandise builds from Ids; null when missing or empty.
        /// </summary>
        protected string[] QtyDetails {
            get {
                string myDetailsQtyArray = Request.QueryString["Qtys"];
                string[] details = string.IsNullOrEmpty(myDetailsQtyArray) ? null : myDetailsQtyArray.Split(',');
                return details;
            }
        }

        #endregion

        #region Events methods

        /// <summary>
        /// Client unit-conversion handlers, culture and labels are set on every request. The
        /// dropdowns and grid load only on the first request and rely on view state across
        /// postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            try {
                txtPackagekg.Attributes.Add("onblur", "TransformarPackagekg()");
                txtPackagelb.Attributes.Add("onblur", "TransformarPackagelb()");
                txtlenghtcm.Attributes.Add("onblur", "TransformarLenghtcm()");
                txtlenghtin.Attributes.Add("onblur", "TransformarLenghtin()");
                txtWidhtcm.Attributes.Add("onblur", "TransformarWidhtcm()");
                txtWidhtin.Attributes.Add("onblur", "TransformarWidhtin()");
                txtHeightcm.Attributes.Add("onblur", "TransformarHeightcm()");
                txtHeightin.Attributes.Add("onblur", "TransformarHeightin()");
                rdbCentimeters.Attributes.Add("onClick", "javascript:MuestraCentimetros()");
                rdbInches.Attributes.Add("onClick", "javascript:MuestraPulgadas()");
                rdbKilograms.Attributes.Add("onClick", "javascript:MuestraKilos()");
                rdbPounds.Attributes.Add("onClick", "javascript:MuestraLibras()");
                // The session culture drives number formatting and parsing on this thread,
                // including the decimal.Parse calls in btnApply_Click. It is set before loadLabels
                // so the resource lookups use it too.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                // Cleared on every request so a message from an earlier postback does not linger.
                lblMessage.Text = string.Empty;
                loadLabels();

                if (!IsPostBack) {
                    fillPackageType();
                    fillUseType();
                    loadGridPackagelessMerchandise();
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resource texts are reapplied on every request, so they follow the culture set just
        /// before in Page_Load.
        /// </summary>
        protected void loadLabels() {
            lblTitulo.InnerText = Resources.SupplyTrack.CustomPackage;
            lblPrefix.Text = Resources.SupplyTrack.Prefix;
            lblStartIn.Text = Resources.SupplyTrack.StartsIn;
            lblSKU.Text = Resources.SupplyTrack.SKU;
            lblSerialNumber.Text = Resources.SupplyTrack.SerialNumber;
            lblPackageType.Text = Resources.SupplyTrack.TypeOfPackaging;
            lblMaterialType.Text = Resources.SupplyTrack.TypeOfMaterial;
            lblUseType.Text = Resources.SupplyTrack.TypeOfPack;
            lblDimentions.Text = Resources.SupplyTrack.Dimensions;
            rdbCentimeters.Text = Resources.SupplyTrack.Centimeters;
            rdbInches.Text = Resources.SupplyTrack.inches;
            lblHeight.Text = Resources.SupplyTrack.Lenght;
            lblWidth.Text = Resources.SupplyTrack.Width;
            lblLength.Text = Resources.SupplyTrack.Height;
            lblWeight.Text = Resources.SupplyTrack.Weight;
            rdbKilograms.Text = Resources.SupplyTrack.Kilograms;
            rdbPounds.Text = Resources.SupplyTrack.Pounds;
            lblPackage.Text = Resources.SupplyTrack.Package;
            lblPackagelessMercancy.Text = Resources.SupplyTrack.MerchandiseWithoutPackage;
            btnApply.Text = Resources.SupplyTrack.Apply;
            lblPackageTypeTemplate.Text = Resources.SupplyTrack.PackageTypeTemplate;

            // Etiquetas informativas
            rfvStartsIn.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
            rfvStartsIn.ToolTip = Resources.SupplyTrack.RequiredField;
            // Each validator shows a warning div as its message and explains the rule through its
            // tooltip.
            cvPackageType.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
            cvPackageType.ToolTip = Resources.SupplyTrack.RequiredField;
            cvMaterialType.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
            cvMaterialType.ToolTip = Resources.SupplyTrack.RequiredField;
            cvUseType.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
            cvUseType.ToolTip = Resources.SupplyTrack.RequiredField;
            revStartsIn.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
            revStartsIn.ToolTip = Resources.SupplyTrack.MustBeNumeric;

            // Mensajes
            rfvlenghtcm.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvlenghtin.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvWidhtcm.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvWidhtin.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvHeightcm.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvHeightin.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvPackagekg.ToolTip = Resources.SupplyTrack.RequiredField;
            rfvPackagelb.ToolTip = Resources.SupplyTrack.RequiredField;
            revlenghtcm.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revlenghtin.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revWidhtcm.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revWidhtin.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revHeightcm.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revHeightin.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revPackagekg.ToolTip = Resources.SupplyTrack.MustBeNumeric;
            revPackagelb.ToolTip = Resources.SupplyTrack.MustBeNumeric;
        }

        /// <summary>
        /// Cargar combo de PackageType
        /// </summary>
        protected void fillPackageType() {
            // Lists active package types in the session culture. If the lookup throws a validation
            // exception, the message is shown and Fill still runs with the list left null.
            LoginInfo objLoginInfo = getLoginInfo();
            CatPackageTypeBLL oCatPackageTypeBLL = new CatPackageTypeBLL(objLoginInfo);
            CatalogFinder objCatalogFinder = new CatalogFinder();
            objCatalogFinder.Culture = Session["culture"].ToString();
            objCatalogFinder.Activo = true;
            IList<CatPackageType> lstCatPackageType = null;
            try {
                lstCatPackageType = oCatPackageTypeBLL.Select(objCatalogFinder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            ddlPackageType.Fill(lstCatPackageType, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }

        /// <summary>
        /// Cargar combo de UseType
        /// </summary>
        protected void fillUseType() {
            // Same pattern as fillPackageType, for active use types.
            LoginInfo objLoginInfo = getLoginInfo();
            CatUseTypeBLL oCatUseTypeBLL = new CatUseTypeBLL(objLoginInfo);
            CatalogFinder objCatalogFinder = new CatalogFinder();
            objCatalogFinder.Culture = Session["culture"].ToString();
            objCatalogFinder.Activo = true;
            IList<CatUseType> lstCatUseType = null;
            try {
                lstCatUseType = oCatUseTypeBLL.Select(objCatalogFinder);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            ddlUseType.Fill(lstCatUseType, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }


        /// <summary>
        /// Append to the end of the list
        /// </summary>
        /// <param name="lstOrigin">From</param>
        /// <param name="lstDestination">Destination</param>
        protected void AppendToList<T>(ref IList<T> lstOrigin, ref IList<T> lstDestination) {
            // Adds the origin items to the end of the destination in their original order. The
            // destination must already be a writable list, and a null origin makes the foreach
            // throw NullReferenceException.
            foreach (T item in lstOrigin) {
                lstDestination.Add(item);
            }
        }

        /// <summary>
        /// Fills the grid in one of two modes. When the first invoice id is positive, it shows the
        /// detail rows of every invoice. Otherwise, when a release id is set, it shows the
        /// prepackage details named in Ids with quantities from Qtys. With neither, the grid stays
        /// unbound.
        /// </summary>
        protected void loadGridPackagelessMerchandise() {
            LoginInfo objLoginInfo = getLoginInfo();
            PackagesConfigurationBLL oPackagesConfigurationBLL = new PackagesConfigurationBLL(objLoginInfo);
            IList<PackagesConfiguration> lstPackagesConfiguration = null;
            IList<PackagesConfiguration> lstGridPackagesConfiguration = null;
            IList<PrePackingListDetail> lstPackagesConfigurationCopy = new List<PrePackingListDetail>();

            if (IdInvoices[0] > 0) {
                lstGridPackagesConfiguration = new List<PackagesConfiguration>();
                foreach (int invoiceId in IdInvoices) {
                    // Each invoice's details are fetched separately and appended, so the grid
                    // keeps the order of ids in the query string.
                    lstPackagesConfiguration = oPackagesConfigurationBLL.selectInvoiceDetail(invoiceId);
                    AppendToList(ref lstPackagesConfiguration, ref lstGridPackagesConfiguration);
                }

                // Invoice mode hides columns 3 and 4, while release mode hides columns 1 and 2
                // instead. Column positions are fixed by the grid markup.
                grdPackageMercancy.Columns[3].Visible = false;
                grdPackageMercancy.Columns[4].Visible = false;
                grdPackageMercancy.DataSource = lstGridPackagesConfiguration;
                grdPackageMercancy.DataBind();
            } else if (IdRelease > 0) {

                // Get details by taken id not quantity
                string[] myDetailsIdArray = IdPrepackagesDetails;
                string[] myDetailsQtyArray = QtyDetails;

                // Each detail id is looked up on its own and its rows are concatenated. Concat
                // plus ToList builds a new list on every pass.
                if (myDetailsIdArray != null && myDetailsIdArray.Length > 0) {
                    foreach (string detailId in myDetailsIdArray) {
                        int prepackageDetailId = int.Parse(detailId);
                        PrePackingListDetailFinder objPrePackingListDetailFinder = new PrePackingListDetailFinder();
                        objPrePackingListDetailFinder.Culture = objLoginInfo.Culture;
                        objPrePackingListDetailFinder.IdPrePackingListDetail = prepackageDetailId;

                        PrePackingListDetailBLL oPrePackingListDetailBLL = new PrePackingListDetailBLL(objLoginInfo);
                        IList<PrePackingListDetail> lstPrePackingListDetail3 = oPrePackingListDetailBLL.SelectPrePackingListDetailForCustomPackage(objPrePackingListDetailFinder);
                        lstPackagesConfigurationCopy = lstPackagesConfigurationCopy.Concat(lstPrePackingListDetail3).ToList();
                    }

                    grdPackageMercancy.Columns[1].Visible = false;
                    grdPackageMercancy.Columns[2].Visible = false;
                }

                // Get quantity assigned
                if (myDetailsQtyArray != null && myDetailsQtyArray.Length > 0) {
                    int count = 0;
                    foreach (string quantity in myDetailsQtyArray) {
                        lstPackagesConfigurationCopy[count].Quantity = decimal.Parse(quantity);
                        count++;
                    }
                }

                // The section is shown only in release mode and only when rows were found; invoice
                // mode does not change its visibility.
                if (lstPackagesConfigurationCopy.Count != 0) {
                    grdPackageMercancy.DataSource = lstPackagesConfigurationCopy;
                    grdPackageMercancy.DataBind();
                    PackagelessTable.Visible = lblPackagelessMercancy.Visible = true;
                }
            }
        }

        /// <summary>
        /// A single settings object and a single configuration object are reused for every row,
        /// with fields overwritten on each pass. The form-level settings are identical for all
        /// rows, and only rows whose two template boxes are both filled create packages. Grid
        /// DataKeyNames must include IdSupplier, IdInvoiceDetail, IdReleaseDetail and
        /// IdPrePackageDetail, or these lookups fail.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e) {
            try {
                LoginInfo objLoginInfo = getLoginInfo();
                PackagesConfigurationBLL oPackagesConfigurationBLL = new PackagesConfigurationBLL(objLoginInfo);
                PackageSettings objPackageSettings = new PackageSettings();
                PackagesConfiguration objPackagesConfigurationFinder = new PackagesConfiguration();
                IList<PackagesConfiguration> lstPackagesConfigurationFinder = new List<PackagesConfiguration>();
                objPackagesConfigurationFinder.IdRelease = IdRelease;
                for (int i = 0; i < grdPackageMercancy.Rows.Count; i++) {
                    objPackagesConfigurationFinder.IdSupplier = int.Parse(grdPackageMercancy.DataKeys[i].Values["IdSupplier"].ToString());

                    objPackageSettings.Prefix = txtPrefix.Text;
                    objPackageSettings.StartsIn = int.Parse(txtStartIn.Text);
                    objPackageSettings.SKU = txtSKU.Text;
                    objPackageSettings.SerialNumber = ckbSerialNumber.Checked;
                    objPackageSettings.IdPackageType = int.Parse(ddlPackageType.SelectedValue);
                    objPackageSettings.IdUseType = int.Parse(ddlUseType.SelectedValue);
                    objPackageSettings.Inches = rdbInches.Checked;
                    objPackageSettings.Pounds = rdbPounds.Checked;
                    // Dimensions and weight are always read from the centimeter and kilogram
                    // boxes; the Inches and Pounds flags travel alongside as separate values.
                    objPackageSettings.Large = decimal.Parse(txtlenghtcm.Text);
                    objPackageSettings.Width = decimal.Parse(txtWidhtcm.Text);
                    objPackageSettings.Height = decimal.Parse(txtHeightcm.Text);
                    objPackageSettings.PackageWeight = decimal.Parse(txtPackagekg.Text);
                    objPackageSettings.IdPackagePartModel = sePartModel.ObjectId;

                    TextBox txtPackageTemplate = grdPackageMercancy.Rows[i].FindControl("txtPackingTemplate") as TextBox;
                    TextBox txtPackageQuantityTemplate = grdPackageMercancy.Rows[i].FindControl("txtPackageQuantityTemplate") as TextBox;

                    int idInvoiceDetailDataKey = int.Parse(grdPackageMercancy.DataKeys[i].Values["IdInvoiceDetail"].ToString());
                    int idReleaseDetailDataKey = int.Parse(grdPackageMercancy.DataKeys[i].Values["IdReleaseDetail"].ToString());
                    int idPrepackageDetailDataKey = int.Parse(grdPackageMercancy.DataKeys[i].Values["IdPrePackageDetail"].ToString());

                    // Cell 8 holds the remaining quantity for the row; it is parsed only for rows
                    // that are packaged and must be numeric in the current culture.
                    string remainingPackageQty = grdPackageMercancy.Rows[i].Cells[8].Text;
                    if (txtPackageQuantityTemplate.Text != string.Empty && txtPackageTemplate.Text != string.Empty) {
                        objPackagesConfigurationFinder.IdInvoiceDetail = idInvoiceDetailDataKey;
                        objPackagesConfigurationFinder.IdReleaseDetail = idReleaseDetailDataKey;
                        objPackagesConfigurationFinder.TotalQuantity = decimal.Parse(remainingPackageQty);
                        // Only whole packages are requested. With 100 in the template box and 12
                        // per package, 100/12 truncates to 8, so QuantityToPackage is 96 and
                        // QuantityPerPackage is 12, leaving 4 unpackaged. A per-package value of 0
                        // throws DivideByZeroException.
                        decimal ammount = decimal.Parse(txtPackageTemplate.Text);
                        decimal quantity = decimal.Parse(txtPackageQuantityTemplate.Text);
                        int value = (int)(ammount / quantity);
                        objPackagesConfigurationFinder.QuantityToPackage = quantity * value;
                        objPackagesConfigurationFinder.QuantityPerPackage = quantity;
                        objPackagesConfigurationFinder.IdPrePackageDetail = idPrepackageDetailDataKey;

                        // Crear prepackingList si hay algo en el detalle del mismo
                        PrePackingListBLL oPrePackingListBLL = new PrePackingListBLL(objLoginInfo);
                        // The first packaged row creates the prepacking list, and the setter keeps
                        // its id in ViewState. Later rows, and later clicks on this page, reuse
                        // that id instead of creating another list. IdPrePackage receives the
                        // created value itself, not the normalized value the setter stores.
                        objPackagesConfigurationFinder.IdPrePackage = IdPrePackingList = IdPrePackingList > 0 ? IdPrePackingList : oPrePackingListBLL.CreatePrePackingList();

                        // Capacity and Total both take the per-package quantity from the row's
                        // template box.
                        objPackageSettings.Capacity = decimal.Parse(txtPackageQuantityTemplate.Text);
                        objPackageSettings.Total = decimal.Parse(txtPackageQuantityTemplate.Text);

                        oPackagesConfigurationBLL.CreatePackages(objPackageSettings, objPackagesConfigurationFinder);
                    }
                }

                // Falls back to a fixed postback target when reloadControlId is absent.
                // JavaScriptStringEncode keeps the id valid inside the single-quoted script
                // string. The opener receives -1 when no row was packaged, and the script is
                // registered only if no exception was thrown before this point.
                string controlId = Request.QueryString["reloadControlId"] != null ? Request.QueryString["reloadControlId"] : "ctl00$ContentPlaceHolder1$btnReload";
                ScriptManager.RegisterStartupScript(udpCustomPrePackage, this.GetType(), "onWindowClose", "window.opener.__doPostBack('" + System.Web.HttpUtility.JavaScriptStringEncode(controlId) + "','" + IdPrePackingList + "'); window.close();", true);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Cambia el tipo de búsqueda de sePartModel entre parte y modelo
        /// </summary>
        protected void rblPartModel_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (rblPartModel.SelectedValue == "P") {
                    sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                    sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                } else {
                    sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                    sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                }
                if (sePartModel.ObjectId > 0) sePartModel.Clear();
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// When a part or model is found, the radio list is switched to the object's kind if
        /// needed. Weight and dimensions are then copied into the kilogram and centimeter boxes,
        /// their pound and inch counterparts, and the matching labels. On failure the exception
        /// message is shown, or a not-found message matching the current radio choice.
        /// </summary>
        protected void sePartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e) {
            try {
                ParteModelo objParteModelo = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound) {
                    if (objParteModelo.Parte != (rblPartModel.SelectedValue == "P")) {
                        // Actualizar componente
                        if (objParteModelo.Parte) {
                            rblPartModel.SelectedValue = "P";
                            sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                            sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                        } else {
                            rblPartModel.SelectedValue = "M";
                            sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                            sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                        }
                    }

                    rdbKilograms.Checked = true;
                    string value;
                    // All values use five decimals. Pounds are the weight times 2.2046, so 10
                    // becomes "22.04600", and inches are centimeters times 0.3937, so 50 becomes
                    // "19.68500".
                    txtPackagekg.Text = value = lblPackagekg.Text = objParteModelo.Peso.ToString("#0.00000");
                    txtPackagelb.Text = value = lblPackagelb.Text = (objParteModelo.Peso * 2.2046m).ToString("#0.00000");
                    txtlenghtcm.Text = value = lbllenghtcm.Text = objParteModelo.Length.ToString("#0.00000");
                    txtlenghtin.Text = value = lbllenghtin.Text = (objParteModelo.Length * 0.3937m).ToString("#0.00000");
                    txtHeightcm.Text = value = lblHeightcm.Text = objParteModelo.Height.ToString("#0.00000");
                    txtHeightin.Text = value = lblHeightin.Text = (objParteModelo.Height * 0.3937m).ToString("#0.00000");
                    txtWidhtcm.Text = value = lblWidhtcm.Text = objParteModelo.Width.ToString("#0.00000");
                    txtWidhtin.Text = value = lblWidhtin.Text = (objParteModelo.Width * 0.3937m).ToString("#0.00000");
                } else {
                    if (e.Exception != null) lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message); else lblMessage.Text = rblPartModel.SelectedValue == "P" ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                }
                // Type All is set by ddlPackageTypeTemplate_SelectedIndexChanged so a lookup can
                // match either kind. Here it goes back to Part or Model to match the radio list,
                // which may just have been updated above.
                if (sePartModel.Type == SupplyTrackSearchPartModelType.All) {
                    sePartModel.Type = rblPartModel.SelectedValue == "P" ? SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Carga los valores en el combo FillPackageTypeTemplate
        /// </summary>
        private void FillPackageTypeTemplate() {
            // A package type value of "-1" means nothing is selected, so Fill gets an empty list
            // and shows the no-related-data text. Otherwise the templates for the selected type
            // and company are listed.
            try {
                PackageTypeTemplateBLL oPackageTypeTemplateBLL = new PackageTypeTemplateBLL(getLoginInfo());
                PackageTypeTemplateFinder oPackageTypeTemplateFinder = new PackageTypeTemplateFinder();
                IList<PackageTypeTemplate> lstPackageTypeTemplate = new List<PackageTypeTemplate>();
                if (!ddlPackageType.SelectedValue.ToString().Equals("-1")) {
                    oPackageTypeTemplateFinder.IdPackageType = int.Parse(ddlPackageType.SelectedValue.ToString());
                    // Both the finder and the LoginInfo returned by getLoginInfo get the first two
                    // letters of the session culture, so "es-MX" becomes "es". A culture string
                    // shorter than two characters throws ArgumentOutOfRangeException.
                    oPackageTypeTemplateFinder.Culture = getLoginInfo().Culture = Session["culture"].ToString().Substring(0, 2);
                    oPackageTypeTemplateFinder.IdCompany = getLoginInfo().IdCompany;
                    lstPackageTypeTemplate = oPackageTypeTemplateBLL.Select(oPackageTypeTemplateFinder);
                }

                ddlPackageTypeTemplate.Fill(lstPackageTypeTemplate, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRelatedData);
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the template dropdown whenever the package type changes, so the templates always
        /// belong to the selected type.
        /// </summary>
        protected void ddlPackageType_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                FillPackageTypeTemplate();
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the chosen template and copies its use type, part or model, weight and dimensions
        /// into the form, switching the unit radios to centimeters and kilograms to match the
        /// values written. Selecting "-1" leaves the form unchanged.
        /// </summary>
        protected void ddlPackageTypeTemplate_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (!ddlPackageTypeTemplate.SelectedValue.Equals("-1")) {
                    PackageTypeTemplateBLL oPackageTypeTemplateBLL = new PackageTypeTemplateBLL(getLoginInfo());
                    PackageTypeTemplate objPackageTypeTemplate = oPackageTypeTemplateBLL.Select(int.Parse(ddlPackageTypeTemplate.SelectedValue));

                    ddlUseType.SelectedValue = objPackageTypeTemplate.IdUseType.ToString();
                    rdbCentimeters.Checked = true;
                    rdbKilograms.Checked = true;

                    // Type All lets the lookup accept the template's id whether it belongs to a
                    // part or a model. A template without a part or model clears any previous
                    // selection.
                    if (objPackageTypeTemplate.IdPartModel > 0) {
                        sePartModel.Type = SupplyTrackSearchPartModelType.All;
                        sePartModel.ValidateAndFill(objPackageTypeTemplate.IdPartModel);
                    } else {
                        sePartModel.Clear();
                    }

                    string value;
                    // These assignments run after the part or model lookup call, so if that call
                    // fills the boxes, the template's values replace them. The formatting and
                    // conversion factors match sePartModel_Validated.
                    txtPackagekg.Text = value = lblPackagekg.Text = objPackageTypeTemplate.Weight.ToString("#0.00000");
                    txtPackagelb.Text = value = lblPackagelb.Text = (objPackageTypeTemplate.Weight * 2.2046m).ToString("#0.00000");
                    txtlenghtcm.Text = value = lbllenghtcm.Text = objPackageTypeTemplate.Lenght.ToString("#0.00000");
                    txtlenghtin.Text = value = lbllenghtin.Text = (objPackageTypeTemplate.Lenght * 0.3937m).ToString("#0.00000");
                    txtHeightcm.Text = value = lblHeightcm.Text = objPackageTypeTemplate.Height.ToString("#0.00000");
                    txtHeightin.Text = value = lblHeightin.Text = (objPackageTypeTemplate.Height * 0.3937m).ToString("#0.00000");
                    txtWidhtcm.Text = value = lblWidhtcm.Text = objPackageTypeTemplate.Width.ToString("#0.00000");
                    txtWidhtin.Text = value = lblWidhtin.Text = (objPackageTypeTemplate.Width * 0.3937m).ToString("#0.00000");
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
    }
}
