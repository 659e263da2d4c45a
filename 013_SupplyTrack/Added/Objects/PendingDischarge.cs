// Written for the build: no first-commit file holds PendingDischarge; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PendingDischarge
    {
        public DateTime CreateDate { get; set; }
        public DateTime FinishDate { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdProcessStatusType { get; set; } = -1;
        public string Message { get; set; }
        public string Origin { get; set; }
        public DateTime StartDate { get; set; }
        public string UpdateUser { get; set; }
    }
}
