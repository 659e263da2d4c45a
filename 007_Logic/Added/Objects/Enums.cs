// Written for the build: enumerations the callers in 007 and 013 use, with the members they name.
namespace SupplyTrack.Objects
{
    /// <summary>Kind of an entity, by its one-letter code.</summary>
    public enum EntityObjectType : ushort
    {
        Unknown = 0,
        Customer = 'C',
        Earth = 'E',
        Order = 'O',
    }

}

namespace SupplyTrack.Enums
{
    /// <summary>State of a background process (task, mass loading, file). Finished is 6, as GetBalanceStatus reads it.</summary>
    public enum ProcessStatusType
    {
        Unknown, Pending, Queue, Running, InProgress, Processing, Finished, PAUSED, ProcessPaused, Stopping, Stopped, Stoped, STOPPED,
        ProcessStopped, Detenido, ForceStop, ForceFullStop, Kill, InStruck, Cancel, CANCEL, ToCancel, Canceling, Cancelling, Canceled,
        CANCELED, Cancelled, CANCELLED, Cancelado, Complete, COMPLETE, Completed, Completado, Paused, FINISHED, FinalizedSuccessfully,
        SuccesfullyFinished, Successful, Processed, PROCESSED, FileProcessed, Incompleted, Aborted, Error, ERROR, Failed, Failure,
        Deleted, Enabled, Inactivo, Suspended, PendingForApproval, DataMassLoading,
    }

    /// <summary>Categories of the dashboard transactions.</summary>
    public enum TransactionCategory
    {
        Unknown, contacts, deliveredOrders, exceptions, factories, pendingOrders, shippingOrders,
    }
}
