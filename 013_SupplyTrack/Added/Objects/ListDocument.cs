// Written for the build: no first-commit file holds ListDocument; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked serializable so the whole record, with each auto-property's backing field, can go
    /// through runtime serialization.
    /// </summary>
    [Serializable]
    public class ListDocument
    {
        public string Folio { get; set; }
        public string Clearance { get; set; }
        public int IdAduana { get; set; }
        /// <summary>
        /// Nullable, unlike IdAduana and IdPatente, so a document with no carrier holds null rather
        /// than 0.
        /// </summary>
        public int? IdCarrier { get; set; }
        public int IdListDocument { get; set; }
        public int IdPatente { get; set; }
        public string NumeroPedimento { get; set; }
        /// <summary>
        /// A char that reads '\0' when never set, while ReleaseDate and ModifiedDate stay null
        /// until assigned.
        /// </summary>
        public char OperationType { get; set; }
        public System.DateTime? ReleaseDate { get; set; }
        public string CAAT { get; set; }
        public string Carrier { get; set; }
        public int IdCompany { get; set; }
        public int IdContainer { get; set; }
        public int IdPrepedimento { get; set; }
        public string Login { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }
}
