/*
 * Wraps one Task with a ResultMessages log and decides when the running work should stop. Cancel
 * checks its latched flag first, then the time elapsed since BusyStartDateUTC against
 * MaxBusyMinutes, then the logged error count against MaxErrors. Either limit latches cancellation
 * and logs a warning.
 */
using Brimelor.Shared.Tools;
using System;
 
namespace SupplyTrack.Objects
{ 
	public class TaskControl
	{
		public readonly Task Task;
		public readonly ResultMessages Log;
		/// <summary>
		/// Once set to true, this stays true for the object's lifetime, so the warning is logged
		/// only on the first read that crosses a limit.
		/// </summary>
		private bool cancel;
		public TaskControl(Task task)

		{
			this.Task = task;
			this.Log = new ResultMessages();
		}
		
		public bool Cancel
		{
			get
			{
				if(cancel)
				{
					return true;
				}
				if(Task.BusyStartDateUTC.HasValue && Task.MaxBusyMinutes.HasValue)
				{
					TimeSpan totalTime = DateTime.UtcNow - Task.BusyStartDateUTC.Value;
					// Example: started 12.3 minutes ago with MaxBusyMinutes 10 gives 12.3 > 10, so
					// cancel.
					if(totalTime.TotalMinutes > (double)(double)Task.MaxBusyMinutes.Value)
					{
						this.Log.AddWarning("The process should be canceled, time is exceeded: " + totalTime.TotalMinutes.ToString("0.0") + " min / " + Task.MaxBusyMinutes.Value.ToString("0.0") + " min");
						cancel = true;
					}
				}
				if(Task.MaxErrors.HasValue)
				{
					int count = Log.ErrorCount;
                    // Strictly greater: with MaxErrors 3, the fourth logged error triggers
                    // cancellation.
                    if (count > Task.MaxErrors.Value)
					{
						this.Log.AddWarning("The process should be canceled, error count is exceeded: " + count + " / " + Task.MaxErrors);
						cancel = true;
					}
				}
				return cancel;
			}
		}
	
		public bool MatchCode(string code)
		{
			if(Task.TaskCode != null && code != null)
				return Task.TaskCode.Equals(code, StringComparison.OrdinalIgnoreCase);
			return false;
		}
		
		public bool HasErrors
		{
			get { return this.Log.HasErrors; }
		}
	
		public string Messages
		{
			get
			{
				var text = this.Log.ToString();
				// An empty log still yields a status line, chosen by whether errors were recorded.
				if(string.IsNullOrEmpty(text))
				{
					if(this.HasErrors)
						text = "Failed execution";
					else
						text = "Successful execution";
				}
				
				return text;
			}
		}
	}
}
