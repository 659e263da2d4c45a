// Written for the build: no first-commit file holds DynamicActorsFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DynamicActorsFinder
    {
        public string Culture { get; set; }
        public string DisplayName { get; set; }
        public int? IdDocumentType { get; set; } = -1;
        public int IdDynamicActor { get; set; } = -1;
        public bool IsDynamicRecipient { get; set; }
        public int IdDocument { get; set; } = -1;
        public int? IdSupplierCustomer { get; set; }
        public int IdMilestoneConfig { get; set; } = -1;
    }
}
