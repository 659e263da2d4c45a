/*
 * Drives a form that creates or edits one release configuration, whose kind is the character 'P',
 * 'S' or 'R' taken from the query string or from the stored record. On the first request Page_Load
 * checks roles and sets the title and lists. It then either loads the record by id or only sets
 * the search controls' lookup kinds, and finally prefills fields from query-string ids. Validated
 * and Cleared events from the location and part-model search controls keep the part-model filters,
 * the mirrored origin and destination locations and the package-settings list in step.
 * btnApply_Click copies the form into a ReleaseConfiguration and inserts or updates it through
 * ReleaseConfigurationBLL, while Type, the id and the release permission live in ViewState across
 * postbacks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Reports;
using System.Resources;
using System.Reflection;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using System.Web.UI.HtmlControls;
using System.Text;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseConfiguration : SupplyTrackPage
    {
        /// <summary>
        /// Kind of configuration. Until the setter runs it is re-read from the query string on
        /// every get, falling back to 'P'. Only FillReleaseConfiguration stores it, so a new
        /// configuration takes its kind from the URL on each postback. The match is case-sensitive:
        /// "?Type=s" yields 's', which SetSecuritySettings sends to the no-access page.
        /// </summary>
        protected char Type
        {
            get
            {
                object type = ViewState["Type"];
                if (type == null) { type = (Request.QueryString["Type"] ?? "P").Trim()[0]; }
                return (char)type;
            }
            set { ViewState["Type"] = value; }
        }

        /// <summary>
        /// Configuration being edited, or -1 for a new one. Any value that is zero or negative,
        /// from ViewState, the query string or the setter, becomes -1, so callers only test "&gt;
        /// 0"; for example Id=0 reads as -1. A non-numeric Id makes int.Parse throw a
        /// FormatException.
        /// </summary>
        protected int IdReleaseConfiguration
        {
            get { object id = ViewState["Id"];
                        if (id == null) { id = int.Parse(Request.QueryString["Id"] ?? "-1"); }
                        int i = (int)id;
                        return i > 0 ? i : -1;
            }
            set { ViewState["Id"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Whether the generate-release button may be shown. SetSecuritySettings writes it once on
        /// the first request and ViewState carries it to postbacks; it reads false when never set.
        /// </summary>
        protected bool UserCanGenerateRelease
        {
            get { return (bool)(ViewState["UserCanGenerateRelease"] ?? false); }
            set { ViewState["UserCanGenerateRelease"] = value; }
        }

        /// <summary>
        /// Supplier location to preselect, read from the query string on every access and -1 when
        /// absent; IdCustomerLocation, IdOriginLocation, IdDestinationLocation and IdPartModel
        /// follow the same rule.
        /// </summary>
        public int IdSupplierLocation
        {
            get { return int.Parse(Request.QueryString["IdSupplierLocation"] ?? "-1");
            }
        }

        public int IdCustomerLocation
        {
            get { return int.Parse(Request.QueryString["IdCustomerLocation"] ?? "-1");
            }
        }

        public int IdOriginLocation
        {
            get { return int.Parse(Request.QueryString["IdOriginLocation"] ?? "-1");
            }
        }

        public int IdDestinationLocation
        {
            get { return int.Parse(Request.QueryString["IdDestinationLocation"] ?? "-1");
            }
        }

        public int IdPartModel
        {
            get { return int.Parse(Request.QueryString["IdPartModel"] ?? "-1");
            }
        }

        /// <summary>
        /// True when the page is opened to create a configuration for a calling window. bool.Parse
        /// accepts "true" or "false" in any letter case, and a missing value means false.
        /// </summary>
        public bool Create
        {
            get { return bool.Parse(Request.QueryString["Create"] ?? "false"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Built on every request, postbacks included, because btnApply_Click reads its
                // confirmation text from it.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                if (!IsPostBack)
                {
                    // Title and heading use Type as it stands now, and FillReleaseConfiguration
                    // may later replace Type with the stored record's value. Any Type other than
                    // 'P' or 'S' gets the reshipment title.
                    Page.Title = h1Title.InnerText = Type == 'P' ? Resources.SupplyTrack.PurchaseReleaseConfiguration :
                                    Type == 'S' ? Resources.SupplyTrack.SaleReleaseConfiguration : Resources.SupplyTrack.ReshipmentReleaseConfiguration;
                    // The automatic-generation checkbox and its label are hidden for 'R'.
                    ckbGenerateAutomatically.Visible = lblGenerateInvoice.Visible = Type != 'R';
                    lblGenerateInvoice.Text = Resources.SupplyTrack.GenerateReleaseAutomaticallyFromInvoice;

                    // Runs before anything is loaded. A failed page-access role redirects, and
                    // Response.Redirect ends the response, so nothing below runs.
                    SetSecuritySettings();

                    // The "-1" entry is a placeholder. The unit codes are single characters
                    // because btnApply_Click reads the selection back with Convert.ToChar, and
                    // FillReleaseConfiguration selects an entry by the stored char.
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Hours, "H"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Days, "D"));
                    ddlTimeUnit.Items.Add(new ListItem(Resources.SupplyTrack.Weeks, "W"));

                    // Existing configurations load fully, SetTypes included; new ones only need
                    // the search controls' kinds set.
                    if (IdReleaseConfiguration > 0)
                    {
                        FillReleaseConfiguration();
                    }
                    else
                    {
                        SetTypes();
                    }

                    // Client-side navigation to the add and search pages, passing the current Type
                    // under the keys Type and Tipo respectively.
                    btnNew.Attributes.Add("onclick", "javascript:window.location='./Pag_AddReleaseConfiguration.aspx?Type=" + Type + "'");
                    btnSearch.Attributes.Add("onclick", "javascript:window.location='./Pag_SearchReleaseConfiguration.aspx?Tipo=" + Type + "'");

                    // On leaving a date text box, the typed value is pushed into its calendar
                    // control, parsed with the localized date format.
                    txtInitialDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + calInitialDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
                    txtEndDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + calEndDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
                   
                    // Query-string ids are applied after FillReleaseConfiguration, so when both
                    // exist the query-string location or part model replaces the stored one.
                    if (IdSupplierLocation > 0)
                    {
                        slSupplierLocation.ValidateAndFill(IdSupplierLocation);
                    }
                    if (IdCustomerLocation > 0)
                    {
                        slCustomerLocation.ValidateAndFill(IdCustomerLocation);
                    }
                    if (IdOriginLocation > 0)
                    {
                        slOriginLocation.ValidateAndFill(IdOriginLocation);
                    }
                    if (IdDestinationLocation > 0)
                    {
                        slDestinationLocation.ValidateAndFill(IdDestinationLocation);
                    }
                    if (IdPartModel > 0)
                    {
                        spmPartModel.ValidateAndFill(IdPartModel);
                    }
                    if (Create)
                    {
                        // ToShortDateString uses the current culture, as does Convert.ToDateTime
                        // in btnApply_Click, so the prefilled text reads back as the same date.
                        txtInitialDate.Text = DateTime.Now.ToShortDateString();
                    }
                    lblErrors.Visible = false;
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                // Only SupplyTrackValidationException is turned into a message here; other
                // exceptions propagate.
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Loads the configuration named by IdReleaseConfiguration into the form. If Select returns
        /// null, nothing on the form is touched.
        /// </summary>
        private void FillReleaseConfiguration()
        {
            ReleaseConfigurationBLL releaseConfBLL = new ReleaseConfigurationBLL(getLoginInfo());
            ReleaseConfiguration obj = releaseConfBLL.Select(IdReleaseConfiguration);
            if (obj != null)
            {
                // Writing Id and Type stores them in ViewState, so postbacks no longer depend on
                // the query string.
                IdReleaseConfiguration = obj.IdReleaseConfiguration;
                Type = obj.Type;
                // Kinds must be set before the ValidateAndFill calls so each control looks up the
                // right kind of location or part model.
                SetTypes();
                slSupplierLocation.ValidateAndFill(obj.IdSupplierLocation);
                slCustomerLocation.ValidateAndFill(obj.IdCustomerLocation);
                slOriginLocation.ValidateAndFill(obj.IdOriginLocation);
                slDestinationLocation.ValidateAndFill(obj.IdDestinationLocation);
                // A mirror checkbox is ticked only when the location is set and equal. For
                // example, supplier 12 with origin 12 ticks it and disables the origin picker,
                // while origin 0 or 15 leaves it unticked and editable.
                ckbSameAsSupplier.Checked = slOriginLocation.ObjectId > 0 && slOriginLocation.ObjectId == slSupplierLocation.ObjectId;
                ckbSameAsCustomer.Checked = slDestinationLocation.ObjectId > 0 && slDestinationLocation.ObjectId == slCustomerLocation.ObjectId;
                slOriginLocation.Enabled = !ckbSameAsSupplier.Checked;
                slDestinationLocation.Enabled = !ckbSameAsCustomer.Checked;
                spmPartModel.ValidateAndFill(obj.IdPartModel);
                // Selected only if the list holds the stored id, because assigning a filled list a
                // SelectedValue it lacks throws ArgumentOutOfRangeException.
                if (ddlPackageSettings.Items.FindByValue(obj.IdPackageSetting.ToString()) != null)
                    ddlPackageSettings.SelectedValue = obj.IdPackageSetting.ToString();
                calInitialDate.SelectedDate = obj.InitialDate.Value;
                // DateTime.MinValue means no end date, the same sentinel showToolbarButtons tests.
                if (obj.FinalDate.HasValue && obj.FinalDate.Value > DateTime.MinValue)
                {
                    calEndDate.SelectedDate = obj.FinalDate.Value;
                }
                txtFirmEvents.Text = obj.NumberFirmEvents.ToString();
                // A null forecast count shows as empty text, which btnApply_Click turns back into
                // null through TryParse.
                txtForecastEvents.Text = !obj.NumberForecastEvents.HasValue ? string.Empty : obj.NumberForecastEvents.ToString();
                ckbGenerateAutomatically.Checked = obj.GenerateNewRelease;
                txtEventQuantity.Text = obj.QuantityPerEvent.ToString();
                txtMaxTime.Text = obj.MaxTimeBetweenEvents.ToString();
                ddlTimeUnit.SelectedValue = obj.UMTime.ToString();
                ckbGenerateNumberConsecutives.Checked = obj.GenerateNumberConsecutives;

                // Both calls need the id and calendar dates assigned above: the script embeds the
                // id, and button visibility depends on the dates.
                setGenerateReleaseButtonAttributes();
                showToolbarButtons(true);
            }
        }

        /// <summary>
        /// Maps Type to the kinds each search control looks up. 'P' gives Supplier, Plant and Part;
        /// 'S' gives Plant, Customer and Model. Any other value gives Generic, Generic and
        /// PartModel, and the reference-number label follows the same three-way choice.
        /// </summary>
        private void SetTypes()
        {
            slSupplierLocation.Type = Type == 'P' ? SupplyTrackLocationType.Supplier :
                                      Type == 'S' ? SupplyTrackLocationType.Plant : SupplyTrackLocationType.Generic;
            slCustomerLocation.Type = Type == 'P' ? SupplyTrackLocationType.Plant :
                                      Type == 'S' ? SupplyTrackLocationType.Customer : SupplyTrackLocationType.Generic;

            spmPartModel.Type = Type == 'P' ? SupplyTrackSearchPartModelType.Part :
                                      Type == 'S' ? SupplyTrackSearchPartModelType.Model
                                                                           : SupplyTrackSearchPartModelType.PartModel;

            spmPartModel.ReferenceNumberLabelText = Type == 'P' ? Resources.SupplyTrack.PartNumber :
                                                    Type == 'S' ? Resources.SupplyTrack.ModelNumber
                                                                                        : Resources.SupplyTrack.PartModelNumber;
        }

        /// <summary>
        /// For each Type, one role decides access to the page, one shows both New and Apply, one
        /// shows Search and one grants release generation. Any other Type redirects to the
        /// no-access page. Login info comes straight from the Session here rather than through
        /// getLoginInfo.
        /// </summary>
        private void SetSecuritySettings()
        {
            SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            switch (Type)
            {
                case 'P':
                    if (!security.IsInRole("1124")) Response.Redirect("~/Formas/NoAcceso.aspx");
                    btnNew.Visible = security.IsInRole("1125");
                    btnApply.Visible = security.IsInRole("1125");
                    btnSearch.Visible = security.IsInRole("1126");
                    UserCanGenerateRelease = security.IsInRole("1109");
                    break;
                case 'S':
                    if (!security.IsInRole("1127")) Response.Redirect("~/Formas/NoAcceso.aspx");
                    btnNew.Visible = security.IsInRole("1128");
                    btnApply.Visible = security.IsInRole("1128");
                    btnSearch.Visible = security.IsInRole("1129");
                    UserCanGenerateRelease = security.IsInRole("1116");
                    break;
                case 'R':
                    if (!security.IsInRole("1132")) Response.Redirect("~/Formas/NoAcceso.aspx");
                    btnNew.Visible = security.IsInRole("1133");
                    btnApply.Visible = security.IsInRole("1133");
                    btnSearch.Visible = security.IsInRole("1134");
                    UserCanGenerateRelease = security.IsInRole("1136"); 
                    break;
                default:
                    Response.Redirect("~/Formas/NoAcceso.aspx");
                    break;
            }
        }

        /// <summary>
        /// Leaves only the "-1" placeholder, selected, so btnApply_Click stores -1 as
        /// IdPackageSetting when no setting was chosen.
        /// </summary>
        private void clearPackageSettings()
        {
            ddlPackageSettings.Items.Clear();
            ddlPackageSettings.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddlPackageSettings.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the package-settings list for the chosen location and part model. 'P' uses
        /// supplier and part, 'S' uses customer and model, and for 'R' the part model's Parte flag
        /// picks the pair: true uses the supplier side, false the customer side. Only active
        /// settings are requested, and with no usable pair an empty list is bound.
        /// </summary>
        private void fillPackageSettings()
        {
            LoginInfo logInfo = getLoginInfo();
            PackageSettingsBLL packageSettingBLL = new PackageSettingsBLL(logInfo);
            PackageSettingsFinder packageSettingFinder = new PackageSettingsFinder();
            IList<PackageSettings> packageSettings = new List<PackageSettings>();
            bool searchForPackageSettings = false;

            lblErrors.Visible = false;

            try
            {
                // Both the location and the part model must be resolved; otherwise neither branch
                // applies and no query runs.
                if (slSupplierLocation.SupplyTrackObject != null && spmPartModel.SupplyTrackObject != null
                    && (Type == 'P' || (Type == 'R' && spmPartModel.SupplyTrackObject.Parte)))
                {
                    packageSettingFinder.IdSupplier = slSupplierLocation.SupplyTrackObject.IdEntidad;
                    packageSettingFinder.IdPart = spmPartModel.ObjectId;
                    searchForPackageSettings = true;
                }
                else if (slCustomerLocation.SupplyTrackObject != null && spmPartModel.SupplyTrackObject != null
                    && (Type == 'S' || (Type == 'R' && !spmPartModel.SupplyTrackObject.Parte)))
                {
                    packageSettingFinder.IdCustomer = slCustomerLocation.SupplyTrackObject.IdEntidad;
                    packageSettingFinder.IdModel = spmPartModel.ObjectId;
                    searchForPackageSettings = true;
                }

                // Cleared before binding so entries from an earlier selection do not remain when
                // the search finds nothing or is skipped.
                clearPackageSettings();

                if (searchForPackageSettings)
                {
                    packageSettingFinder.Active = true;
                    packageSettings = packageSettingBLL.Select(packageSettingFinder);
                }

                // Items show FullDescription and carry IdPackageSetting, the value
                // FillReleaseConfiguration matches and btnApply_Click parses.
                ddlPackageSettings.DataTextField = "FullDescription";
                ddlPackageSettings.DataValueField = "IdPackageSetting";
                ddlPackageSettings.DataSource = packageSettings;
                ddlPackageSettings.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Shows the generate-release button only for a permitted user inside the configuration's
        /// date range, and passing false always hides it. The end date is extended by a day, so an
        /// end date at midnight of a given day keeps the button visible through that whole day. An
        /// unset end date, DateTime.MinValue, means no upper limit.
        /// </summary>
        private void showToolbarButtons(bool show)
        {
            btnGenerateRelease.Visible = UserCanGenerateRelease && DateTime.Now >= calInitialDate.SelectedDate
                                            && (calEndDate.SelectedDate == DateTime.MinValue || DateTime.Now <= calEndDate.SelectedDate.AddDays(1)) && show;
        }

        /// <summary>
        /// Points the generate-release button at the add-release page, with Type under Tipo and the
        /// current id. It must run after the id is known, as after an insert.
        /// </summary>
        private void setGenerateReleaseButtonAttributes()
        {
            string script = string.Empty;
            script = "window.location = 'Pag_AddRelease.aspx?Tipo=" + Type + "&IdReleaseConfiguration=" + IdReleaseConfiguration + "';";
            btnGenerateRelease.Attributes["onclick"] = script;
        }

        /// <summary>
        /// Reacts to a supplier location being looked up. A found location restricts part-model
        /// searches to its entity and refreshes the mirrored origin location, and for 'P' or 'R'
        /// also the package list. A failed or empty lookup clears the package list, since the list
        /// depended on this location.
        /// </summary>
        protected void slSupplierLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            lblErrors.Visible = false;
            try
            {
                Ubicacion objUbicacion = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    spmPartModel.FilterParameters["IdProveedor"] = e.SupplyTrackObject.IdEntidad;

                    // The id comparison skips refilling an origin that already holds this
                    // location.
                    if (ckbSameAsSupplier.Checked && objUbicacion.IdUbicacion != slOriginLocation.ObjectId)
                    {
                        slOriginLocation.Fill(objUbicacion);
                    }

                    if (Type == 'P' || Type == 'R')
                        fillPackageSettings();
                }
                else
                {
                    clearPackageSettings();
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Customer-side counterpart of slSupplierLocation_Validated: the part-model filter key is
        /// IdCliente, the mirror is the destination location, and the package list is refreshed for
        /// 'S' or 'R'.
        /// </summary>
        protected void slCustomerLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            lblErrors.Visible = false;
            try
            {
                Ubicacion objUbicacion = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    spmPartModel.FilterParameters["IdCliente"] = e.SupplyTrackObject.IdEntidad;

                    if (ckbSameAsCustomer.Checked && objUbicacion.IdUbicacion != slDestinationLocation.ObjectId)
                    {
                        slDestinationLocation.Fill(objUbicacion);
                    }

                    if (Type == 'S' || Type == 'R')
                        fillPackageSettings();
                }
                else
                {
                    clearPackageSettings();
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Any found part model refreshes the package list; fillPackageSettings itself decides from
        /// Type and the locations whether a query runs.
        /// </summary>
        protected void spmPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            lblErrors.Visible = false;
            try
            {
                if (e.Exception == null && e.ObjectFound)
                {
                    fillPackageSettings();
                }
                else
                {
                    clearPackageSettings();
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Resetting the filter to -1 stops part-model searches from being limited to the removed
        /// supplier. The origin is cleared only while it mirrors the supplier.
        /// </summary>
        protected void slSupplierLocation_Cleared(object sender, EventArgs e)
        {
            lblErrors.Visible = false;
            try
            {
                spmPartModel.FilterParameters["IdProveedor"] = -1;
                if (ckbSameAsSupplier.Checked) slOriginLocation.Clear();
                clearPackageSettings();
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Same as slSupplierLocation_Cleared, for the customer filter and the mirrored
        /// destination.
        /// </summary>
        protected void slCustomerLocation_Cleared(object sender, EventArgs e)
        {
            lblErrors.Visible = false;
            try
            {
                spmPartModel.FilterParameters["IdCliente"] = -1;
                if (ckbSameAsCustomer.Checked) slDestinationLocation.Clear();
                clearPackageSettings();
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        protected void spmPartModel_Cleared(object sender, EventArgs e)
        {
            try
            {
                clearPackageSettings();
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Ticking copies the supplier into the origin and locks it, or clears the origin when no
        /// supplier is set; an origin already equal to the supplier is left as is. Unticking clears
        /// and unlocks the origin, so it must be picked again.
        /// </summary>
        protected void ckbSameAsSupplier_CheckedChanged(object sender, EventArgs e)
        {
            lblErrors.Visible = false;
            try
            {
                if (ckbSameAsSupplier.Checked)
                {
                    if (slSupplierLocation.ObjectId > 0 && slSupplierLocation.ObjectId != slOriginLocation.ObjectId)
                        slOriginLocation.Fill(slSupplierLocation.SupplyTrackObject);
                    else if (slSupplierLocation.ObjectId <= 0)
                        slOriginLocation.Clear();

                    slOriginLocation.Enabled = false;
                }
                else
                {
                    slOriginLocation.Clear();
                    slOriginLocation.Enabled = true;
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Destination counterpart of ckbSameAsSupplier_CheckedChanged, mirroring the customer
        /// location.
        /// </summary>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            lblErrors.Visible = false;
            try
            {
                if (ckbSameAsCustomer.Checked)
                {
                    if (slCustomerLocation.ObjectId > 0 && slCustomerLocation.ObjectId != slDestinationLocation.ObjectId)
                        slDestinationLocation.Fill(slCustomerLocation.SupplyTrackObject);
                    else if (slCustomerLocation.ObjectId <= 0)
                        slDestinationLocation.Clear();

                    slDestinationLocation.Enabled = false;
                }
                else
                {
                    slDestinationLocation.Clear();
                    slDestinationLocation.Enabled = true;
                }
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }

        /// <summary>
        /// Saves the form. The page validators decide first, and when they fail nothing is saved.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblErrors.Visible = false;
            if (!IsValid)
            {
                return;
            }

            try
            {
                ReleaseConfigurationBLL releaseConfBLL = new ReleaseConfigurationBLL(getLoginInfo());
                ReleaseConfiguration obj = new ReleaseConfiguration();
                // An existing record is reloaded so that properties not on the form keep their
                // stored values when it is updated.
                if (IdReleaseConfiguration > 0)
                {
                    obj = releaseConfBLL.Select(IdReleaseConfiguration);
                }

                obj.IdSupplierLocation = slSupplierLocation.ObjectId;
                obj.IdCustomerLocation = slCustomerLocation.ObjectId;
                obj.IdOriginLocation = slOriginLocation.ObjectId;
                obj.IdDestinationLocation = slDestinationLocation.ObjectId;
                obj.IdPartModel = spmPartModel.ObjectId;
                obj.InitialDate = Convert.ToDateTime(txtInitialDate.Text);
                // The end date is assigned only when text is present, so for an existing record an
                // emptied box leaves the stored FinalDate as it was.
                if(txtEndDate.Text != string.Empty)
                    obj.FinalDate = Convert.ToDateTime(txtEndDate.Text);
                obj.NumberFirmEvents = int.Parse(txtFirmEvents.Text);
                int numberForecastEvents = 0;
                // Empty or non-numeric text stores null rather than 0.
                if (int.TryParse(txtForecastEvents.Text, out numberForecastEvents))
                    obj.NumberForecastEvents = numberForecastEvents;
                else
                    obj.NumberForecastEvents = null;
                obj.GenerateNewRelease = ckbGenerateAutomatically.Checked;
                obj.QuantityPerEvent = decimal.Parse(txtEventQuantity.Text);
                obj.MaxTimeBetweenEvents = decimal.Parse(txtMaxTime.Text);
                // Convert.ToChar needs a one-character value, which the unit codes H, D and W are.
                obj.UMTime = Convert.ToChar(ddlTimeUnit.SelectedValue);
                obj.Type = Type;
                obj.GenerateNumberConsecutives = ckbGenerateNumberConsecutives.Checked;
                // Stores -1 when the placeholder is selected.
                obj.IdPackageSetting = int.Parse(ddlPackageSettings.SelectedValue);

                if (IdReleaseConfiguration > 0)
                {
                    releaseConfBLL.Update(obj);
                }
                else
                {
                    // The new id goes into ViewState, so later clicks update instead of inserting
                    // again, and the two button calls below use that id.
                    IdReleaseConfiguration = releaseConfBLL.Insert(obj);
                    showToolbarButtons(true);
                    setGenerateReleaseButtonAttributes();
                    if (Create)
                    {
                        // In create mode the popup posts back to the opener control named by
                        // ControlClientId, passing the new id as the event argument, then closes
                        // itself. JavaScriptStringEncode escapes the client id for the quoted
                        // script string.
                        string script = "window.opener.__doPostBack('" + HttpUtility.JavaScriptStringEncode(Request.QueryString["ControlClientId"]) + "','" + IdReleaseConfiguration.ToString() + "'); window.close();";
                        // Using the current time as the key keeps this registration separate from
                        // the alert registered below.
                        ScriptManager.RegisterStartupScript(udpButtons, udpButtons.GetType(), DateTime.Now.ToString(), script, true);
                    }
                }
                // The confirmation alert is registered for both inserts and updates, with its text
                // read through LocRM.
                ScriptManager.RegisterStartupScript(udpButtons, udpButtons.GetType(), "malert", "alert('" + LocRM.GetString("TransaccionAplicada") + "');", true);
            }
            catch (Exceptions.SupplyTrackValidationException SupplyTrackExc)
            {
                lblErrors.Visible = true;
                lblErrors.Text = getSupplyTrackErrorMessage(SupplyTrackExc.Message);
            }
        }
    }
}
