// Written for the build: no first-commit file holds InventoryReportsInventoryReport; its members are the ones its callers use,
// each an attribute of the InventoryReport element of the InventoryReports document (as WebServiceClass.GetDocumentNumber reads it).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class InventoryReportsInventoryReport
    {
        [System.Xml.Serialization.XmlAttribute]
        public decimal Amount { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Company { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public decimal Consignment { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Currency { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Description { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public bool IsTargetInventoryRecord { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string MaterialNumber { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string MaterialType { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public int Month { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public decimal Quantity { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string StorageLocation { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string UnitOfMeasurement { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public int Year { get; set; }
    }
}
