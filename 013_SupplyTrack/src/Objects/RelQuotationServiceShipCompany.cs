/*
 * Serializable row that links an IdQuotationService to an IdShipCompany, keyed by
 * IdRelQuotationShipCompany. All three auto-properties start at 0, not -1.
 */
using System;
using SupplyTrack.DAL;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelQuotationServiceShipCompany
    {
        [KeyProperty]
        public int IdRelQuotationShipCompany { get; set; }
        public int IdQuotationService { get; set; }
        public int IdShipCompany { get; set; }
    }
}
