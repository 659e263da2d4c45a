// Written for the build: no first-commit file holds InventoryReports; its members are the ones its callers use; the
// InventoryReport elements stand directly under the InventoryReports root (InventoryReport web service).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("InventoryReports", Namespace = "")]
    public class InventoryReports
    {
        [System.Xml.Serialization.XmlElement("InventoryReport")]
        public SupplyTrack.Objects.WSV2.InventoryReportsInventoryReport[] InventoryReport { get; set; }
    }
}
