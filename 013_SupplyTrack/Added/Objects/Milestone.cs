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
    }
}
