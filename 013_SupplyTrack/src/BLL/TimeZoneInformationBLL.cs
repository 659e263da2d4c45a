/*
 * Lists the system's time zones in a fixed order and finds one by its index. getZones enumerates
 * the zones, sorts them with the nested comparer by bias and then by display name, and copies them
 * into a list. GetByIndex rebuilds and re-sorts that list on every call and then scans it.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
#endregion Using
namespace SupplyTrack.BLL
{
	/// <summary>
	/// Description: Logic for TimeZoneInformation class.
	/// </summary>
    public class TimeZoneInformationBLL
    {

        #region private class
        /// <summary>
        /// Orders by Bias ascending and breaks ties by DisplayName; biases of 300 and 360 give -60,
        /// so the first sorts earlier. A null argument or an object of another type raises
        /// ArgumentException.
        /// </summary>
        private class TimeZoneComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                TimeZoneInformation first = x as TimeZoneInformation;
                TimeZoneInformation last = y as TimeZoneInformation;

                if (first == null || last == null)
                {
                    throw new ArgumentException("Parameter null or wrong type");
                }

                int compare = first.Bias - last.Bias;
                if (compare == 0)
                {
                    return first.DisplayName.CompareTo(last.DisplayName);
                }

                return compare;
            }
        }
        #endregion
        #region [Constructor]
        /// <summary>
        /// The login is accepted but not stored; the class holds no state.
        /// </summary>
        public TimeZoneInformationBLL(LoginInfo info)
            { }
        #endregion
    /// <summary>
    /// Returns all TimeZoneInformation Structure.
    /// </summary>
    public IList<SupplyTrack.Objects.TimeZoneInformation> getZones()
    {
        IList<SupplyTrack.Objects.TimeZoneInformation> zones = new List<SupplyTrack.Objects.TimeZoneInformation>();
        TimeZoneInformation[] times = TimeZoneInformation.EnumZones();
        Array.Sort(times, new TimeZoneComparer());
        foreach (TimeZoneInformation tim in times)
        {
            zones.Add(tim);
        }
        return zones;
    }

    /// <summary>
    /// Gets the time zone by its index.
    /// </summary>	
    public SupplyTrack.Objects.TimeZoneInformation GetByIndex(int Index)
    {
        IList<SupplyTrack.Objects.TimeZoneInformation> list = getZones();
        for (int index = 0; index < list.Count; index++)
        {
            // Matches the zone's own Index property, not its position in the sorted list; null is
            // returned when no zone matches.
            if (list[index].Index == Index)
            {
                return list[index];
            }
        }
        return null;
    }
	}
}
