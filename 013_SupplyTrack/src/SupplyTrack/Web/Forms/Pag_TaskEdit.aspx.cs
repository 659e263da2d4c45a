/*
 * Runs the page for creating or editing a scheduled task, picked by the IdTask query value. With
 * no id the form starts blank, and Apply inserts the task, then redirects to the edit address of
 * the new id. With an id, load_form fills the fields, the status, the statistics and the log grid.
 * Apply reloads the stored task, copies the editable fields onto it, updates it and reloads the
 * form. The format helper turns values into HTML text for display.
 */
using System;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web.UI.WebControls;
using Brimelor.Shared.Tools;
using InventoryEngine.Shared.Tools;

namespace SupplyTrack.WEB.Forms {
    public partial class Pag_TaskEdit : SupplyTrackPage {

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                // Only the first request fills the form, so postbacks keep what the user typed. A
                // non-numeric IdTask makes int.Parse throw.
                if (string.IsNullOrWhiteSpace(Request.QueryString["IdTask"])) {
                    clear_form();
                } else {
                    int IdTask = int.Parse(Request.QueryString["IdTask"]);
                    load_form(IdTask);
                }
            }
        }

        protected void btnApply_Click(object sender, EventArgs e) {
            try {
                TaskBLL blo = new TaskBLL(getLoginInfo());
                Task task;
                int IdTask;
                if (string.IsNullOrWhiteSpace(Request.QueryString["IdTask"])) {
                    task = new Task();
                    save_form(task);
                    IdTask = blo.Insert(task);
                    // The redirect puts the new id in the query string, so later Apply clicks on
                    // that page take the update branch.
                    Response.Redirect(Urls.TaskEdit(IdTask));
                } else {
                    IdTask = int.Parse(Request.QueryString["IdTask"]);
                    // The stored task is loaded first, so columns the form does not edit, such as
                    // counters and last-run data, keep their saved values through Update.
                    task = blo.Select(IdTask);
                    save_form(task);
                    blo.Update(task);
                    load_form(IdTask);
                }
                lblActionError.Text = string.Empty;
            } catch (Exception ex) {
                // The message is shown on the page, so a failed save leaves the user's input in
                // place.
                lblActionError.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnExecute_Click(object sender, EventArgs e) {
            // This button is shown only by load_form, which runs only when IdTask is present in
            // the query string.
            int IdTask = int.Parse(Request.QueryString["IdTask"]);
            Response.Redirect(Urls.TaskExecute(IdTask));
        }

        private void load_form(int IdTask) {
            TaskBLL blo = new TaskBLL(getLoginInfo());
            Task task = blo.Select(IdTask);

            // The details section and the Execute button appear only for a task that already
            // exists.
            phDetails.Visible = true;
            btnExecute.Visible = true;

            lblStatus.Text = task.StatusText;
            imgStatus.ImageUrl = Urls.StatusSemaphoreResource(task.StatusSemaphore);

            valTaskCode.Text = task.TaskCode;
            valTaskData.Text = task.TaskData;
            valNextExecutionDateUTC.Value = task.NextExecutionDateUTC;
            valAdditionAmount.Value = task.AdditionAmount;
            valAdditionUnit.SelectedValue = task.AdditionUnit;
            valHoursRangeUTC.Text = task.HoursRangeUTC;
            valRecoverySeconds.Value = task.RecoverySeconds;
            valMaxBusyMinutes.Value = task.MaxBusyMinutes;
            valMaxErrors.Value = task.MaxErrors;
            valActive.Checked = task.Active;

            lblLastExecutionDateUTC.Text = format(task.LastExecutionDateUTC);
            lblLastExecutionError.Text = format(task.LastExecutionError);
            lblLastExecutionMessage.Text = task.LastExecutionMessage;

            lblCountExecutions.Text = format(task.CountErrors);
            lblCountErrors.Text = format(task.CountErrors);

            lblBusyStartDateUTC.Text = format(task.BusyStartDateUTC);
            lblSecondsPerBusyAvg.Text = format(task.SecondsPerBusyAvg);

            lblLastTickDateUTC.Text = format(task.LastTickDateUTC);
            lblSecondsPerTickAvg.Text = format(task.SecondsPerTickAvg);

            grdLog.DataSource = blo.SelectTaskLogs(IdTask, null, null);
            grdLog.DataBind();
        }

        private void clear_form() {
            phDetails.Visible = false;
            btnExecute.Visible = false;

            lblStatus.Text = "Not available";
            // The 'O' status code is passed to the semaphore image lookup for a task that has not
            // been saved yet.
            imgStatus.ImageUrl = Urls.StatusSemaphoreResource('O');

            valTaskCode.Text = "";
            valTaskData.Text = "";
            valNextExecutionDateUTC.Value = null;
            valAdditionAmount.Value = null;
            // A new task defaults to the "MIN" addition unit and starts out active.
            valAdditionUnit.SelectedValue = "MIN";
            valHoursRangeUTC.Text = "";
            valRecoverySeconds.Value = null;
            valMaxBusyMinutes.Value = null;
            valMaxErrors.Value = null;
            valActive.Checked = true;

            lblLastExecutionDateUTC.Text = string.Empty;
            lblLastExecutionError.Text = string.Empty;
            lblLastExecutionMessage.Text = string.Empty;

            lblCountExecutions.Text = string.Empty;
            lblCountErrors.Text = string.Empty;

            lblBusyStartDateUTC.Text = string.Empty;
            lblSecondsPerBusyAvg.Text = string.Empty;

            lblLastTickDateUTC.Text = string.Empty;
            lblSecondsPerTickAvg.Text = string.Empty;

            grdLog.DataSource = null;
            grdLog.DataBind();
        }

        private void save_form(Task task) {
            string range = valHoursRangeUTC.Text;
            // A blank range is stored as null. Any other text is parsed by HoursRange and written
            // back in that type's ToString form, so bad text fails here before the save.
            if (string.IsNullOrWhiteSpace(range)) {
                range = null;
            } else {
                range = new HoursRange(range).ToString();
            }

            task.TaskCode = valTaskCode.Text;
            task.TaskData = valTaskData.Text;
            task.NextExecutionDateUTC = valNextExecutionDateUTC.SelectedValue;
            task.AdditionAmount = valAdditionAmount.DecimalValue;
            task.AdditionUnit = valAdditionUnit.SelectedValue;
            task.HoursRangeUTC = range;
            // A blank recovery field is stored as 0, while a blank MaxErrors stays null.
            task.RecoverySeconds = valRecoverySeconds.IntegerValue ?? 0;
            task.MaxBusyMinutes = valMaxBusyMinutes.DecimalValue;
            task.MaxErrors = valMaxErrors.IntegerValue;
            task.Active = valActive.Checked;
        }

        /// <summary>
        /// Gives the elapsed time from start to end as text, or an empty string when end is null.
        /// </summary>
        protected string time(DateTime start, DateTime? end) {
            if (end.HasValue) {
                return DateTimeTool.TimeAmountString(end.Value - start);
            } else return string.Empty;
        }

        /// <summary>
        /// The value arrives as object, so a nullable DateTime that holds a value boxes to a plain
        /// DateTime and matches the first test, and a null one matches the last. A time of 14:05
        /// shows as "yyyy-MM-dd 14:05 UTC". The text is passed through PlainToHtml before it is
        /// returned.
        /// </summary>
        protected string format(object value) {
            string txt;
            if (value is DateTime) {
                txt = ((DateTime)value).ToString("yyyy-MM-dd HH:mm") + " UTC";
            } else if (value is bool) {
                txt = ((bool)value) ? "Yes" : "No";
            } else if (value != null) {
                txt = value.ToString();
            } else {
                txt = string.Empty;
            }
            return Transform.PlainToHtml(txt);
        }
    }
}
