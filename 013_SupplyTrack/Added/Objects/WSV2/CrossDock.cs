// Written for the build: no first-commit file holds CrossDock; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    /// <summary>
    /// Describes one cross-dock record: scalar header fields, nested Entity, Location, PackageType
    /// and TransportType objects, and the CrossDockItem lines; CrossDocks holds a single one of
    /// these. Date is a string, so no date format is enforced here, and Bundles, PackingList and
    /// ReShipped default to 0 and false when not set.
    /// </summary>
    [Serializable]
    public class CrossDock
    {
        public int Bundles { get; set; }
        public SupplyTrack.Objects.WSV2.Entity Company { get; set; }
        /// <summary>
        /// This array has no XmlElement attribute, so XmlSerializer writes it as a CrossDockItem
        /// wrapper element holding one CrossDockItem element per line, unlike the renglon
        /// containers.
        /// </summary>
        public SupplyTrack.Objects.WSV2.CrossDockItem[] CrossDockItem { get; set; }
        public SupplyTrack.Objects.WSV2.Entity Customer { get; set; }
        public string Date { get; set; }
        public string Driver { get; set; }
        public string DriverLicense { get; set; }
        public string EntryNumber { get; set; }
        public string ITN { get; set; }
        public SupplyTrack.Objects.WSV2.Location Location { get; set; }
        public string Number { get; set; }
        public SupplyTrack.Objects.WSV2.PackageType PackageType { get; set; }
        public bool PackingList { get; set; }
        public string PRONumber { get; set; }
        public string Remarks { get; set; }
        public bool ReShipped { get; set; }
        public string Status { get; set; }
        public string TipoOperacion { get; set; }
        public string TrackingNumber { get; set; }
        public SupplyTrack.Objects.WSV2.Entity TransportSupplier { get; set; }
        public SupplyTrack.Objects.WSV2.TransportType TransportType { get; set; }
        public string TruckNumber { get; set; }
    }
}
