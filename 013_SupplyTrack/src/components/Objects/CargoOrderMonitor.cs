/*
 * Holds one cargo order's summary: office, carrier, customer, total and pending bulks, gross
 * weight in kilograms and in pounds, an optional departure date and a final destination, with
 * IdCargoOrder as the KeyProperty key. Each property stores and returns the assigned value as is.
 */
using System;

namespace SupplyTrack.Objects
{
    public class CargoOrderMonitor:Generic
    {
        /// <summary>
        /// The -1 and the empty string mark an order whose id and number were never assigned.
        /// </summary>
        protected int idCargoOrder = -1;
        protected string cargoOrderNumber = string.Empty;
        private string office;
        private string carrier;
        private string customer;
        private int totalBulks;
        private int pendingBulks;
        private decimal grossWeightKg;
        /// <summary>
        /// Kept apart from the kilogram weight; nothing converts between the two, so both must be
        /// assigned.
        /// </summary>
        private decimal grossWeightLb;
        /// <summary>
        /// Nullable, so a missing departure date reads as null.
        /// </summary>
        private DateTime? departureDate;
        private string finalDestination;

        public string Office { get => office; set => office = value; }
        public string Carrier { get => carrier; set => carrier = value; }
        public string Customer { get => customer; set => customer = value; }
        public int TotalBulks { get => totalBulks; set => totalBulks = value; }
        public int PendingBulks { get => pendingBulks; set => pendingBulks = value; }
        public decimal GrossWeightKg { get => grossWeightKg; set => grossWeightKg = value; }
        public decimal GrossWeightLb { get => grossWeightLb; set => grossWeightLb = value; }
        public DateTime? DepartureDate { get => departureDate; set => departureDate = value; }
        public string FinalDestination { get => finalDestination; set => finalDestination = value; }

        /// <summary>
        /// Key Property
        /// </summary>
        [KeyProperty]
        public int IdCargoOrder
        {
            get { return idCargoOrder; }
            set { idCargoOrder = value; }
        }
        public string CargoOrderNumber
        {
            get { return cargoOrderNumber; }
            set { cargoOrderNumber = value; }
        }
    }
}
