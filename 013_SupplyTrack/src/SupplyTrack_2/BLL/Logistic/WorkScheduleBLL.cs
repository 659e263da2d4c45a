/*
 * Manages work schedules per entity or location and year, together with their holiday dates.
 * Select is extended to load each schedule's holidays through a holiday DAL bound to the same
 * mapper. InsertUpdate builds on that Select to upsert the schedule for an entity, location and
 * year and to synchronize its holiday rows. genNextYear returns a copy of a schedule with its
 * holidays moved forward one year and an id marking it as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// SupplyTrack
    /// Class: WorkSchedule
    /// </summary>
    public class WorkScheduleBLL : GenericBLL<WorkSchedule, WorkScheduleDAL, int, WorkScheduleFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Login Information</param>
        public WorkScheduleBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Extends on base and adds workschedule holidays
        /// </summary>
        /// <param name="param">finder</param>
        /// <returns>list of worksheculde</returns>
        public override IList<WorkSchedule> Select(WorkScheduleFinder param)
        {
            // Runs one extra holiday query per schedule returned, so loading N schedules costs N +
            // 1 queries.
            IList<WorkSchedule> lstWorkSchedule = base.Select(param);

            foreach (WorkSchedule workschedule in lstWorkSchedule)
            {
                workschedule.WorkScheduleHolidays = SelectHolidays(workschedule.IdWorkSchedule);
            }

            return lstWorkSchedule;
        }

        /// <summary>
        /// Insert or Updates a Work Schedule.
        /// Validates if the schedule is new or editted.
        /// </summary>
        /// <param name="gen">schedule</param>
        /// <param name="year">year to modify</param>
        /// <returns>IdSchedule</returns>
        public int InsertUpdate(WorkSchedule gen, int year)
        {
            // year validated
            if (year < 0)
                throw new SupplyTrackValidationException("BLL288");

            // workschedule validate
            if (gen.IdEntity < 0 && gen.IdLocation < 0)
                throw new SupplyTrackValidationException("BLL289");

            // A schedule must carry at least one holiday; an empty list fails with BLL291 before
            // anything is read or written.
            if (gen.WorkScheduleHolidays.Count == 0)
                throw new SupplyTrackValidationException("BLL291");

            // The existing schedule is found by entity, location and year, not by IdWorkSchedule;
            // the overridden Select also loads its stored holidays.
            WorkScheduleFinder finder = new WorkScheduleFinder();
            finder.IdEntity = gen.IdEntity;
            finder.IdLocation = gen.IdLocation;
            finder.WorkScheduleYear = year;

            IList<WorkSchedule> lstExistSchedule = Select(finder);

            // Update Dao
            WorkScheduleHolidayDAL dao = new WorkScheduleHolidayDAL();
            // Holiday writes use this object's mapper, so they share its session with the schedule
            // update or insert.
            dao.Map = mapper;

            // update schedule
            if (lstExistSchedule.Count > 0)
            {
                // Takes the stored id so that Update and the holiday rows target the existing
                // schedule; if several match, only the first is used.
                gen.IdWorkSchedule = lstExistSchedule[0].IdWorkSchedule;

                Update(gen);

                // select holidays
                List<WorkScheduleHoliday> lstDbHolidays = (List<WorkScheduleHoliday>)SelectHolidays(gen.IdWorkSchedule);

                // remove new editted
                foreach (WorkScheduleHoliday holiday in gen.WorkScheduleHolidays)
                    lstDbHolidays.RemoveAll(wsh => wsh.Date == holiday.Date);

                // insert
                try
                {
                    // Every incoming holiday is inserted, including days already stored, and
                    // stored days that match an incoming date are kept out of deletion. For
                    // example, with stored days A and B and incoming days A and C, A and C are
                    // inserted and only B is deleted.
                    foreach (WorkScheduleHoliday holiday in gen.WorkScheduleHolidays)
                    {
                        holiday.IdWorkSchedule = gen.IdWorkSchedule;
                        dao.Insert(holiday);
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("Error- Tier:DAL;Location:WorkScheduleBLL.cs;Method:InsertUpdate;\n" + exc.Message);
                }

                // delete
                try
                {
                    foreach (WorkScheduleHoliday holiday in lstDbHolidays)
                    {
                        // Stored holidays absent from the incoming list are removed by physical
                        // delete, not by a logical flag.
                        dao.PhysicalDelete(holiday);
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("Error- Tier:DAL;Location:WorkScheduleBLL.cs;Method:InsertUpdate;\n" + exc.Message);
                }
            }
            else
            {
                // A new schedule gets its id from Insert, and that id is then stamped on each
                // holiday before it is saved.
                gen.IdWorkSchedule = Insert(gen);

                try
                {
                    foreach (WorkScheduleHoliday holiday in gen.WorkScheduleHolidays)
                    {
                        holiday.IdWorkSchedule = gen.IdWorkSchedule;
                        dao.Insert(holiday);
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("Error- Tier:DAL;Location:WorkScheduleBLL.cs;Method:InsertUpdate;\n" + exc.Message);
                }
            }


            return gen.IdWorkSchedule;
        }

        /// <summary>
        /// Generates next year of holidays
        /// Used in GUi form
        /// </summary>
        /// <param name="idWorkSchedule"></param>
        /// <returns></returns>
        public WorkSchedule genNextYear(int idWorkSchedule)
        {
            // Negative ids fail with BLL292, while 0 is accepted and simply looked up.
            if (idWorkSchedule < 0)
                throw new SupplyTrackValidationException("BLL292");


            try
            {
                WorkSchedule workschedule = new WorkSchedule();
                WorkScheduleFinder finder = new WorkScheduleFinder();
                finder.IdWorkSchedule = idWorkSchedule;
                IList<WorkSchedule> lstWorkSchedule = Select(finder);

                // If nothing matches, an empty WorkSchedule is returned. Otherwise the holidays,
                // already loaded by Select, are shifted one year by AddYears, which moves a leap
                // day to the last day of February.
                if (lstWorkSchedule.Count > 0)
                {
                    workschedule = lstWorkSchedule[0];

                    foreach (WorkScheduleHoliday holiday in workschedule.WorkScheduleHolidays)
                        holiday.Date = holiday.Date.AddYears(1);
                }

                // The -1 id marks the copy as unsaved, but InsertUpdate picks insert or update by
                // entity, location and year, not by this id.
                workschedule.IdWorkSchedule = -1;
                return workschedule;
            }
            catch (Exception exc)
            {
                // Failures, including those from Select, are rewrapped as a plain Exception that
                // carries only the message text.
                throw new Exception("Error- Tier:BLL;Location:WorkScheduleBLL.cs;Method:genNextYear;\n" + exc.Message);
            }

        }

        /// <summary>
        /// Selects year holidays
        /// </summary>
        /// <param name="idWorkSchedule">workschedule year id</param>
        /// <returns>list of holidays</returns>
        private IList<WorkScheduleHoliday> SelectHolidays(int idWorkSchedule)
        {
            // Holidays are queried by schedule id through a WorkScheduleFinder on this object's
            // mapper.
            WorkScheduleHolidayDAL dao = new WorkScheduleHolidayDAL();
            dao.Map = mapper;

            WorkScheduleFinder finder = new WorkScheduleFinder();
            finder.IdWorkSchedule = idWorkSchedule;
            return dao.Select(finder);
        }
    }
}
