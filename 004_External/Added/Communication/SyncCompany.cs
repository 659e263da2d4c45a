using System;
using Brimelor.Shared.ORM.DataAccess;

namespace InventoryEngine.Shared.Communication.Synchronization
{
    /// <summary>
    /// A company as synchronized to the engine's clients; DischargeMode tells how its inventory is discharged
    /// ('C' by company, 'R' by RFC, see EngineDischargeModeType).
    /// </summary>
    [Serializable]
    public class SyncCompany : SyncObject
    {
        public long ObjectVersion { get; set; }
        public DateTime? ObjectDate { get; set; }
        public string ObjectDescription { get; set; }
        public Guid ObjectGuid { get; set; }
        public Guid IdCompany { get; set; }
        public char DischargeMode { get; set; }

        public string ObjectType
        {
            get { return "Company"; }
        }

        [NotSelect]
        public SyncCompany OwnCompany { get; set; }
    }
}
