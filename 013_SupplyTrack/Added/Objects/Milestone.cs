// Written for the build: no first-commit file holds Milestone; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Milestone
    {
        public string Description { get; set; }
        public string DocumentNumber { get; set; }
        public bool Exception { get; set; }
        public DateTime ExecutionDate { get; set; }
        public int? IdConfirmation { get; set; }
        public int IdDocumentReference { get; set; } = -1;
        public int? IdException { get; set; }
        public int IdMilestoneConfig { get; set; } = -1;
        public string MilestoneCode { get; set; }
        public string Status { get; set; }
        public string Notes { get; set; }
        public int IdMilestone { get; set; } = -1;
        /// <summary>Supplier or customer the milestone is for (MilestoneBLL.CreateMilestone).</summary>
        public int? IdSupplierCustomerTarget { get; set; }
        /// <summary>Login of who is responsible for the milestone (MilestoneBLL.CreateMilestone).</summary>
        public string Responsible { get; set; }
        /// <summary>True when a manual business event created the milestone.</summary>
        public bool Manual { get; set; }
        /// <summary>True while the milestone still has to be sent to the Brimelor web service (MilestoneBLL.UpdateMilestone).</summary>
        public bool PendingSynchronization { get; set; }
    }
}
