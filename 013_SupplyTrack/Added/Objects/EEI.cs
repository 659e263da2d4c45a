// Written for the build: no first-commit file holds EEI; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Every member except the two ids is a string, so dates such as EstimatedDateofExport and the
    /// indicator flags are kept as text, with no parsing or checking here; [Serializable] lets the
    /// runtime serializer copy the whole object, which works because each member is a string or an
    /// int.
    /// </summary>
    [Serializable]
    public class EEI
    {
        public string BatchControlNumber { get; set; }
        public string BatchID { get; set; }
        public string CarrierID { get; set; }
        public string CarrierName { get; set; }
        public string CountryOfUltimateDestiantion { get; set; }
        public string EntryNumber { get; set; }
        public string EquipmentNumber { get; set; }
        public string EstimatedDateofExport { get; set; }
        public string FilingOptionIndicator { get; set; }
        public string ForeignTradeZoneIdentifier { get; set; }
        public string HazardousMaterialIndicator { get; set; }
        /// <summary>
        /// IdCompany and IdEEI start at -1 rather than the int default of 0, so an object whose ids
        /// were never assigned reads -1 for both.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdEEI { get; set; } = -1;
        public string InbondCode { get; set; }
        public string InternalTransactionNumber { get; set; }
        public string MarksandNumbers { get; set; }
        public string MessageType { get; set; }
        public string ModeofTransportation { get; set; }
        public string PortofExportation { get; set; }
        public string PortofUnlading { get; set; }
        public string Receiver { get; set; }
        public string RelatedCompanyIndicator { get; set; }
        public string RoutedExportTransaction { get; set; }
        public string SealNumber { get; set; }
        public string Sender { get; set; }
        public string ShipmentFilingActionRequest { get; set; }
        public string ShipmentReferenceNumber { get; set; }
        public string TransportationReferenceNumber { get; set; }
        public string USStateofOriginCode { get; set; }
        public string VesselName { get; set; }
        /// <summary>
        /// XML is one more string alongside the separate fields, and nothing here keeps it in step
        /// with them.
        /// </summary>
        public string XML { get; set; }
    }
}
