// Written for the build: no first-commit file holds GLOSAFilesLoadedItemDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GLOSAFilesLoadedItemDetail
    {
        public string DetailTypeCode { get; set; }
        public string ErrorMessage { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public string FieldValue { get; set; }
        public int IdFileItem { get; set; } = -1;
        public int RegisterIndex { get; set; }
    }
}
