// Written for the build: no first-commit file holds DocumentAudited; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentAudited
    {
        public string DisplayName { get; set; }
        public string DocumentName { get; set; }
        public int IdAttachmentType { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public int IdAuditXDocumentType { get; set; }
        public System.DateTime ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
    }
}
