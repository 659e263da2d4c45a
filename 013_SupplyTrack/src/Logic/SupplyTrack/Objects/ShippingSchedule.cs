using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using System.Collections;

namespace SupplyTrack.Objects
{
    public class ShippingScheduleComparer : IComparer<ShippingSchedule>
    {
        public int Compare(ShippingSchedule x, ShippingSchedule y)
        {
            if (x == null || y == null)
                throw new ArgumentNullException("The ShippingSchedule can't be null");

            TimeSpan xTime = new TimeSpan(int.Parse(x.StartTimeStr.Substring(0, 2)), int.Parse(x.StartTimeStr.Substring(3, 2)), 0);
            TimeSpan yTime = new TimeSpan(int.Parse(y.StartTimeStr.Substring(0, 2)), int.Parse(y.StartTimeStr.Substring(3, 2)), 0);

            return xTime.CompareTo(yTime);
        }
    }

    [Serializable]
    [SupplyTrackTable("ST_ShippingSchedule")]
    public class ShippingSchedule : Generic
    {
        protected int idShippingSchedule = -1;
        protected int idRelMaxMinConfigLocation = -1;
        protected DateTime startTime = new DateTime();
        protected DateTime endTime = new DateTime();


        protected bool mon = false;
        protected bool tue = false;
        protected bool wed = false;
        protected bool thu = false;
        protected bool fri = false;
        protected bool sat = false;
        protected bool sun = false;

        protected string endTimeStr = string.Empty;
        protected string startTimeStr = string.Empty;
        protected string supplierCustomer = string.Empty;
        protected string partModel = string.Empty;
        protected string originLocation = string.Empty;
        protected string destinationLocation = string.Empty;





        /// <summary>
        /// Gets or Sets the DestinationLocation value
        /// </summary>
        public string DestinationLocation
        {
            get { return destinationLocation; }
            set { destinationLocation = value; }
        }
        /// <summary>
        /// Gets or Sets the OriginLocation value
        /// </summary>
        public string OriginLocation
        {
            get { return originLocation; }
            set { originLocation = value; }
        }

        /// <summary>
        /// Gets or Sets the PartModel value
        /// </summary>
        public string PartModel
        {
            get { return partModel; }
            set { partModel = value; }
        }

        /// <summary>
        /// Gets or Sets the SupplierCustomer value
        /// </summary>
        public string SupplierCustomer
        {
            get { return supplierCustomer; }
            set { supplierCustomer = value; }
        }

        /// <summary>
        /// Gets or Sets the StartTimeStr value
        /// </summary>
        public string StartTimeStr
        {
            get { return startTimeStr; }
            set { startTimeStr = value; }
        }



        /// <summary>
        /// Gets or Sets the WED value
        /// </summary>
        public bool Wed
        {
            get { return wed; }
            set { wed = value; }
        }

        /// <summary>
        /// Gets or Sets the THU value
        /// </summary>
        public bool Thu
        {
            get { return thu; }
            set { thu = value; }
        }

        /// <summary>
        /// Gets or Sets the FRI value
        /// </summary>
        public bool Fri
        {
            get { return fri; }
            set { fri = value; }
        }

        /// <summary>
        /// Gets or Sets the SAT value
        /// </summary>
        public bool Sat
        {
            get { return sat; }
            set { sat = value; }
        }

        /// <summary>
        /// Gets or Sets the SUN value
        /// </summary>
        public bool Sun
        {
            get { return sun; }
            set { sun = value; }
        }

        /// <summary>
        /// Gets or Sets the TUE value
        /// </summary>
        public bool Tue
        {
            get { return tue; }
            set { tue = value; }
        }

        /// <summary>
        /// Gets or Sets the MON value
        /// </summary>
        public bool Mon
        {
            get { return mon; }
            set { mon = value; }
        }


        /// <summary>
        /// Gets or Sets the EndTimeStr value
        /// </summary>
        public string EndTimeStr
        {
            get { return endTimeStr; }
            set { endTimeStr = value; }
        }



        /// <summary>
        /// Gets or Sets the EndTime value
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// Gets or Sets the StartTime value
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }


        /// <summary>
        /// Gets or Sets the IdRelMaxMinConfigLocation value
        /// </summary>
        public int IdRelMaxMinConfigLocation
        {
            get { return idRelMaxMinConfigLocation > 0 ? idRelMaxMinConfigLocation : -1; }
            set { idRelMaxMinConfigLocation = value; }
        }

        /// <summary>
        /// Gets or Sets the IdShippingSchedule value
        /// </summary>
        [KeyProperty]
        public int IdShippingSchedule
        {
            get { return idShippingSchedule > 0 ? idShippingSchedule : -1; }
            set { idShippingSchedule = value; }
        }


    }
}
