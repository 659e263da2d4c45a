// Written for the build: no first-commit file holds BusinessEvent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BusinessEvent
    {
        // the columns of Pag_NotificationConfiguration's grid: whether the event has notifications, its document type's name
        public bool HasNotification { get; set; }
        public string DocumentType { get; set; }
        public bool Active { get; set; }
        public string EventCode { get; set; }
        public int IdBusinessEvent { get; set; } = -1;
        public int? IdDocumentType { get; set; } = -1;
        public int IdMilestoneConfig { get; set; } = -1;
        public bool Manual { get; set; }
        // general event codes looked up by GetBusinessEventbyCode (no caller names one yet)
        public enum EventGeneralCode { }
        public string Description { get; set; }
        public string EventClass { get; set; }
        public string Name { get; set; }
    }
}
