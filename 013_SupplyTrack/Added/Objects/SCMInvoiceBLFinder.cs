// Written for the build: no first-commit file holds SCMInvoiceBLFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SCMInvoiceBLFinder
    {
        public string BlNumber { get; set; }
        public string CarrierNumber { get; set; }
        public bool? ExtraCharges { get; set; }
        public DateTime? FinalDateBL { get; set; }
        public int? IdCarrier { get; set; }
        public int IdCompany { get; set; }
        public DateTime? InitialDateBL { get; set; }
        public string LogisticRouteNumber { get; set; }
        public string SCMInvoiceNumber { get; set; }
        public string StatusIndicator { get; set; }
    }
}
