using System;
using InventoryEngine.Shared.Communication.Synchronization;

namespace InventoryEngine.Shared.Communication.Actions
{
    /// <summary>
    /// The version one side holds of a synced object: the client sends its versions so the server sends only what changed,
    /// and the server answers a closed window with the versions it applied.
    /// </summary>
    [Serializable]
    public class ProcessVersion : ServiceObject
    {
        public Guid ObjectGuid { get; set; }
        public string ObjectType { get; set; }
        public long ObjectVersion { get; set; }
    }

    /// <summary>
    /// Tells the client to delete a synced object the server no longer holds.
    /// </summary>
    [Serializable]
    public class DestroyObject : SyncObjectBase, SyncObject
    {
        /// <summary>The type of the object to delete (also as the SyncObject's type).</summary>
        public new string ObjectType { get; set; }
    }
}
