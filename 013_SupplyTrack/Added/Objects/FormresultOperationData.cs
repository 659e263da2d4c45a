// Written for the build: no first-commit file holds FormresultOperationData; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FormresultOperationData
    {
        public string Description { get; set; }
        public string DocumentNumber { get; set; }
        public int? IdOperationData { get; set; }
        public DateTime LockDate { get; set; }
        public string ModelNumber { get; set; }
        public decimal PUM { get; set; }
        public decimal Qty { get; set; }
        public string Requirement { get; set; }
        public bool StatusOperationData { get; set; }
    }
}
