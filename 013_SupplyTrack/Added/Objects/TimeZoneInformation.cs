// Written for the build: no first-commit file holds TimeZoneInformation; its members are the ones its callers use.
// The time zones of this machine (TimeZoneInfo), each with a stable Index (its place in the system list) and the
// Windows-style Bias (minutes to add to local time to get UTC).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TimeZoneInformation
    {
        private readonly TimeZoneInfo zone;

        private TimeZoneInformation(TimeZoneInfo zone, int index)
        {
            this.zone = zone;
            Index = index;
        }

        public int Bias { get { return -(int)zone.BaseUtcOffset.TotalMinutes; } }
        public string DisplayName { get { return zone.DisplayName; } }
        public int Index { get; private set; }

        public static TimeZoneInformation[] EnumZones()
        {
            ReadOnlyCollection<TimeZoneInfo> zones = TimeZoneInfo.GetSystemTimeZones();
            TimeZoneInformation[] result = new TimeZoneInformation[zones.Count];
            for (int i = 0; i < zones.Count; i++)
                result[i] = new TimeZoneInformation(zones[i], i);
            return result;
        }

        /// <summary>The zone of this machine (the first listed with its id or, failing that, with its offset).</summary>
        public static TimeZoneInformation CurrentTimeZone
        {
            get
            {
                TimeZoneInformation[] zones = EnumZones();
                foreach (TimeZoneInformation z in zones)
                    if (z.zone.Id == TimeZoneInfo.Local.Id) return z;
                foreach (TimeZoneInformation z in zones)
                    if (z.zone.BaseUtcOffset == TimeZoneInfo.Local.BaseUtcOffset) return z;
                return new TimeZoneInformation(TimeZoneInfo.Local, -1);
            }
        }

        public DateTime FromUniversalTime(DateTime utc)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Unspecified), zone);
        }

        public DateTime ToUniversalTime(DateTime local)
        {
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), zone);
        }
    }
}
