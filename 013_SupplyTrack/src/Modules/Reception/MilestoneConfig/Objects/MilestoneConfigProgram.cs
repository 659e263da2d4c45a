/*
 * Describes a milestone rule that links a source milestone config to a target one with a time
 * offset, given either as hours after the source or as hours before a delivery date. Description
 * builds display text from a resource template. It fills the #TIME# token with getTime's rendering
 * of whichever offset is set and, for the after-source case, the #SOURCE# token with
 * ConfigSourceString. getInterval turns an hour amount into a TimeSpan for callers. The class is
 * marked Serializable, and its ids start at -1 until assigned.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
	/// This class represents the properties and operations required by an MilestoneConfigProgram to operate correctly.
	/// </summary>
    [Serializable]
    public class MilestoneConfigProgram : Generic
    {
        #region Getters and Setters
        public int IdMilestoneConfigProgram
        {
            get { return idMilestoneConfigProgram; }
            set { idMilestoneConfigProgram = value; }
        }

        public int IdMilestoneConfigTarget
        {
            get { return idMilestoneConfigTarget; }
            set { idMilestoneConfigTarget = value; }
        }

        public Nullable<decimal> HoursAfterAmount
        {
            get { return hoursAfterAmount; }
            set { hoursAfterAmount = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public int IdMilestoneConfigSource
        {
            get { return idMilestoneConfigSource; }
            set { idMilestoneConfigSource = value; }
        }

        public Nullable<decimal> HoursBeforeDeliveryDate
        {
            get { return hoursBeforeDeliveryDate; }
            set { hoursBeforeDeliveryDate = value; }
        }

        public string ConfigTargetString
        {
            get
            {
                return configTargetString;
            }

            set
            {
                configTargetString = value;
            }
        }


        public string ConfigSourceString
        {
            get
            {
                return configSourceString;
            }

            set
            {
                configSourceString = value;
            }
        }

        public string Description
        {
            // HoursAfterAmount wins when both offsets are set, so HoursBeforeDeliveryDate is used
            // only when the first is null; with neither set, the Unknown resource text is
            // returned.
            get
            {
                if (HoursAfterAmount.HasValue)
                    return Resources.SupplyTrack.TimeAfterSource.Replace("#TIME#", getTime(HoursAfterAmount.Value))
                                                                .Replace("#SOURCE#", configSourceString);
                else if (HoursBeforeDeliveryDate.HasValue)
                    return Resources.SupplyTrack.TimeBeforeDocument.Replace("#TIME#", getTime(HoursBeforeDeliveryDate.Value));
                else
                    return Resources.SupplyTrack.Unknown;
            }
        }
        #endregion

        #region Private and Protected

        /// <summary>
        /// Picks the units by size: up to and including one hour gives minutes and seconds, under
        /// 24 hours gives hours and minutes, and 24 or more gives days and hours; every part is
        /// truncated, not rounded.
        /// </summary>
        private static string getTime(decimal hours)
        {
            string t = string.Empty;
            if (hours <= 1)
            {
                // For 0.755 hours this is 45.3 minutes, giving 45 minutes, then 0.3 × 60 = 18
                // seconds; an input of exactly 1 lands here as 60 minutes and 0 seconds, and 0
                // gives 0 and 0.
                decimal minutos = hours * 60;
                int iMinutos = decimal.ToInt32(decimal.Truncate(minutos));
                decimal segundos = (minutos - iMinutos) * 60;
                int iSegundos = decimal.ToInt32(decimal.Truncate(segundos));
                return Resources.SupplyTrack.MinutesAndSeconds.Replace("#MIN#", iMinutos.ToString())
                                                              .Replace("#SEG#", iSegundos.ToString());
            }
            else if (hours < 24)
            {
                int iHoras = decimal.ToInt32(decimal.Truncate(hours));
                // decimal.ToInt32 drops the fraction, so 2.51 hours gives 2 hours and 30 minutes,
                // because 30.6 is truncated.
                int iMinutos = decimal.ToInt32((hours - iHoras) * 60);
                return Resources.SupplyTrack.HoursAndMinutes.Replace("#HR#", iHoras.ToString())
                                                           .Replace("#MIN#", iMinutos.ToString());
            }
            else
            {
                // For 49.9 hours, 49.9 / 24 ≈ 2.08 gives 2 days and 49.9 % 24 = 1.9 gives 1 hour;
                // leftover minutes are not shown.
                int iDias = decimal.ToInt32(decimal.Truncate(hours / 24));
                int iHoras = decimal.ToInt32(decimal.Truncate(hours % 24));
                return Resources.SupplyTrack.DaysAndHours.Replace("#DAYS#", iDias.ToString())
                                                        .Replace("#HR#", iHoras.ToString());
            }

        }

        /// <summary>
        /// Builds whole hours and truncated minutes with zero seconds; 2.5 gives 2:30:00, and 30
        /// gives 30 hours, which TimeSpan keeps as 1 day 6 hours.
        /// </summary>
        public static TimeSpan getInterval(decimal hours)
        {
            int iHoras = decimal.ToInt32(decimal.Truncate(hours));
            int iMinutos = decimal.ToInt32((hours - iHoras) * 60);
            TimeSpan t = new TimeSpan(iHoras, iMinutos, 0);

            return t;
        }

        protected int idMilestoneConfigProgram = -1;
        protected int idMilestoneConfigTarget = -1;
        protected Nullable<decimal> hoursAfterAmount = null;
        protected bool active = false;
        protected int idMilestoneConfigSource = -1;
        protected Nullable<decimal> hoursBeforeDeliveryDate = null;
        protected string configTargetString = string.Empty;
        protected string configSourceString = string.Empty;
        #endregion

    }
}
