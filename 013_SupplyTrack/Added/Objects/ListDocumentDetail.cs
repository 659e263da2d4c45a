// Written for the build: no first-commit file holds ListDocumentDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ListDocumentDetail
    {
        public int IdListDocument { get; set; }
        public int IdPrepedimento { get; set; }
        public int? IdContainer { get; set; }
        public int? IdFactura { get; set; }
    }
}
