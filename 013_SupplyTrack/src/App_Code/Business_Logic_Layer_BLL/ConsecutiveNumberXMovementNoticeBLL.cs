/*
 * Hands out consecutive numbers per patent number that restart each day, with one stored row per
 * patent holding the last number issued and its day. GetConsecutiveNumber reads that row, computes
 * the next number, writes it back and then returns it. Days are compared through GetDayOfYear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using System.Data.Sql;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    class ConsecutiveNumberXMovementNoticeBLL : GenericBLL<ConsecutiveNumberXMovementNotice, ConsecutiveNumberXMovementNoticeDAL, int, ConsecutiveNumberXMovementNotice>
    {
        public ConsecutiveNumberXMovementNoticeBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// With no row yet, one is inserted starting at 1. With more than one row, neither branch
        /// runs, nothing is written, and the number of a newly constructed object is returned.
        /// </summary>
        public int GetConsecutiveNumber(Int32 intPatentNumber)
        {
            ConsecutiveNumberXMovementNotice objFinder = new ConsecutiveNumberXMovementNotice();
            objFinder.PatentNumber = intPatentNumber;
            IList<ConsecutiveNumberXMovementNotice> list = this.Select(objFinder);
            ConsecutiveNumberXMovementNotice obj = new ConsecutiveNumberXMovementNotice();
            if (list.Count == 0)
            {
                obj.PatentNumber = intPatentNumber;
                obj.ConsecutiveNumber = 1;
                obj.JulianoDay = this.GetDayOfYear();
                this.Insert(obj);
            }
            else if (list.Count == 1)
            {
                obj = list[0];

                int currentDay = this.GetDayOfYear();

                if (obj.ConsecutiveNumberStarting == null)
                {
                    if (obj.JulianoDay == currentDay)
                    {
                        obj.ConsecutiveNumber = obj.ConsecutiveNumber + 1;
                        // Without a configured start, numbers run from 1 to 999, and after 999 the
                        // same day begins again at 1.
                        if (obj.ConsecutiveNumber > 999)
                        {
                            obj.ConsecutiveNumber = 1;
                        }
                    }
                    else
                    {
                        obj.JulianoDay = currentDay;
                        obj.ConsecutiveNumber = 1;
                    }
                }
                else
                {
                    if (obj.JulianoDay == currentDay)
                    {
                        // For example, with a start of 500 and an end of 600 on the same day, a
                        // stored 120 jumps to 500 and a stored 500 becomes 501. A stored 600 gives
                        // 601, which exceeds the end and throws before Update, so the row stays
                        // unchanged.
                        if (obj.ConsecutiveNumber >= (int)obj.ConsecutiveNumberStarting)
                            obj.ConsecutiveNumber = obj.ConsecutiveNumber + 1;
                        else
                            obj.ConsecutiveNumber = (int)obj.ConsecutiveNumberStarting;
                        if (obj.ConsecutiveNumber > obj.ConsecutiveNumberEnding)
                            throw new Exception(Resources.Errors.ConsecutiveNumberError);
                    }
                    else
                    {
                        // On a new day, the count restarts at the range's start.
                        obj.JulianoDay = currentDay;
                        obj.ConsecutiveNumber = (int)obj.ConsecutiveNumberStarting;
                    }
                }
                this.Update(obj);
            }
            return obj.ConsecutiveNumber;
        }
        /// <summary>
        /// Returns the JulianCalendar day of year for the current local time. Only equality with
        /// the stored value matters, so any change of day resets the count.
        /// </summary>
        private int GetDayOfYear()
        {
            System.Globalization.JulianCalendar myCal = new System.Globalization.JulianCalendar();
            int intReturn = myCal.GetDayOfYear(DateTime.Now);
            return intReturn;
        }

        public IList<ConsecutiveNumberXMovementNotice> SelectConsecutiveNumberMovementNoticeByIdPatente(int IdPatente)
        {
            ConsecutiveNumberXMovementNoticeDAL dal = new ConsecutiveNumberXMovementNoticeDAL();
            return dal.SelectConsecutiveNumberMovementNoticeByIdPatente(IdPatente);
        }

        public void UpdateConsecutiveNumberXMovementNoticeStarEnd(ConsecutiveNumberXMovementNotice obj)
        {
            ConsecutiveNumberXMovementNoticeDAL dal = new ConsecutiveNumberXMovementNoticeDAL();
            dal.UpdateConsecutiveNumberXMovementNoticeStarEnd(obj);
        }
    }
}
