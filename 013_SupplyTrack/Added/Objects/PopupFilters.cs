// Written for the build: no first-commit file holds PopupFilters; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PopupFilters
    {
        public int? IdCompany { get; set; }
        public int? IdPurchaseOrder { get; set; }
        public int? IdSupplier { get; set; }
        public int? IdTransportDocument { get; set; }
        public string LoginUser { get; set; }
        public PopupFilterMode Mode { get; set; }
        public string NotDelivered { get; set; }
    }
}
