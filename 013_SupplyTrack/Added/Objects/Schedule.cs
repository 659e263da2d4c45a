// Written for the build: no first-commit file holds Schedule; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Because of [Serializable], serializing a schedule also serializes the ScheduleParameters
    /// list and its items, so their type must be serializable too.
    /// </summary>
    [Serializable]
    public class Schedule
    {
        public int EachValue { get; set; }
        /// <summary>
        /// ExecutionHour and ExecutionMinute are plain ints with no range check here, so nothing
        /// stops values outside a clock's range.
        /// </summary>
        public int ExecutionHour { get; set; }
        public int ExecutionMinute { get; set; }
        public string ExecutionTimeZoneUTC { get; set; }
        public string FrecuencyValues { get; set; }
        /// <summary>
        /// This starts at -1, as IdSchedule does, so an id that was never assigned is not confused
        /// with 0.
        /// </summary>
        public int IdFrecuencyType { get; set; } = -1;
        public int IdSchedule { get; set; } = -1;
        /// <summary>
        /// LastExecutionUTC and NextExecutionUTC are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LastExecutionUTC { get; set; }
        public DateTime NextExecutionUTC { get; set; }
        public bool Active { get; set; }
        public string Autorizacion { get; set; }
        public string Cerrado { get; set; }
        /// <summary>
        /// Being nullable, this has three states: true, false and not set.
        /// </summary>
        public bool? Consolidado { get; set; }
        public System.DateTime? CreacionF { get; set; }
        public System.DateTime? CreacionI { get; set; }
        public string culture { get; set; }
        public string CustomsNumber { get; set; }
        public System.DateTime? EndDateUTC { get; set; }
        public System.DateTime? EntradaF { get; set; }
        public System.DateTime? EntradaI { get; set; }
        public string Estatus { get; set; }
        public string FrecuencyDescription { get; set; }
        public string Frequency { get; set; }
        public string Operacion { get; set; }
        public System.DateTime? PagoF { get; set; }
        public System.DateTime? PagoI { get; set; }
        public string Parameters { get; set; }
        public string PatentNumber { get; set; }
        /// <summary>
        /// This is null until assigned, not an empty list, so callers must check before iterating.
        /// </summary>
        public System.Collections.Generic.IList<SupplyTrack.Objects.ScheduleParameters> ScheduleParameters { get; set; }
        public System.DateTime? StartDateUTC { get; set; }
        public string Time { get; set; }
        public string Validacion { get; set; }
    }
}
