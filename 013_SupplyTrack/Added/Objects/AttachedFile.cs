// Written for the build: no first-commit file holds AttachedFile; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A plain holder of values. None of its properties check or derive anything, so paired fields
    /// are not kept in step with each other.
    /// </summary>
    [Serializable]
    public class AttachedFile
    {
        public bool Active { get; set; }
        public string AttachedType_String { get; set; }
        public string CadenaOriginal { get; set; }
        public string Code { get; set; }
        public string DatabaseBinaryFileName { get; set; }
        public string Description { get; set; }
        public int DocumentID { get; set; }
        public string DocumentString { get; set; }
        public string DocumentType_String { get; set; }
        public string eDocument { get; set; }
        public string EnumeratedKey { get; set; }
        /// <summary>
        /// FileGUID, a string, and gFileGuid, a Guid, are set separately; setting one does not
        /// change the other.
        /// </summary>
        public string FileGUID { get; set; }
        public string FileName { get; set; }
        public System.Guid gFileGuid { get; set; }
        /// <summary>
        /// The id fields start at -1 on a new instance instead of the int default 0.
        /// </summary>
        public int IdAttachedFile { get; set; } = -1;
        public int IdAttachmentType { get; set; } = -1;
        public int IdDocumentReference { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public string NumeroOperacion { get; set; }
        public string RFCDigitalizacionVUCEM { get; set; }
        /// <summary>
        /// Nullable, so "not set" can be told apart from any status value; HasDigitalization, by
        /// contrast, is a plain int that starts at 0.
        /// </summary>
        public int? StatusDigitalization { get; set; }
        public string TipoDigitalizacionVUCEM { get; set; }
        public string UserDigitalization { get; set; }
        public DateTime? DigitalizationDate { get; set; }
        /// <summary>
        /// DocumentNumber and NumeroDocumento are two separate properties, and neither is filled
        /// from the other.
        /// </summary>
        public string DocumentNumber { get; set; }
        public string FileType { get; set; }
        public int HasDigitalization { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime? eDocumentDate { get; set; }
    }
}
