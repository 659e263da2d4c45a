// Written for the build: no first-commit file holds AuditXDocumentType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AuditXDocumentType
    {
        public DateTime? CreatedDate { get; set; }
        public string Culture { get; set; }
        public string DatabaseBinaryFileName { get; set; }
        public int IdAuditXDocumentType { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int? IdDocumentReference { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public System.DateTime ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
        public string ReceivedBy { get; set; }
    }
}
