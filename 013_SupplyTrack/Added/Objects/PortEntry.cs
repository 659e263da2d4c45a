// Written for the build: no first-commit file holds PortEntry; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PortEntry
    {
        public DateTime? ArrivalDate { get; set; }
        public DateTime CreationDate { get; set; }
        public string GeneralComments { get; set; }
        public int? IdCompany { get; set; }
        public int? IdPortEntry { get; set; }
        public string IdReceivedBy { get; set; }
        public int? IdShipmentTrafico { get; set; }
        public string MaterialDescription { get; set; }
        public string MaterialQtyDiscr { get; set; }
        public string Number { get; set; }
        public string Reference { get; set; }
        public System.DateTime ModifiedDate { get; set; }
    }
}
