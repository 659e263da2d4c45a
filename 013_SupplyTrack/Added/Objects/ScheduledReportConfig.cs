// Written for the build: no first-commit file holds ScheduledReportConfig; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Because of [Serializable], the parameter and receiver lists are serialized with the config,
    /// so their item types must be serializable too.
    /// </summary>
    [Serializable]
    public class ScheduledReportConfig
    {
        public string AttachmentType { get; set; }
        public int EachValue { get; set; }
        public int ExecutionHour { get; set; }
        public int ExecutionMinute { get; set; }
        public string ExecutionTimeZoneUTC { get; set; }
        public string FrecuencyValues { get; set; }
        /// <summary>
        /// The ids start at -1, so a config built without them reads as unassigned rather than as
        /// id 0.
        /// </summary>
        public int IdReport { get; set; } = -1;
        public int IdReportFrecuencyType { get; set; } = -1;
        public int IdScheduledReportConfig { get; set; } = -1;
        public string LastExecutionResult { get; set; }
        /// <summary>
        /// This is non-nullable, so an unset value reads as DateTime.MinValue, whereas StartDateUTC
        /// and EndDateUTC are nullable and read null.
        /// </summary>
        public DateTime LastExecutionUTC { get; set; }
        public DateTime NextExecutionUTC { get; set; }
        /// <summary>
        /// This stays null, not empty, until assigned.
        /// </summary>
        public IList<SupplyTrack.Objects.ScheduledReportConfigParameters> ScheduledReportConfigParameters { get; set; }
        public DateTime? StartDateUTC { get; set; }
        public DateTime? EndDateUTC { get; set; }
        public int IdReportFrecuency { get; set; } = -1;
        public bool Active { get; set; }
        public IList<SupplyTrack.Objects.ReportReceiver> ReportReceivers { get; set; }
    }
}
