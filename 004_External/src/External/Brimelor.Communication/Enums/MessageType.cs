namespace InventoryEngine.Shared.Tools
{
    #region MessageType
    /// <summary>
    /// Enumeration that describes different message type.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// No message type.
        /// </summary>
        None = 'N',
        /// <summary>
        /// Success message type.
        /// </summary>
        Success = 'S',
        /// <summary>
        /// Information message type.
        /// </summary>
        Information = 'I',
        /// <summary>
        /// Warning message type.
        /// </summary>
        Warning = 'W',
        /// <summary>
        /// Error message type.
        /// </summary>
        Error = 'E',
        /// <summary>
        /// Debug message type.
        /// </summary>
        Debug = 'D'
    }
    #endregion
}
