// Written for the build: no first-commit file holds DataMassLoading_TransferProofDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_TransferProofDetail
    {
        /// <summary>
        /// Every data field here is a plain string, so no length or format rule applies when a
        /// value is assigned.
        /// </summary>
        public string AduanaSeccion { get; set; }
        public string Destination { get; set; }
        public string Document { get; set; }
        public string FechaPedimento { get; set; }
        public string Folio { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0, so a row built with new reads -1 until a stored id
        /// is assigned.
        /// </summary>
        public int IdDataMassLoadingTransferProofDetail { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// IsValid and CanDeleted start false until something sets them.
        /// </summary>
        public bool IsValid { get; set; }
        public string Item { get; set; }
        public string LogMessage { get; set; }
        public string ModelNumber { get; set; }
        public string Patente { get; set; }
        public string Pedimento { get; set; }
        /// <summary>
        /// Quantity and FechaPedimento are strings, so the values stay as text here and no numeric
        /// or date check happens on assignment.
        /// </summary>
        public string Quantity { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// FillAll, LimitFillAll and StartFillAll are plain ints that start at 0.
        /// </summary>
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
