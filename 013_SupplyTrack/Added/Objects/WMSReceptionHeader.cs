// Written for the build: no first-commit file holds WMSReceptionHeader; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMSReceptionHeader
    {
        public List<object> Comments { get; set; }
        public SupplyTrack.Objects.WSV2.Entity Company { get; set; }
        public List<object> CustomsBroker { get; set; }
        public DateTime? Date { get; set; }
        public List<XmlV2Class.WMS_Reception.AttachedDocument> File { get; set; }
        public string ImportExportNumber { get; set; }
        public SupplyTrack.Objects.WMSReceptionHeaderItems Items { get; set; }
        public DateTime? PaymentDate { get; set; }
        public SupplyTrack.Objects.CompanyLocation ReceptionLocation { get; set; }
        public string WMSReceptionNumber { get; set; }
    }
}
