/*
 * Reads and writes Schedule records. It derives from GenericDAL but sets no statement names in its
 * constructor, and instead calls each Schedule statement by its own id through the inherited
 * mapper field. Every method first takes the shared mapper from Mapper.Instance() if the field is
 * still null.
 */
using System;
using System.Collections.Generic;
using BrimelorD.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ScheduleDAL : GenericDAL<SupplyTrack.Objects.Schedule, Int32, SupplyTrack.Objects.Schedule>
    {
        public ScheduleDAL()
        {
 
        }
        public Int32 InsertSchedule(Schedule objSchedule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The insert statement must return its key as a boxed Int32, because the unboxing cast
            // throws on null or on another numeric type.
            return (Int32)mapper.Insert("InsertSchedule", objSchedule);
        }
        public Schedule SelectSchedule(Int32 IdSchedule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the row for IdSchedule; the cast repeats the generic type and changes
            // nothing.
            return (Schedule)mapper.QueryForObject<Schedule>("SelectSchedule", IdSchedule);
        }
        public IList<Schedule> SelectAllSchedule(Schedule objSchedule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (IList<Schedule>)mapper.QueryForList<Schedule>("SelectAllSchedule", objSchedule);
        }
        public void UpdateSchedule(Schedule objSchedule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateSchedule", objSchedule);
        }

        public IList<Schedule> SelectScheduledPending()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Passes a null parameter object, so the statement selects pending schedules with no
            // filter from the caller.
            return (IList<Schedule>)mapper.QueryForList<Schedule>("SelectScheduledPending", null);
        }
        /// <summary>
        /// Sends the whole Schedule, so the statement reads the key and the new values from
        /// whichever properties it maps.
        /// </summary>
        public void UpdtNextExecution(Schedule objSchedule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdtNextExecution", objSchedule);
        }
    }
}
