// Written for the build: no first-commit file holds PartidaError; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartidaError
    {
        public int ErrorCode { get; set; }
        public string Factura { get; set; }
        public string Item { get; set; }
        public string Secciones { get; set; }
    }
}
