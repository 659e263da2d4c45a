// Written for the build: no first-commit file holds DataMassLoading_TransferProofSettling; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_TransferProofSettling
    {
        /// <summary>
        /// Automatic is a string rather than a bool, so any text can be stored and nothing here
        /// limits it to two states.
        /// </summary>
        public string Automatic { get; set; }
        public string Folio { get; set; }
        /// <summary>
        /// Like IdProcessingFile, this id starts at -1 rather than 0, so an instance reads -1 until
        /// a value is assigned.
        /// </summary>
        public int IdDataMassLoadingTransferProofSettling { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string InvoiceItem { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsValid { get; set; }
        public string Item { get; set; }
        public string LogMessage { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// Quantity is held as text, so turning it into a number is left to whoever reads it.
        /// </summary>
        public string Quantity { get; set; }
        public string ReferenceNumber { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
