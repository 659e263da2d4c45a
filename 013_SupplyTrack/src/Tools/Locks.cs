/*
 * Holds process-wide lock objects for separate critical sections. Each field is a distinct static
 * readonly instance, so every caller shares the same monitor per field, and locking one never
 * blocks another.
 */
namespace SupplyTrack.Tools
{
    /// <summary>
    /// Shared lock objects used to synchronize critical sections
    /// </summary>
    public static class Locks
    {
        public static readonly object WSTransferLock = new object();
        public static readonly object DMLLock = new object();
        public static readonly object ProcessingFilesLock = new object();
        public static readonly object ConsecutiveNumberSAAIM3FileLock = new object();
        public static readonly object ConsecutiveNumberPaymentRequisitionFileLock = new object();
        public static readonly object UserLock = new object();
        public static readonly object InvoiceLock = new object();
    }
}
