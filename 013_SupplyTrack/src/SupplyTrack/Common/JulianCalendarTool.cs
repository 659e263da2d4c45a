/*
 * Returns the day of the year, from 1 to 366, as given by DateTime.DayOfYear; for example, the
 * first of February gives 32.
 */
using System;
using System.Data.SqlClient;

namespace SupplyTrack.Tools
{
    public class JulianCalendarTool
    {
        public static int GetDayOfYear(DateTime date)
        {
            return date.DayOfYear;
        }
    }
}
