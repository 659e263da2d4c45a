/*
 * Pop-up page that lists and edits per-location manufacturing-time records for the part–supplier
 * entry whose id arrives in the IdPP query-string value. The grid is refilled from the business
 * layer after each insert, update or physical delete. Selecting a row copies its values into the
 * form and stores its id in a hidden field. That field holds -1 for a new record, so the apply
 * button inserts when it is -1 and updates otherwise. Pieces per day is either typed directly
 * (mode "S") or derived from cycle time, hours per shift and shifts per day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ManufacturingTime : SupplyTrack.SupplyTrackPage
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Title = SupplyTrack.Resources.SupplyTrack.ManufacturingTime;
                // IdPP is required: a missing value makes int.Parse throw ArgumentNullException,
                // and non-numeric text throws FormatException.
                SearchAllFill(int.Parse(Request.QueryString["IdPP"]));
            }
        }

        #endregion Events

        #region Grid

        protected void grdMT_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                RelPartModelSupplierCustomerLocationBLL bll = new RelPartModelSupplierCustomerLocationBLL(getLoginInfo());
                // The record id is read from a label in the deleted row; the record is removed
                // permanently and the grid is refilled.
                bll.PhysicalDelete(int.Parse((grdMT.Rows[e.RowIndex].FindControl("lblIdRelPartModelSupplierCustomerLocation") as Label).Text));
                SearchAllFill(int.Parse(Request.QueryString["IdPP"]));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Resets the form to a new-record state: all seven work days selected, hidden id -1 so
            // the next apply inserts, no cycle-time unit (-1) and empty dates.
            searchLocation.Clear();
            txtCicleTimeTotal.Text = txtCycleTime.Text = txtHoursShift.Text = txtShiftsDay.Text = string.Empty;
            cklWorkDays.Items[6].Selected = cklWorkDays.Items[5].Selected = cklWorkDays.Items[4].Selected = cklWorkDays.Items[3].Selected = cklWorkDays.Items[2].Selected = cklWorkDays.Items[1].Selected = cklWorkDays.Items[0].Selected = true;
            hdnIdRelPartModelSupplierCustomer.Value = "-1";
            ddlCycleTimeUM.SelectedValue = "-1";
            txtRequiredStock.Text = string.Empty;
            txtInitialDate.Text = txtFinalDate.Text = string.Empty;
            // DateTime.MinValue serves as the empty calendar selection, as in fillData.
            calInitialDate.SelectedDate = calFinalDate.SelectedDate = DateTime.MinValue;
        }

        protected void grdMT_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                // For Select, the CommandArgument is the row index; the record id in that row's
                // label is loaded into the form.
                if (e.CommandName == "Select")
                    fillData(int.Parse((grdMT.Rows[int.Parse(e.CommandArgument.ToString())].FindControl("lblIdRelPartModelSupplierCustomerLocation") as Label).Text));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Creates or Updates the location details for this PMSC or Bill of Materials
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                RelPartModelSupplierCustomerLocation relPartModelSupplierCustomerLocation = new RelPartModelSupplierCustomerLocation();
                relPartModelSupplierCustomerLocation.IdPartesXProveedor = int.Parse(Request.QueryString["IdPP"]);
                relPartModelSupplierCustomerLocation.IdUbicacion = searchLocation.ObjectId;
                // Mode "S" takes pieces per day straight from the total box and leaves cycle time,
                // hours and shifts unset.
                if (rdblManufacturingTime.SelectedValue != "S")
                {
                    // Empty or non-numeric text makes decimal.Parse throw FormatException, which
                    // this handler does not catch.
                    relPartModelSupplierCustomerLocation.CycleTime = decimal.Parse(txtCycleTime.Text);
                    relPartModelSupplierCustomerLocation.HoursPerShift = decimal.Parse(txtHoursShift.Text);
                    relPartModelSupplierCustomerLocation.ShiftsPerDay = decimal.Parse(txtShiftsDay.Text);
                    // With unit -1, PiecesPerDay is left unset.
                    if (ddlCycleTimeUM.SelectedValue != "-1")
                    {
                        // Hours per working day; for example shifts 2 and hours 8 give 16. Unit
                        // "2" with cycle time 0.5 gives PiecesPerDay 16 / 0.5 = 32. Unit "1" first
                        // rescales cycle time to 0.5 × 16 = 8, giving 16 / 8 = 2.
                        decimal tempTime = relPartModelSupplierCustomerLocation.ShiftsPerDay * relPartModelSupplierCustomerLocation.HoursPerShift;
                        // In both units the stored cycle time is the divisor for pieces per day; a
                        // cycle time of 0 makes the division throw DivideByZeroException.
                        if (ddlCycleTimeUM.SelectedValue == "1")
                            relPartModelSupplierCustomerLocation.CycleTime = relPartModelSupplierCustomerLocation.CycleTime * tempTime;
                        //Calculate the PiesesPerDay
                        relPartModelSupplierCustomerLocation.PiecesPerDay = tempTime / relPartModelSupplierCustomerLocation.CycleTime;
                    }
                }
                else
                    relPartModelSupplierCustomerLocation.PiecesPerDay = decimal.Parse(txtCicleTimeTotal.Text);

                // Work-day list order is Sunday at index 0 through Saturday at index 6; fillData
                // and btnClearFields use the same order.
                relPartModelSupplierCustomerLocation.Sunday = cklWorkDays.Items[0].Selected;
                relPartModelSupplierCustomerLocation.Monday = cklWorkDays.Items[1].Selected;
                relPartModelSupplierCustomerLocation.Tuesday = cklWorkDays.Items[2].Selected;
                relPartModelSupplierCustomerLocation.Wednesday = cklWorkDays.Items[3].Selected;
                relPartModelSupplierCustomerLocation.Thursday = cklWorkDays.Items[4].Selected;
                relPartModelSupplierCustomerLocation.Friday = cklWorkDays.Items[5].Selected;
                relPartModelSupplierCustomerLocation.Saturday = cklWorkDays.Items[6].Selected;
                // Required stock and initial date must parse; the final date is optional and stays
                // unset when its box is empty.
                relPartModelSupplierCustomerLocation.RequiredStock = decimal.Parse(txtRequiredStock.Text);
                relPartModelSupplierCustomerLocation.InitialDate = DateTime.Parse(txtInitialDate.Text);
                if (txtFinalDate.Text != string.Empty)
                    relPartModelSupplierCustomerLocation.FinalDate = DateTime.Parse(txtFinalDate.Text);
                RelPartModelSupplierCustomerLocationBLL bll = new RelPartModelSupplierCustomerLocationBLL(getLoginInfo());
                // -1 means no record is selected: insert and keep the new id in the hidden field
                // so a second apply updates that record instead of inserting again. The Tipo
                // query-string value is passed only on insert.
                if (hdnIdRelPartModelSupplierCustomer.Value == "-1")
                    hdnIdRelPartModelSupplierCustomer.Value = bll.Insert(relPartModelSupplierCustomerLocation, Request.QueryString["Tipo"]).ToString();
                else
                {
                    relPartModelSupplierCustomerLocation.IdRelPartModelSupplierCustomerLocation = int.Parse(hdnIdRelPartModelSupplierCustomer.Value);
                    bll.Update(relPartModelSupplierCustomerLocation);
                }
                // Refilled from IdPP so the grid shows the saved record.
                SearchAllFill(int.Parse(Request.QueryString["IdPP"]));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void rdblManufacturingTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The assignment inside the expression sets txtCicleTimeTotal.Enabled to whether mode
            // "S" is chosen; the calculation section is shown only when it is not.
            divCalculate.Visible = !(txtCicleTimeTotal.Enabled = (rdblManufacturingTime.SelectedValue == "S"));
            // Switching to calculated mode clears the calculation inputs so earlier values are not
            // reused.
            if (rdblManufacturingTime.SelectedValue != "S")
                txtCycleTime.Text = txtHoursShift.Text = txtShiftsDay.Text = string.Empty;
        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Fill location details
        /// </summary>
        private void SearchAllFill(int IdPP)
        {
            // Binds every record for the given IdPP; validation errors go to the message label.
            try
            {
                RelPartModelSupplierCustomerLocationBLL bll = new RelPartModelSupplierCustomerLocationBLL(getLoginInfo());
                RelPartModelSupplierCustomerLocationFinder RelPartModelSupplierCustomerLocationFinder = new RelPartModelSupplierCustomerLocationFinder();
                RelPartModelSupplierCustomerLocationFinder.IdPartesXProveedor = IdPP;
                grdMT.DataSource = bll.Select(RelPartModelSupplierCustomerLocationFinder);
                grdMT.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        ///  Fill form fields
        /// </summary>
        /// <param name="IdRelPartModelSupplierCustomerLocation"></param>
        private void fillData(int IdRelPartModelSupplierCustomerLocation)
        {
            // Loads one record by id into the form; if none is found, the form is left unchanged.
            try
            {
                RelPartModelSupplierCustomerLocationBLL bll = new RelPartModelSupplierCustomerLocationBLL(getLoginInfo());
                RelPartModelSupplierCustomerLocationFinder relPartModelSupplierCustomerLocationFinder = new RelPartModelSupplierCustomerLocationFinder();
                relPartModelSupplierCustomerLocationFinder.IdRelPartModelSupplierCustomerLocation = IdRelPartModelSupplierCustomerLocation;
                IList<RelPartModelSupplierCustomerLocation> objs = bll.Select(relPartModelSupplierCustomerLocationFinder);
                if (objs.Count > 0)
                {
                    // Setting the hidden id makes the next apply update this record.
                    hdnIdRelPartModelSupplierCustomer.Value = IdRelPartModelSupplierCustomerLocation.ToString();
                    searchLocation.ValidateAndFill(objs[0].IdUbicacion);
                    txtCycleTime.Text = objs[0].CycleTime.ToString();
                    txtHoursShift.Text = objs[0].HoursPerShift.ToString();
                    txtShiftsDay.Text = objs[0].ShiftsPerDay.ToString();
                    txtCicleTimeTotal.Text = objs[0].PiecesPerDay.ToString();
                    cklWorkDays.Items[0].Selected = objs[0].Sunday;
                    cklWorkDays.Items[1].Selected = objs[0].Monday;
                    cklWorkDays.Items[2].Selected = objs[0].Tuesday;
                    cklWorkDays.Items[3].Selected = objs[0].Wednesday;
                    cklWorkDays.Items[4].Selected = objs[0].Thursday;
                    cklWorkDays.Items[5].Selected = objs[0].Friday;
                    cklWorkDays.Items[6].Selected = objs[0].Saturday;
                    txtRequiredStock.Text = objs[0].RequiredStock.ToString();
                    // InitialDate.Value throws InvalidOperationException if the stored date is
                    // null.
                    txtInitialDate.Text = objs[0].InitialDate.Value.ToShortDateString();
                    calInitialDate.SelectedDate = objs[0].InitialDate.Value;
                    if (objs[0].FinalDate.HasValue)
                    {
                        txtFinalDate.Text = objs[0].FinalDate.Value.ToShortDateString();
                        calFinalDate.SelectedDate = objs[0].FinalDate.Value;
                    }
                    else
                    {
                        // No final date clears the box and sets the calendar to DateTime.MinValue.
                        txtFinalDate.Text = string.Empty;
                        calFinalDate.SelectedDate = DateTime.MinValue;
                    }
                    // All three calculation values being zero means pieces per day was typed
                    // directly ("S"); otherwise it was calculated ("C").
                    rdblManufacturingTime.SelectedValue = ((objs[0].CycleTime == 0 && objs[0].HoursPerShift == 0 && objs[0].ShiftsPerDay == 0) ? "S" : "C");
                    // Unit "2" is chosen because a cycle time saved with unit "1" was already
                    // rescaled; applying again with "2" keeps it from being multiplied a second
                    // time.
                    ddlCycleTimeUM.SelectedValue = "2";
                    divCalculate.Visible = !(txtCicleTimeTotal.Enabled = (rdblManufacturingTime.SelectedValue == "S"));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Determine what message will be shown in case of an error
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private string handleError(Exception ex)
        {
            // Messages starting with "BLL" are looked up in the Errors resources. Any other
            // message first sets the thread cultures from the session's "culture" value. Messages
            // starting with "1BLL" are then looked up in the resource set named by the AppStrings
            // setting in this assembly, and the rest are returned unchanged.
            // ResourceManager.GetString returns null for a missing key.
            string returnValue;
            if (ex.Message.StartsWith("BLL"))
                returnValue = SupplyTrack.Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)HttpContext.Current.Session["culture"]);
                // The UI culture must be set before the lookup because GetString without a culture
                // argument uses CurrentUICulture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)HttpContext.Current.Session["culture"]);
                System.Resources.ResourceManager manager = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                returnValue = ex.Message.StartsWith("1BLL") ? manager.GetString(ex.Message) : ex.Message;
            }
            return returnValue;
        }
        #endregion
    }
}
