namespace InventoryEngine.Shared.Communication
{
    /// <summary>
    /// Enumeration to describe types of service.
    /// <remarks>The services are used for communication between the server and client.</remarks>
    /// </summary>
    public enum ServiceType
    {
        /// <summary>
        /// Not a valid service.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// For testing purpouse.
        /// </summary>
        Test = 1,
        /// <summary>
        /// For powered syncing.
        /// </summary>
        DataSynchronization = 2,
        /// <summary>
        /// For getting company list with no sessions.
        /// </summary>
        CompanySynchronization = 3,
        /// <summary>
        /// Notify to the server that the user needs to use the Admin window.
        /// </summary>
        SyncWindowOpen = 4,
        /// <summary>
        /// Notify to the server that the user don't needs anymore to use the Admin window.
        /// </summary>
        SyncWindowClose = 5,
        /// <summary>
        /// Reconciliation results sent back through a synchronization window.
        /// </summary>
        Reconciliation = 6,
        /// <summary>
        /// Sends the companies of the master files to the client.
        /// </summary>
        SendMasterFileSynchronizationCompany = 7
    }
}
