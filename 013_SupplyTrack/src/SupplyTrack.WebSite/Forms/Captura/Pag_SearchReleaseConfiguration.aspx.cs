/*
 * Serves a search page for release configurations whose kind comes from the Tipo query value: P, S
 * or R, with anything else falling back to P. On the first request, Page_Load checks roles through
 * setSecuritySettings, relabels the part/model field and grid column for the kind, sets the
 * location control types, and prefills locations from session values. Searches and paging rebind
 * grdReleaseConfigurations. SearchResults returns an empty list on the first request and runs
 * searchReleaseConfigurations on postbacks. The Validated and Cleared events of the location
 * controls keep spmPartModel's supplier and customer filters in step with the chosen locations,
 * and UserCanApply lives in ViewState so it outlasts the first request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using ObjectosSupplyTrack = SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using CWEhubCommon = TalmeRo.eHub.Common;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchReleaseConfiguration : SupplyTrackPage
    {
        #region Methods

        #region Properties

        /// <summary>
        /// Returns no rows on the first request, so nothing is queried before the user submits. On
        /// any postback it runs the full search with the current control values, so each read of
        /// this property repeats the query.
        /// </summary>
        protected IList<ObjectosSupplyTrack.ReleaseConfiguration> SearchResults
        {
            get
            {
                return IsPostBack ? searchReleaseConfigurations() : new List<ObjectosSupplyTrack.ReleaseConfiguration>();
            }
        }

        /// <summary>
        /// Takes the first character of the trimmed Tipo query value, or 'P' when Tipo is absent.
        /// Only P, S and R pass through, so Tipo=X yields 'P'. A Tipo made only of spaces trims to
        /// an empty string, and indexing [0] then throws IndexOutOfRangeException.
        /// </summary>
        protected char ReleaseConfigurationType
        {
            get
            {
                switch ((Request.QueryString["Tipo"] ?? "P").Trim()[0])
                {
                    case 'P':
                    case 'S':
                    case 'R':
                        return (Request.QueryString["Tipo"] ?? "P").Trim()[0];
                    default:
                        return 'P';
                }
            }
        }

        /// <summary>
        /// Stored in ViewState so the permission set by setSecuritySettings on the first request is
        /// still known on postbacks; it reads false when it was never set.
        /// </summary>
        protected bool UserCanApply
        {
            get
            {
                return (bool)(this.ViewState["UserCanApply"] ?? false);
            }
            set
            {
                this.ViewState["UserCanApply"] = value;
            }
        }

        #endregion

        #region Events

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous message so only errors raised during this request are shown.
                lblError.Text = string.Empty;

                // For P and S, the part/model update panel gets triggers for both the Validated
                // and Cleared events of one location control, so choosing or clearing that
                // location refreshes the part/model panel asynchronously. This sits outside the
                // IsPostBack check so the triggers are registered on postbacks too.
                if (this.ReleaseConfigurationType == 'P' || this.ReleaseConfigurationType == 'S')
                {
                    AsyncPostBackTrigger apstValidatedLocation = new AsyncPostBackTrigger();
                    AsyncPostBackTrigger apstClearedLocation = new AsyncPostBackTrigger();
                    apstClearedLocation.EventName = "Validated";
                    apstValidatedLocation.EventName = "Cleared";
                    // Both triggers point at the same control, the supplier location for P and the
                    // customer location for S; only their event names differ.
                    apstValidatedLocation.ControlID = apstClearedLocation.ControlID = this.ReleaseConfigurationType == 'P' ? slSupplierLocation.ID : slCustomerLocation.ID;
                    udpPartModel.Triggers.Add(apstClearedLocation);
                    udpPartModel.Triggers.Add(apstValidatedLocation);
                }

                if (!this.IsPostBack)
                {
                    // Response.Redirect with one argument ends the request, so none of the setup
                    // below runs for a user without the view role. The call also sets
                    // UserCanApply, which decides whether btnNew is shown.
                    if (!this.setSecuritySettings())
                        this.Response.Redirect("~/Formas/noacceso.aspx");

                    this.btnNew.Visible = this.UserCanApply;

                    // Both masked-edit validators show an error icon whose tooltip carries the
                    // localized invalid-value text.
                    this.mevEndDate1.InvalidValueMessage = this.mevInitialDate1.InvalidValueMessage = "<img src=\"../../Recursos/Imagenes/Campore2.gif\" class=\"ImagenError\" title=\"" + Resources.SupplyTrack.InvalidValue + "\"/>";
                    // When a date textbox loses focus, client script copies its typed value into
                    // the matching calendar, using the localized date format.
                    this.txtInitialDate1.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + this.calInitialDate1.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
                    this.txtEndDate1.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + this.calEndDate1.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
                    // The end calendar starts at the current date and time; the initial calendar
                    // is not set here.
                    this.calEndDate1.SelectedDate = DateTime.Now;

                    // The grid header is addressed by position, so moving columns in the markup
                    // changes which header index 5 relabels.
                    switch (this.ReleaseConfigurationType)
                    {
                        case 'P':
                            spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                            grdReleaseConfigurations.Columns[5].HeaderText = Resources.SupplyTrack.Part;
                            break;

                        case 'S':
                            spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                            grdReleaseConfigurations.Columns[5].HeaderText = Resources.SupplyTrack.Model;
                            break;

                        case 'R':
                            spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartModelNumber; ;
                            grdReleaseConfigurations.Columns[5].HeaderText = Resources.SupplyTrack.PartModel;
                            break;
                    }

                    // Maps the kind to numeric control-type values, with R getting 0 for all three
                    // controls; for example, P gives supplier 2, customer 1 and part/model 1.
                    slSupplierLocation.Type = (WEB.UserControls.SupplyTrackLocationType)(this.ReleaseConfigurationType == 'P' ? 2 : this.ReleaseConfigurationType == 'S' ? 1 : 0);
                    slCustomerLocation.Type = (WEB.UserControls.SupplyTrackLocationType)(this.ReleaseConfigurationType == 'P' ? 1 : this.ReleaseConfigurationType == 'S' ? 3 : 0);
                    spmPartModel.Type = (WEB.UserControls.SupplyTrackSearchPartModelType)(this.ReleaseConfigurationType == 'P' ? 1 : this.ReleaseConfigurationType == 'S' ? 2 : 0);

                    int idCompania;

                    // A missing IdCompania session value makes ToString throw. A non-numeric value
                    // leaves idCompania at 0, which skips the prefill below.
                    int.TryParse(Session["IdCompania"].ToString(), out idCompania);

                    // The company is prefilled into the customer location for P and into the
                    // supplier location for S; R gets no company prefill.
                    if (this.ReleaseConfigurationType == 'P' && idCompania > 0)
                        this.slCustomerLocation.ValidateByEntityAndFill(idCompania);
                    else if (this.ReleaseConfigurationType == 'S' && idCompania > 0)
                        this.slSupplierLocation.ValidateByEntityAndFill(idCompania);

                    // The same variable is reused to hold IdEntidad, and it becomes 0 when parsing
                    // fails.
                    int.TryParse(Session["IdEntidad"].ToString(), out idCompania);

                    // A session Tipo of P fills the supplier location for kinds P and R, and only
                    // when the id is positive. A session Tipo of L fills the customer location for
                    // kinds S and R, without the positive check.
                    if (Session["Tipo"].ToString() == "P" && (this.ReleaseConfigurationType == 'P' || this.ReleaseConfigurationType == 'R'))
                    {
                        if (idCompania > 0)
                            this.slSupplierLocation.ValidateByEntityAndFill(idCompania);
                    }
                    else if (Session["Tipo"].ToString() == "L" && (this.ReleaseConfigurationType == 'S' || this.ReleaseConfigurationType == 'R'))
                        this.slCustomerLocation.ValidateByEntityAndFill(idCompania);
                }

                // Runs on every request and stores the last URL path segment, such as the page
                // file name; Segments does not include the query string.
                this.Session["LastPageURLCondition"] = this.Request.Url.Segments[this.Request.Url.Segments.Length - 1];
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                // Validation failures from any step above become the page message instead of an
                // error page; other exception types propagate.
                lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Returns false when the user lacks the view role for the kind; otherwise it sets
        /// UserCanApply from a second role and returns true. S and R check the same pair of role
        /// codes. Any other kind cannot reach this switch, because ReleaseConfigurationType turns
        /// it into P.
        /// </summary>
        private bool setSecuritySettings()
        {
            SecurityBLL securityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);

            switch (this.ReleaseConfigurationType)
            {
                case 'P':
                    if (!securityBLL.IsInRole("1126"))
                        return false;

                    this.UserCanApply = securityBLL.IsInRole("1125");
                    break;

                case 'S':
                    if (!securityBLL.IsInRole("1129"))
                        return false;

                    this.UserCanApply = securityBLL.IsInRole("1128");
                    break;

                case 'R':
                    if (!securityBLL.IsInRole("1129"))
                        return false;

                    this.UserCanApply = securityBLL.IsInRole("1128");
                    break;
            }

            return true;
        }

        #endregion

        #endregion

        #region Auxiliary

        /// <summary>
        /// Builds a finder from the current control values and passes it to
        /// ReleaseConfigurationBLL.Select. The result is cast to List, so Select must return a List
        /// instance or the cast throws. On a validation failure the message goes to lblError and an
        /// empty list is returned, so the grid shows no rows instead of failing.
        /// </summary>
        private List<ObjectosSupplyTrack.ReleaseConfiguration> searchReleaseConfigurations()
        {
            ObjectosSupplyTrack.LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            ReleaseConfigurationBLL oReleaseConfigurationBLL = new ReleaseConfigurationBLL(oLoginInfo);
            ObjectosSupplyTrack.ReleaseConfigurationFinder oReleaseConfigurationFinder = new ObjectosSupplyTrack.ReleaseConfigurationFinder();
            List<ObjectosSupplyTrack.ReleaseConfiguration> oReleaseConfiguration = null;

            oReleaseConfigurationFinder.IdSupplierLocation = this.slSupplierLocation.ObjectId;
            oReleaseConfigurationFinder.IdCustomerLocation = this.slCustomerLocation.ObjectId;
            oReleaseConfigurationFinder.IdOriginLocation = this.slOriginLocation.ObjectId;
            oReleaseConfigurationFinder.IdDestinationLocation = this.slDestinationLocation.ObjectId;
            oReleaseConfigurationFinder.IdPartModel = this.spmPartModel.ObjectId;
            // A calendar with no selection reports DateTime.MinValue here, and that is passed to
            // the finder as null.
            oReleaseConfigurationFinder.InitialDate = this.calEndDate1.SelectedDate == DateTime.MinValue ? (DateTime?)null : this.calEndDate1.SelectedDate;
            oReleaseConfigurationFinder.FinalDate = this.calInitialDate1.SelectedDate == DateTime.MinValue ? (DateTime?)null : this.calInitialDate1.SelectedDate;
            // Unlike Page_Load, this uses int.Parse, so a non-numeric IdCompania throws
            // FormatException here.
            oReleaseConfigurationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            oReleaseConfigurationFinder.Type = this.ReleaseConfigurationType;
            oReleaseConfigurationFinder.Culture = oLoginInfo.Culture;

            try
            {
                oReleaseConfiguration = (List<ObjectosSupplyTrack.ReleaseConfiguration>)oReleaseConfigurationBLL.Select(oReleaseConfigurationFinder);
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }

            return oReleaseConfiguration ?? new List<ObjectosSupplyTrack.ReleaseConfiguration>();
        }

        #endregion

        #region Events

        #region Search Controls

        #region Locations

        /// <summary>
        /// When a location is found, its entity id becomes spmPartModel's supplier or customer
        /// filter, depending on which control raised the event; origin and destination locations
        /// change no filter. Otherwise the page shows the control's exception message, or a
        /// not-found message when there is no exception.
        /// </summary>
        protected void locations_Validated(object sender, WEB.UserControls.SupplyTrackSearchControlEventArgs<ObjectosSupplyTrack.Ubicacion> e)
        {
            try
            {
                ObjectosSupplyTrack.Ubicacion oUbicacionItem = e.SupplyTrackObject;

                if ((e.Exception == null) & e.ObjectFound)
                {
                    if (sender as WEB.UserControls.SupplyTrackSearchLocation == slSupplierLocation)
                        spmPartModel.FilterParameters["IdProveedor"] = oUbicacionItem.IdEntidad;
                    else if (sender as WEB.UserControls.SupplyTrackSearchLocation == slCustomerLocation)
                        spmPartModel.FilterParameters["IdCliente"] = oUbicacionItem.IdEntidad;
                }
                else
                {
                    if (e.Exception != null)
                        lblError.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblError.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                this.lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Resets the matching part/model filter to -1 when the supplier or customer location is
        /// cleared, replacing the entity id set by locations_Validated.
        /// </summary>
        protected void locations_Cleared(object sender, EventArgs e)
        {
            try
            {
                if (sender as WEB.UserControls.SupplyTrackSearchLocation == slSupplierLocation)
                    spmPartModel.FilterParameters["IdProveedor"] = -1;
                else if (sender as WEB.UserControls.SupplyTrackSearchLocation == slCustomerLocation)
                    spmPartModel.FilterParameters["IdCliente"] = -1;
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                this.lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        #endregion

        #endregion

        #region Buttons

        /// <summary>
        /// Does nothing while validators fail. Otherwise it goes back to the first page before
        /// rebinding, so a new search never opens on a page index left over from earlier results.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid)
                    return;

                grdReleaseConfigurations.PageIndex = 0;
                grdReleaseConfigurations.DataBind();
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// Clears the four location controls and the part/model control; the date calendars keep
        /// their values.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                slSupplierLocation.Clear();
                slCustomerLocation.Clear();
                slOriginLocation.Clear();
                slDestinationLocation.Clear();
                spmPartModel.Clear();
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        #endregion

        #region Grids

        /// <summary>
        /// After each binding, registers client script that shows the results table. The key uses
        /// the current time so that each registration is distinct.
        /// </summary>
        protected void grdReleaseConfigurations_DataBound(object sender, EventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript(udpSearchResults, this.GetType(), DateTime.Now.ToString(), "document.getElementById('tblSearchResults').style.display = 'block';", true);
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                this.lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        /// <summary>
        /// The grid does not page by itself here, so the handler sets PageIndex and rebinds.
        /// Clicking page 3 gives a NewPageIndex of 2, because the index is zero-based.
        /// </summary>
        protected void grdReleaseConfigurations_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                this.grdReleaseConfigurations.PageIndex = e.NewPageIndex;
                this.grdReleaseConfigurations.DataBind();
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                this.lblError.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
