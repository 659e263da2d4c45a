using System;
using Brimelor.Shared.ORM.DataAccess;

namespace InventoryEngine.Shared.Communication.Synchronization
{
    /// <summary>
    /// Defines the properties of a syncable object
    /// </summary>
    public interface SyncObject : ServiceObject
    {
        /// <summary>
        /// Version number of the object
        /// </summary>
        long ObjectVersion { get; set; }
        /// <summary>
        /// Date of the object change
        /// </summary>
        DateTime? ObjectDate { get; set; }
        /// <summary>
        /// Description of the sync object
        /// </summary>
        string ObjectDescription { get; set; }
        /// <summary>
        /// Guid of the syncable object
        /// </summary>
        Guid ObjectGuid { get; }
        /// <summary>
        /// Type of the object
        /// </summary>
        string ObjectType { get; }
        /// <summary>
        /// Idcompany where the object belongs to
        /// </summary>
        Guid IdCompany { get; }
        /// <summary>
        /// Access to the company object where the syncable object belongs to
        /// </summary>
        [NotSelect]
        SyncCompany OwnCompany { get; set; }
    }
}
