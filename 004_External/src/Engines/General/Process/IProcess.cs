using System;

namespace InventoryEngine.Shared.Tools
{
    /// <summary>
    /// Process interface.
    /// In charge of running a cancellable process.
    /// <seealso cref="System.IDisposable">IDisposable</seealso>
    /// </summary>
    public interface IProcess: IDisposable
    {
        /// <summary>
        /// Starts the process.
        /// </summary>
        void Start(Logger logger);

        /// <summary>
        /// Cancels the process.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Check if the process is running.
        /// </summary>
        /// <returns>true to in case is running, otherwise false</returns>
        bool IsRunning();
        
        /// <summary>
        /// Check if the process has been canceled.
        /// </summary>
        /// <returns>true in case the process has been canceled, otherwise false.</returns>
        bool IsCanceled();
        
        /// <summary>
        /// Compute the percentage of process done.
        /// </summary>
        /// <returns>The process percentage completed.</returns>
        int ComputePercentage();

        /// <summary>
        /// Compute the process status.
        /// </summary>
        /// <returns>The process status.</returns>
        string ComputeStatus();
    }
}
