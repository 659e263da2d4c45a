/*
 * Records the cost of a service for a given equipment type, country and rate type, valid from an
 * initial date to an optional end date, and lists the earlier rates that match the same form
 * choices. The dropdown data sources and the history grid each get their business object from an
 * ObjectCreating handler, built from the session's login info, and their query object from a
 * Selecting handler. Search, Apply and paging all rebind the grid through
 * loadGridHistoricServiceRates, so the history query reads whatever the form holds at that moment.
 * Selecting a grid row loads that rate back into the form, and the grid's selection then decides
 * whether Apply updates that rate or inserts a new one.
 */
namespace SupplyTrack.WEB.Forms
{   
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls.WebParts;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.BLL.Base;
    using SupplyTrack.Exceptions;

    /// <summary>
    /// getLoginInfo and getSupplyTrackErrorMessage are not declared in this non-partial class, so
    /// they come from SupplyTrackPage; every handler below leans on them for the user's identity
    /// and culture and for error text.
    /// </summary>
    public class Pag_AddServiceRate : SupplyTrackPage
    {       

        #region Controls

            protected ScriptManager scriptManager;
            protected Button btnNew;
            protected Button btnClearFields;
            protected UpdatePanel udpServices;
            protected Label lblService;
            protected DropDownList ddlServices;
            protected CompareValidator cmvServices;
            protected ObjectDataSource odsServices;
            protected Label lblCost;
            protected TextBox txtCost;
            protected RequiredFieldValidator rfvCost;
            protected CompareValidator cmvCost;
            protected RegularExpressionValidator revCost;
            protected Label lblType;
            protected DropDownList ddlType;
            protected CompareValidator cmvType;
            protected Label lblCountry;
            protected DropDownList ddlCountries;
            protected ObjectDataSource odsCountry;
            protected Label lblEquipmentType;
            protected DropDownList ddlEquipmentType;
            protected ObjectDataSource odsEquipmentType;
            protected TextBox txtInitialDate;
            protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
            protected DrameTec.Calendar2.Calendar calInitialDate;
            protected RequiredFieldValidator rfvInitialDate;
            protected AjaxControlToolkit.MaskedEditValidator mevDate;
            protected Label lblToDate;
            protected TextBox txtEndDate;
            protected AjaxControlToolkit.MaskedEditExtender meeEndDate;
            protected DrameTec.Calendar2.Calendar calEndDate;
            protected AjaxControlToolkit.MaskedEditValidator mevEndDate;
            protected Label lblExceptions;
            protected Button btnApply;
            protected Button btnSearch;
            protected UpdatePanel udpHistoricServices;
            protected HtmlTable tblHistoricServiceRates;
            protected GridView grdHistoricServiceRates;
            protected ObjectDataSource odsHistoricServiceRates;

        #endregion

        #region Events
            
            /// <summary>
            /// A new CatServiceBLL is built for each request and bound to the current login, so the
            /// data source calls its select method on an instance that carries the user's context.
            /// </summary>
            protected void odsServices_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
            {
                e.ObjectInstance = new CatServiceBLL(getLoginInfo());
            }

            protected void odsServices_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
            {
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = getLoginInfo().Culture;
                // ObjectDataSource matches InputParameters to the select method's parameters by
                // name, so this key must stay equal to that parameter's name.
                e.InputParameters["catalogFinder"] = finder;
            }

            /// <summary>
            /// Shared Selected handler: a failure in the select method arrives wrapped, so the real
            /// error is read from InnerException. Messages already tagged by the DAL or BLL tier
            /// are shown as they are, any other gets a WEB tier prefix. When there is no inner
            /// exception, ExceptionHandled stays false and the error is not absorbed here.
            /// </summary>
            protected void objectDataSources_Selected(object sender, ObjectDataSourceStatusEventArgs e)
            {
                if (e.Exception != null)
                {
                    Exception eInner = e.Exception.InnerException;
                    if (eInner != null)
                    {
                        if ((eInner.Message.StartsWith("Error - Tier:DAL;")) || (eInner.Message.StartsWith("Error - Tier:BLL;")))
                            lblExceptions.Text = eInner.Message;
                        else
                            lblExceptions.Text = "Error - Tier:WEB; Location:Pag_AddCity.aspx.cs; Method:objectDataSources_Selected;" + "\n" + eInner.Message;
                        e.ExceptionHandled = true;
                    }
                }
            }

            protected void odsEquipmentType_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
            {
                e.ObjectInstance = new CatEquipmentTypeBLL(getLoginInfo());
            }

            /// <summary>
            /// Same culture-only finder as odsServices_Selecting, but under the key "param", for a
            /// select method whose parameter has that name.
            /// </summary>
            protected void odsCatalogs_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
            {
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = getLoginInfo().Culture;
                e.InputParameters["param"] = finder;
            }

            protected void odsCountry_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
            {
                e.ObjectInstance = new CatCountryBLL(getLoginInfo());
            }

            protected void odsHistoricServiceRates_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
            {
                e.ObjectInstance = new ServiceRateBLL(getLoginInfo());
            }

            protected void odsHistoricServiceRates_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
            {
                ServiceRateFinder finder = new ServiceRateFinder();
                finder.Culture = getLoginInfo().Culture;
                // "X" is the dropdown's no-filter entry (ClearFields selects it), so it becomes an
                // empty type for the query instead of being sent as a literal type.
                finder.Type = ((ddlType.SelectedValue == "X") ? string.Empty : ddlType.SelectedValue);
                // Unselected dropdowns hold "-1" after ClearFields, so the finder then carries -1
                // for that id; Int32.Parse throws on any value that is not a whole number.
                finder.IdService = Int32.Parse(ddlServices.SelectedValue);
                finder.IdEquipment = Int32.Parse(ddlEquipmentType.SelectedValue);
                finder.IdCountry = Int32.Parse(ddlCountries.SelectedValue);

                // An empty date box leaves that finder date unset, so the range is open on that
                // side. DateTime.Parse follows the thread culture: text like 03/04 reads as March
                // 4 under en-US but as 3 April under a day-first culture.
                if (txtInitialDate.Text != string.Empty)
                    finder.InitialDate = DateTime.Parse(txtInitialDate.Text);

                if (txtEndDate.Text != string.Empty)
                    finder.EndDate =  DateTime.Parse(txtEndDate.Text);

                e.InputParameters["param"] = finder;
            }
            
            protected void Page_Load(object sender, EventArgs e)
            {
                try
                {
                    // Reads the login straight from Session and requires role "1090".
                    // Response.Redirect ends the request by aborting the thread; that abort is not
                    // swallowed here, because the catch only takes SupplyTrackValidationException.
                    SecurityBLL securityBLL = new SecurityBLL(((LoginInfo)Session["objLoginInfo"]));

                    if (!securityBLL.IsInRole("1090"))
                    {
                        Response.Redirect("~/formas/noacceso.aspx");
                    }

                    // Done only on the first request: the history table starts hidden, and both
                    // calendars get a month-first format for en-US and a day-first format for
                    // every other culture.
                    if (!Page.IsPostBack)
                    {
                        tblHistoricServiceRates.Visible = false;

                        LoginInfo _loginInfo = getLoginInfo();

                        calInitialDate.CultureName = _loginInfo.Culture;
                        calInitialDate.DateFormat = (_loginInfo.Culture == "en-US") ? "MM/dd/yyyy" : "dd/MM/yyyy";

                        calEndDate.CultureName = _loginInfo.Culture;
                        calEndDate.DateFormat = (_loginInfo.Culture == "en-US") ? "MM/dd/yyyy" : "dd/MM/yyyy";
                    }

                    // Cleared on every request so that an old error does not linger; the click and
                    // grid handlers run after Page_Load and can set it again.
                    lblExceptions.Text = string.Empty;
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }            
            }

            protected void btnApply_Click(object sender, EventArgs e)
            {
                try
                {
                    applyServiceRate();
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            /// <summary>
            /// Unlike Clear, New also empties the grid and hides the history table, so the form
            /// starts over with no list of rates.
            /// </summary>
            protected void btnNew_Click(object sender, EventArgs e)
            {
                try
                {
                    ClearFields();

                    grdHistoricServiceRates.DataSource = null;
                    grdHistoricServiceRates.DataBind();
                    tblHistoricServiceRates.Visible = false;
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            /// <summary>
            /// Only the fields are reset; the grid and its selected row stay, so a later Apply
            /// still updates the selected rate.
            /// </summary>
            protected void btnClearFields_Click(object sender, EventArgs e)
            {
                try
                {
                    ClearFields();
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            protected void btnSearch_Click(object sender, EventArgs e)
            {
                try
                {
                    loadGridHistoricServiceRates();
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            protected void grdHistoricServiceRates_RowDataBound(object sender, GridViewRowEventArgs e)
            {
                try
                {
                    GridViewRow row = e.Row;
                                                    
                    // Only data rows carry a ServiceRate; header, footer and pager rows are
                    // skipped. The end-date label in cell 7 shows "--" when the date is null or
                    // DateTime.MinValue, which is how createServiceRate stores an open end.
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        ((Label)row.Cells[7].FindControl("lblEndDate")).Text = ((((ServiceRate)row.DataItem).EndDate != null) && ((((ServiceRate)row.DataItem).EndDate) != DateTime.MinValue)) ? ((Label)row.Cells[7].FindControl("lblEndDate")).Text = ((ServiceRate)row.DataItem).EndDate.Value.ToShortDateString() : "--";
                    }
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            protected void grdHistoricServiceRates_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                {
                    // The selected row's key is the rate id, and the rate is read fresh from
                    // ServiceRateBLL. If that read fails, getServiceRate returns null and
                    // fillServiceRateForm leaves the form unchanged.
                    fillServiceRateForm(getServiceRate((int)grdHistoricServiceRates.SelectedDataKey.Value));
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            protected void grdHistoricServiceRates_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                try
                {
                    // The selection is dropped before the page changes so that a row index from
                    // the old page does not point to a different rate on the new one.
                    grdHistoricServiceRates.SelectedIndex = -1;
                    grdHistoricServiceRates.PageIndex = e.NewPageIndex;
                    loadGridHistoricServiceRates();
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }
       
        #endregion

        #region Private Methods

            private void applyServiceRate()
            {
                try
                {
                    // Nothing is saved unless every validator on the page passed; those checks are
                    // what keep the cost and date text parseable in createServiceRate.
                    if (Page.IsValid)
                    {
                        ServiceRate serviceRate = createServiceRate();
                        ServiceRateBLL serviceRateBLL = new ServiceRateBLL(getLoginInfo());
                        int selectedIndexGrid = -1;
                        int selectedPageIndex = 0;

                        // A selected grid row means the form is editing that rate, so its key
                        // becomes the id and the record is updated. With no selection, a new rate
                        // is inserted.
                        if (grdHistoricServiceRates.SelectedIndex != -1)
                        {
                            serviceRate.IdServiceRate = Int32.Parse(grdHistoricServiceRates.SelectedDataKey.Value.ToString());
                            serviceRateBLL.Update(serviceRate);
                        }
                        else
                        {
                            serviceRateBLL.Insert(serviceRate);
                        }

                        // loadGridHistoricServiceRates resets SelectedIndex to -1, so the index
                        // and page are saved first and restored after the rebind. This keeps the
                        // edited row selected, and a second Apply updates it again instead of
                        // inserting a copy.
                        selectedIndexGrid = grdHistoricServiceRates.SelectedIndex;
                        selectedPageIndex = grdHistoricServiceRates.PageIndex;
                        loadGridHistoricServiceRates();
                        grdHistoricServiceRates.SelectedIndex = selectedIndexGrid;
                        grdHistoricServiceRates.PageIndex = selectedPageIndex;  
                    }
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            /// <summary>
            /// Turns the form fields into a ServiceRate without an id; applyServiceRate sets the id
            /// only when updating. The initial date is required, while the end date is optional.
            /// </summary>
            private ServiceRate createServiceRate()
            {
                ServiceRate serviceRate = new ServiceRate();

                serviceRate.IdService = Int32.Parse(ddlServices.SelectedValue);
                serviceRate.Cost = Decimal.Parse(txtCost.Text);
                serviceRate.InitialDate = DateTime.Parse(txtInitialDate.Text);
                // An empty end date is stored as DateTime.MinValue, meaning open-ended; the row
                // binding and fillServiceRateForm read MinValue the same way.
                serviceRate.EndDate = ((txtEndDate.Text != string.Empty) ? DateTime.Parse(txtEndDate.Text) : DateTime.MinValue);
                serviceRate.IdEquipment = Int32.Parse(ddlEquipmentType.SelectedValue);
                serviceRate.IdCountry = Int32.Parse(ddlCountries.SelectedValue);
                serviceRate.Type = ddlType.SelectedValue;
                return serviceRate;
            }

            private void loadGridHistoricServiceRates()
            {
                try
                {
                    // Any earlier selection is dropped here, and callers that want to keep it must
                    // restore it afterwards, as applyServiceRate does.
                    grdHistoricServiceRates.SelectedIndex = -1;
                    // Binding to the ObjectDataSource runs its select, which raises
                    // odsHistoricServiceRates_Selecting and builds the filter from the current
                    // form values.
                    grdHistoricServiceRates.DataSource = odsHistoricServiceRates;
                    grdHistoricServiceRates.DataBind();
                    tblHistoricServiceRates.Visible = true;
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            private void fillServiceRateForm(ServiceRate serviceRate)
            {
                try
                {
                    if (serviceRate != null)
                    {
                        ListItem item = new ListItem();
                        // The rate is loaded only if its service is one of the dropdown's options;
                        // if not, the form is left as it was, since setting SelectedValue to a
                        // missing item throws.
                        item = ddlServices.Items.FindByValue(serviceRate.IdService.ToString());
                        if (item != null)
                        {
                            ddlServices.SelectedValue = serviceRate.IdService.ToString();
                            // "F5" always writes five decimals, for example 12.5 becomes
                            // "12.50000".
                            txtCost.Text = serviceRate.Cost.ToString("F5");
                            ddlType.SelectedValue = serviceRate.Type;
                            ddlEquipmentType.SelectedValue = serviceRate.IdEquipment.ToString();
                            ddlCountries.SelectedValue = serviceRate.IdCountry.ToString();
                            // Dates are set on the calendar controls rather than on the text
                            // boxes.
                            calInitialDate.SelectedDate = serviceRate.InitialDate.Value;

                            if ((serviceRate.EndDate.HasValue && serviceRate.EndDate != DateTime.MinValue))
                            {
                                calEndDate.SelectedDate = serviceRate.EndDate.Value;
                            }
                            else
                            {
                                // DateTime(0), tick zero, is the calendars' cleared value, the
                                // same one ClearFields uses. The text box is also emptied so that
                                // the open end date is submitted as empty.
                                calEndDate.SelectedDate = new System.DateTime(0); ;
                                txtEndDate.Text = string.Empty;
                            }
                        }
                    }
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
            }

            /// <summary>
            /// Returns null when the BLL raises a validation error, after that error's message has
            /// been placed in lblExceptions.
            /// </summary>
            private ServiceRate getServiceRate(int idServiceRate)
            {
                ServiceRate serviceRate = null;
                try
                {
                    ServiceRateBLL serviceRateBLL = new ServiceRateBLL(getLoginInfo());
                    serviceRate = serviceRateBLL.Select(idServiceRate);
                }
                catch (SupplyTrackValidationException eSupplyTrackValidation)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(eSupplyTrackValidation.Message);
                }
                return serviceRate;
            }

            private void ClearFields()
            {
                // "-1" and "X" are the placeholder entries; each dropdown must contain them,
                // because setting SelectedValue to a value it lacks throws.
                ddlServices.SelectedValue = ddlCountries.SelectedValue = ddlEquipmentType.SelectedValue = "-1";
                ddlType.SelectedValue = "X";
                txtCost.Text = txtInitialDate.Text = txtEndDate.Text = string.Empty;
                // Both calendars are reset to tick zero, their empty state, matching the emptied
                // date text boxes.
                calInitialDate.SelectedDate = calEndDate.SelectedDate = new System.DateTime(0); ;
            }

        #endregion

    }
}
