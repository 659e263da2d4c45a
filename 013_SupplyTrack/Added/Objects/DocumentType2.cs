// Written for the build: no first-commit file holds DocumentType2; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentType2
    {
        public List<SupplyTrack.Objects.FieldsEnableRoulesType> FieldsEnableRoules { get; set; }
        public string Type2 { get; set; }
    }
}
