// Written for the build: no first-commit file holds Tracking; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Tracking
    {
        public DateTime Date { get; set; }
        public string Destination { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdTracking { get; set; } = -1;
        public int IdTransportCompany { get; set; } = -1;
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Origin { get; set; }
        public string Receiver { get; set; }
        public string Sender { get; set; }
        public string Status { get; set; }
        public string WayBillNumber { get; set; }
    }
}
