/*
 * Runs a page for maintaining sales invoice rates, each a percentage with a start date and an
 * optional end date. Apply reads the fields into a rate, checks it through the business layer,
 * then inserts or updates it and reruns Search. The hidden field hdnRate carries the id of the
 * record being edited across postbacks. "-1" means a new record. Search keeps its results in
 * ViewState so that paging can rebind the grid without querying again. Picking a grid row loads
 * that rate into the fields for editing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Web.UI.WebControls;

using SupplyTrack;
using SupplyTrack.Common;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddValueRate : SupplyTrackPage
    {
        #region [ Events ]
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks too, so the label keeps the percent suffix on
            // each render.
            lblRate.Text = Resources.SupplyTrack.Rate + " (%)";
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // A fresh request drops the ViewState of this one. That clears hdnRate, the stored
            // list and the fields.
            Response.Redirect("Pag_AddValueRate.aspx", true);
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            lblErrors.Text = txtRate.Text = txtStartDate.Text = txtEndDate.Text = string.Empty;
            dteStartDate.SelectedDate = dteEndDate.SelectedDate = DateTime.MinValue;
            // Setting this back to "-1" makes the next Apply insert a new rate instead of updating
            // the one that was loaded.
            hdnRate.Value = "-1";
            grdRates.DataSource = null;
            grdRates.DataBind();
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrors.Text = string.Empty;
                // ValidFields returns false when the start date or the rate is blank. It throws
                // when the start date comes after the end date, and the catch below shows that
                // message.
                if (IsValid && ValidFields())
                {
                    LoginInfo _loginInfo = getLoginInfo();
                    SalesInvoiceRate _rate = new SalesInvoiceRate();
                    IList<SalesInvoiceRate> _rates = new List<SalesInvoiceRate>();
                    SalesInvoiceRateBLL _rateBLL = new SalesInvoiceRateBLL(_loginInfo);

                    // A date is taken only when its text box is filled and its calendar holds a
                    // date above DateTime.MinValue. MinValue serves as "no date".
                    if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()) && dteStartDate.SelectedDate > DateTime.MinValue) _rate.DateStart = dteStartDate.SelectedDate;
                    if (!string.IsNullOrEmpty(txtEndDate.Text.Trim()) && dteEndDate.SelectedDate > DateTime.MinValue) _rate.DateEnd = dteEndDate.SelectedDate;
                    decimal rt;
                    // Rate text that is not numeric stops the save with a validation message.
                    // Blank text leaves Rate unset.
                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()) && !decimal.TryParse(txtRate.Text, out rt)) throw new SupplyTrackValidationException("Invalid rate value");
                    if (!string.IsNullOrEmpty(txtRate.Text.Trim()) && decimal.TryParse(txtRate.Text, out rt)) _rate.Rate = rt;
                    _rate.IdCompany = _loginInfo.IdCompany;
                    //Update
                    int _rateID;
                    // A positive numeric id in hdnRate means a row was picked from the grid, so
                    // this is an update.
                    if (hdnRate.Value != "-1" && int.TryParse(hdnRate.Value, out _rateID) && _rateID > 0)
                    {
                        _rate.Id_SalesInvoiceRate = _rateID;
                        if (_rateBLL.ValidateRate(_rate))
                        {
                            _rate.UserModify = _loginInfo.Login;
                            _rateBLL.Update(_rate);
                            // Search reuses the current field values as its filter, so after the
                            // save the grid shows the rates that match them.
                            btnSearch_Click(sender, e);
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.InvalidValueRate);
                        }
                    }
                    //Insert
                    else
                    {
                        if (_rateBLL.ValidateRate(_rate))
                        {
                            _rate.ModifiedDate = _rate.DateCreated = DateTime.Now;
                            _rate.User = getLoginInfo().Login;

                            _rate.Id_SalesInvoiceRate = _rateBLL.Insert(_rate);
                            // Keeping the new id here makes a second Apply without clearing update
                            // this record instead of inserting a duplicate.
                            hdnRate.Value = _rate.Id_SalesInvoiceRate.ToString();
                            btnSearch_Click(sender, e);
                        }
                        else
                        {
                            throw new SupplyTrackValidationException(Resources.SupplyTrack.InvalidValueRate);
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SalesInvoiceRate _rate = new SalesInvoiceRate();
                IList<SalesInvoiceRate> _rates = new List<SalesInvoiceRate>();
                SalesInvoiceRateBLL _rateBLL = new SalesInvoiceRateBLL(getLoginInfo());

                if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()) && dteStartDate.SelectedDate > DateTime.MinValue) _rate.DateStart = dteStartDate.SelectedDate;
                if (!string.IsNullOrEmpty(txtEndDate.Text.Trim()) && dteEndDate.SelectedDate > DateTime.MinValue) _rate.DateEnd = dteEndDate.SelectedDate;
                decimal rt;
                // The same rate parsing as in Apply. Here the fields act as search filters, and
                // each blank field is left out of the query.
                if (!string.IsNullOrEmpty(txtRate.Text.Trim()) && !decimal.TryParse(txtRate.Text, out rt)) throw new SupplyTrackValidationException("Invalid rate value");
                if (!string.IsNullOrEmpty(txtRate.Text.Trim()) && decimal.TryParse(txtRate.Text, out rt)) _rate.Rate = rt;

                _rates = _rateBLL.Select(_rate);

                for (int i = 0; i < _rates.Count; i++)
                {
                    // The date strings for the grid follow the user's culture. For en-US, the
                    // fifth day of the third month shows as 03/05/yyyy. Every other culture shows
                    // 05/03/yyyy.
                    if (getLoginInfo().Culture.Equals("en-US"))
                    {
                        if (_rates[i].DateStart.HasValue)
                            _rates[i].dateStart1 = _rates[i].DateStart.Value.ToString("MM/dd/yyyy");


                        if (_rates[i].DateEnd.HasValue)
                            _rates[i].dateEnd1 = _rates[i].DateEnd.Value.ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        if (_rates[i].DateStart.HasValue)
                            _rates[i].dateStart1 = _rates[i].DateStart.Value.ToString("dd/MM/yyyy");


                        if (_rates[i].DateEnd.HasValue)
                            _rates[i].dateEnd1 = _rates[i].DateEnd.Value.ToString("dd/MM/yyyy");
                    }
                }

                // grdRates_PageIndexChanged reads this list back. Paging therefore depends on a
                // search having run earlier on this page.
                this.ViewState.Add("lstSalesInvoiceRate", _rates);
                grdRates.DataSource = _rates;
                grdRates.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rate id is read from the text of the second cell of the selected row, and the
            // index of that cell is tied to the grid's column layout.
            hdnRate.Value = grdRates.SelectedItem.Cells[1].Text.Trim();

            int _rateId;
            if (!string.IsNullOrEmpty(hdnRate.Value) && int.TryParse(hdnRate.Value, out _rateId))
            {
                SalesInvoiceRate _rate = new SalesInvoiceRate();
                SalesInvoiceRateBLL _rateBLL = new SalesInvoiceRateBLL(getLoginInfo());
                _rate = _rateBLL.Select(_rateId);

                if (_rate != null)
                {
                    // A missing end date puts MinValue into the calendar and an empty string into
                    // its text box, which is the same "no date" state that Apply and ValidFields
                    // test for.
                    dteStartDate.SelectedDate = _rate.DateStart.HasValue ? _rate.DateStart.Value : DateTime.MinValue;
                    txtStartDate.Text = _rate.DateStart.Value.ToString(Resources.SupplyTrack.DateFormat);
                    dteEndDate.SelectedDate = _rate.DateEnd.HasValue ? _rate.DateEnd.Value : DateTime.MinValue;
                    txtEndDate.Text = _rate.DateEnd.HasValue ? _rate.DateEnd.Value.ToString(Resources.SupplyTrack.DateFormat) : string.Empty;
                    txtRate.Text = _rate.Rate.ToString();
                }
            }
        }

        protected void grdRates_PageIndexChanged(object sender, DataGridPageChangedEventArgs e)
        {
            SalesInvoiceRateBLL _rateBLL = new SalesInvoiceRateBLL(getLoginInfo());
            // The grid is rebound from the list saved in ViewState, so the page shows the last
            // search results and not fresh data.
            grdRates.CurrentPageIndex = e.NewPageIndex;
            grdRates.DataSource = (IList<SalesInvoiceRate>)this.ViewState["lstSalesInvoiceRate"];
            grdRates.DataBind();
        }
        #endregion

        #region [ Methods ]
        private bool ValidFields()
        {

            if ((string.IsNullOrEmpty(txtStartDate.Text.Trim()) || dteStartDate.SelectedDate == DateTime.MinValue)) return false;
            if ((!string.IsNullOrEmpty(txtEndDate.Text.Trim()) && dteEndDate.SelectedDate > DateTime.MinValue))
            {
                if (dteStartDate.SelectedDate > dteEndDate.SelectedDate) throw new SupplyTrackValidationException("Start date can't be greather than end date");
            }
            decimal rt;
            // An empty string never parses as a decimal, so this returns false for any blank or
            // whitespace-only rate.
            if ((string.IsNullOrEmpty(txtRate.Text.Trim()) && !decimal.TryParse(txtRate.Text, out rt))) return false;

            return true;
        }
        #endregion
    }
}
