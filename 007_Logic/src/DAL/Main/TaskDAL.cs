using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
	public class TaskDAL : GenericDAL<Task, Int32, TaskFinder>
	{


		#region Select Methods
		/// <summary>
		/// Selects a Task entity from the Tasks Table.
		/// </summary>        
		/// <returns>Returns a Task object</returns>
		public override Task Select(Int32 IdTask)
		{
			return (Task)(Map.QueryForObject("SelectTask", IdTask));
		}

		/// <summary>
		/// Select Tasks by the TaskCode properti
		/// </summary>
		/// <param name="TaskCode"></param>
		/// <returns></returns>
		public Task SelectTaskByTaskCode(string TaskCode)
		{
			return (Task)(Map.QueryForObject("SelectTaskByTaskCode", TaskCode));
		}
		
		/// <summary>
		/// Select Rows from the Tasks Table.
		/// </summary>
		/// <returns>A Task Collection object.</returns>
		public override IList<Task> Select(TaskFinder finder)
		{
			return Map.QueryForList<Task>("SelectTasks", finder);
		}

		#endregion

		#region Save, Update Methods
		/// <summary>
		/// Insert a Task
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		public override Int32 Insert(Task task)
		{
			return (Int32)(Map.Insert("InserTask", task));
		}

		/// <summary>
		/// Update a task
		/// </summary>
		/// <param name="task"></param>
		public override void Update(Task task)
		{
			Map.Update("UpdateTaskGeneral", task);
		}

		/// <summary>
		/// Update Task Start Values
		/// </summary>
		/// <param name="task"></param>
		public void UpdateTaskStart(Task task)
		{
			Map.Update("UpdateTaskStart", task);
		}
		/// <summary>
		/// Update Task Finish values
		/// </summary>
		/// <param name="task"></param>
		public void UpdateTaskFinish(Task task)
		{
			Map.Update("UpdateTaskFinish", task);
		}
		/// <summary>
		/// Update Task Ticks values
		/// </summary>
		/// <param name="task"></param>
		public void UpdateTaskTick(Task task)
		{
			Map.Update("UpdateTaskTick", task);
		}
		/// <summary>
		/// Insert a Tick log
		/// </summary>
		/// <param name="tickLog"></param>
		/// <returns></returns>
		public Int32 InsertTickLog(TickLog tickLog)
		{
			return (Int32)(Map.Insert("InsertTickLog", tickLog));
		}
		/// <summary>
		/// Update a Tick log
		/// </summary>
		/// <param name="tickLog"></param>
		public void UpdateTickLog(TickLog tickLog)
		{
			Map.Update("UpdateTickLog", tickLog);
		}
		/// <summary>
		/// Insert a row in the TaskLog table.
		/// </summary>
		/// <param name="taskLog"></param>
		/// <returns></returns>
		public Int32 InsertTaskLog(TaskLog taskLog)
		{
			return (Int32)(Map.Insert("InsertTaskLog", taskLog));
		}

		/// <summary>
		/// Update a Task log
		/// </summary>
		/// <param name="taskLog"></param>
		public void UpdateTaskLog(TaskLog taskLog)
		{
			Map.Update("UpdateTaskLog", taskLog);
		}

		/// <summary>
		/// This methid allows the user to select all the task logs
		/// that are between the date range. 
		/// </summary>
		/// <param name="IdTask">Identifier of the task</param>
		/// <param name="StartDate">Starting date of the range (Null represents any)</param>
		/// <param name="EndDate">Ending date of the range (Null represents any)</param>
		/// <returns>Returns a collection of task logs that matchs the query criteria</returns>
		public IList<TaskLog> SelectTaskLogs(Int32 IdTask, DateTime? StartDate, DateTime? EndDate)
		{
			TaskFinder finder = new TaskFinder();
			finder.IdTask = IdTask;
			finder.StartDate = StartDate;
			finder.EndDate = EndDate;
			return Map.QueryForList<TaskLog>("SelectTaskLogs", finder);
		}

		/// <summary>
		/// This methid allows the user to select all the task busy
		/// </summary>
		/// <returns>Returns a collection of tasks busy that matchs the query criteria</returns>
		public IList<Task> SelectTaskBusy()
		{
			return Map.QueryForList<Task>("SelectTaskBusy", null);
		}

	#endregion
}
}
