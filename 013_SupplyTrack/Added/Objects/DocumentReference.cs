// Written for the build: no first-commit file holds DocumentReference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentReference
    {
        public SupplyTrack.Objects.DocumentInfo DocumentInfo { get; set; }
        public Brimelor.Shared.Enums.DocumentGeneralType DocumentType { get; set; }
        public int? IdDocument { get; set; }
        public int IdDocumentReference { get; set; } = -1;
    }
}
