using System;

namespace InventoryEngine.Shared.Communication.Reconciliation
{
    /// <summary>
    /// Asks the server to open a synchronization window, in which the client's reconciliation results are sent back.
    /// </summary>
    [Serializable]
    public class SyncWindowOpenRequest : ServiceObject
    {
    }

    [Serializable]
    public class SyncWindowOpenResponse : ServiceObject
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public Guid WindowGuid { get; set; }
    }

    /// <summary>
    /// Closes the window: the results follow it in the request stream.
    /// </summary>
    [Serializable]
    public class SyncWindowCloseRequest : ServiceObject
    {
        public Guid WindowGuid { get; set; }
    }

    [Serializable]
    public class SyncWindowCloseResponse : ServiceObject
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public bool IsClosed { get; set; }
    }

    /// <summary>
    /// Asks for the versions the server applied in a window instead of closing it.
    /// </summary>
    [Serializable]
    public class SyncObjectVersionRequest : ServiceObject
    {
    }

    [Serializable]
    public class SyncObjectVersionResponse : ServiceObject
    {
        public bool Success { get; set; }
    }
}
