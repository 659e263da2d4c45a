// Written for the build: no first-commit file holds RuleItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RuleItem
    {
        public string ConstraintCode { get; set; }
        public int IdAttachmentType { get; set; } = -1;
        public int? IdHeadIdentifier { get; set; }
        public int? IdImportExportFormCode { get; set; }
        public int? IdItemIdentifier { get; set; }
        public int? IdOperationType { get; set; }
        public int? IdParentItem { get; set; }
        public int IdRuleItem { get; set; } = -1;
        public int? IdTransportType { get; set; }
        public bool Validate(SupplyTrack.Objects.RuleInput p0, SupplyTrack.Objects.RuleOutput p1) { throw new NotImplementedException(); }
    }
}
