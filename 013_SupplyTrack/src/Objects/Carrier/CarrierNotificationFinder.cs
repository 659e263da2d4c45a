/*
 * Holds search criteria for carrier notifications: company, optional carrier, culture and a day
 * count. The fields start as idCompany 0, idCarrier null, culture null and notificationDays -1,
 * and the empty constructor leaves them that way.
 */
using System;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
	/// <summary>
    /// Carrier Notifications Finder Path: Objects/Carrier/CarrierNotificationFinder.cs
    /// </summary>
    public class CarrierNotificationFinder
    {
        protected int idCompany;
        public int NotificationDays
        {
            get { return notificationDays; }
            set { notificationDays = value; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        protected Nullable<int> idCarrier = null;
        public Nullable<int> IdCarrier
        {
            get { return idCarrier; }
            set { idCarrier = value; }
        }

        protected string culture;
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        /// <summary>
        /// Declared after its property but initialised to -1 before the constructor body runs, so a
        /// new finder reports -1 until it is set.
        /// </summary>
        protected int notificationDays = -1;

        public CarrierNotificationFinder()
		{

		}

    }
}
