// Written for the build: no first-commit file holds AttachedFileFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AttachedFileFinder
    {
        public string Culture { get; set; }
        public string DatabaseBinaryFileName { get; set; }
        public int? DocumentID { get; set; }
        public Brimelor.Shared.Enums.DocumentGeneralType DocumentType { get; set; }
        public string documentType_String { get; set; }
        public int? IdAttachmentType { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public int idImportExportForm { get; set; }
        public string Contenedor { get; set; }
        public DateTime FechaFactura { get; set; }
        public int? IdFactura { get; set; }
        public bool YMSDetail { get; set; }
    }
}
