/*
 * Holds one execution record of a task: ids, the start time in UTC, an optional end time, a result
 * message and an optional error flag. The properties are plain get/set.
 */
using System;

namespace SupplyTrack.Objects
{
    public class TaskLog
    {
        private int idTaskLog;
        private int idTask;
        private DateTime executionDateUTC;
        /// <summary>
        /// Nullable, so a run with no end time recorded stays distinct from one with a date.
        /// </summary>
        private DateTime? endDateUTC;
        private string resultMessage;
        /// <summary>
        /// Nullable, so an unknown outcome stays distinct from true or false.
        /// </summary>
        private bool? error;

        public int IdTaskLog { get => idTaskLog; set => idTaskLog = value; }
        public int IdTask { get => idTask; set => idTask = value; }
        public DateTime ExecutionDateUTC { get => executionDateUTC; set => executionDateUTC = value; }
        public DateTime? EndDateUTC { get => endDateUTC; set => endDateUTC = value; }
        public string ResultMessage { get => resultMessage; set => resultMessage = value; }
        public bool? Error { get => error; set => error = value; }
    }
}
