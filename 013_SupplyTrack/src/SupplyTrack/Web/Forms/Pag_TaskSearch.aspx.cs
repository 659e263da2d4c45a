/*
 * Lists scheduled tasks in a grid and supplies the helpers that the grid's markup calls to render
 * each task's schedule, next run, last run, last result and status as HTML fragments. On first
 * load, Page_Load runs the same search as the button, so the grid is filled before any postback.
 * The search asks TaskBLL for tasks through a TaskFinder that is narrowed only when the checkbox
 * is ticked. The widget methods return StringBuilder or string values, and they build on icon and
 * format_utc for images and UTC timestamps.
 */
#region using declarations
using System;
using System.Linq;
using System.Web.UI.WebControls;
using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using InventoryEngine.Shared.Tools;
using System.Text;
#endregion

namespace SupplyTrack.WEB.Forms
{
	/// <summary>
	/// Contains code to handle the search screen of scheduled tasks
	/// </summary>
	public partial class Pag_TaskSearch : SupplyTrackPage
	{
		protected CheckBox chkOnlyActiveTasks;
		protected Button btnSearch;
		protected GridView grdTasks;
		
		#region Methods

		#region Event Handling

		/// <summary>
		/// Reusing the click handler keeps the initial list and a manual search identical; on later
		/// postbacks the grid is rebound only when the button is pressed.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e) { if (!IsPostBack) { btnSearch_Click(sender, e); } }

		protected void btnSearch_Click(object sender, EventArgs e)
		{
			TaskBLL l_Task = new TaskBLL(getLoginInfo());
			TaskFinder l_Filter = new TaskFinder();
			// Active is only ever set to true here; an unticked box leaves the filter's default
			// value.
			if (chkOnlyActiveTasks.Checked) { l_Filter.Active = true; }
			grdTasks.DataSource = l_Task.Select(l_Filter);
			grdTasks.DataBind();
		}

		#endregion

		#region Format

		#region Widget methods

		/// <summary>
		/// Example: AdditionAmount 2, AdditionUnit "HOUR" and the other two null gives "Every 2
		/// hour(s)". With no AdditionAmount the result is empty even when the range or minutes are
		/// set.
		/// </summary>
		protected object execution_hours(decimal? AdditionAmount, string AdditionUnit, string HoursRangeUTC, decimal? MaxBusyMinutes)
		{
			StringBuilder l_Result = new StringBuilder();
			if (AdditionAmount != null)
			{
				// The cast to Double drops trailing decimal zeros, so a stored 2.00 prints as "2"
				// rather than "2.00".
				l_Result.Append("Every " + (Double)AdditionAmount);
				if (AdditionUnit == "MONTH") { l_Result.Append(" month(s)"); }
				else if (AdditionUnit == "DAY") { l_Result.Append(" day(s)"); }
				else if (AdditionUnit == "HOUR") { l_Result.Append(" hour(s)"); }
				else if (AdditionUnit == "MIN") { l_Result.Append(" minute(s)"); }
				else if (AdditionUnit == "SEC") { l_Result.Append(" second(s)"); }
				else { l_Result.Append(" " + AdditionUnit + "(?)"); }
				// Unknown unit codes are shown as they come, followed by "(?)", instead of being
				// rejected.
				if (HoursRangeUTC != null) { l_Result.Append(" only in the hours of " + HoursRangeUTC + " UTC"); }
				// MaxBusyMinutes is appended as a decimal without the Double cast, so it prints
				// with its stored scale.
				if (MaxBusyMinutes != null) { l_Result.Append(" for maximum " + MaxBusyMinutes + " minute(s)"); }
			}
			return l_Result;
		}

		/// <summary>
		/// A warning icon is prefixed when the scheduled time has already passed or when no time is
		/// set. Otherwise the UTC time is followed by the remaining span from
		/// DateTimeTool.TimeAmountString.
		/// </summary>
		protected object next_execution(DateTime? NextExecutionDateUTC)
		{
			StringBuilder l_Result = new StringBuilder();
			bool l_IsLate = false;
			if (NextExecutionDateUTC != null)
			{
				DateTime l_NextExecution = (DateTime)NextExecutionDateUTC;
				DateTime l_Now = DateTime.UtcNow;
				String l_TimeFromNow;
				// Equal times do not count as late and render with "left".
				if (l_Now > l_NextExecution) { l_TimeFromNow = DateTimeTool.TimeAmountString(l_Now - l_NextExecution) + " ago"; l_IsLate = true; }
				else { l_TimeFromNow = DateTimeTool.TimeAmountString(l_NextExecution - l_Now) + " left"; }
				l_Result.Append(format_utc(l_NextExecution) + " (" + l_TimeFromNow + ")");
			}
			else
			{
				l_Result.Append("(no scheduled)");
				l_IsLate = true;
			}
			// Inserting at index 0 puts the icon in front of the text that was already built.
			if (l_IsLate) { l_Result.Insert(0, icon(Urls.Image_Warning()) + " "); }
			return l_Result;
		}

		protected object last_execution(DateTime? LastExecutionDateUTC)
		{
			StringBuilder l_Result = new StringBuilder();
			if(LastExecutionDateUTC != null)
			{
				DateTime l_LastExecution = (DateTime)LastExecutionDateUTC;
				DateTime l_Now = DateTime.UtcNow;
				String l_TimeFromNow = DateTimeTool.TimeAmountString(l_Now - l_LastExecution) + " ago";
				l_Result.Append(format_utc(l_LastExecution) + " (" + l_TimeFromNow + ")");
			}
			else { l_Result.Append("(not executed yet)"); }
			return l_Result;
		}

		/// <summary>
		/// Shows an icon only when the error flag has a value. A message without a flag shows text
		/// only, and a flag without a message shows only the icon.
		/// </summary>
		protected object last_result(String LastExecutionMessage, Boolean? LastExecutionError)
		{
			StringBuilder l_Result = new StringBuilder();
			if(LastExecutionMessage != null || LastExecutionError != null)
			{
				String l_Message = (LastExecutionMessage == null) ? "" : LastExecutionMessage;
				if(LastExecutionError == true) { l_Result.Append(icon(Urls.Image_Warning()) + " "); }
				else if (LastExecutionError == false) { l_Result.Append(icon(Urls.Image_Apply()) + " "); }
				// Truncation to 150 characters happens before the HTML conversion, so the limit
				// applies to the plain text.
				l_Result.Append(Transform.PlainToHtml(StringHelper.Truncate(l_Message, 150, "…")));
			}
			else { l_Result.Append("(no data available)"); }
			return l_Result;
		}

		protected object status(String status, Char semaphore)
		{
			// The semaphore character selects the image through Urls.StatusSemaphoreResource, and
			// the status text is appended after it.
			return icon(Urls.StatusSemaphoreResource(semaphore)) + " " + status;
		}
		#endregion

		#region HTML template methdos

		protected String icon(String url) { return "<img src=\"" + url + "\" />"; }

		/// <summary>
		/// Uses a 24-hour clock with minute precision; seconds are dropped.
		/// </summary>
		protected String format_utc(DateTime date) { return date.ToString("yyyy-MM-dd HH:mm") + " UTC"; }

		protected String format_bool(Boolean value) { return (value) ? "Yes" : "No"; }
		#endregion

		#endregion

		#endregion
	}
}
