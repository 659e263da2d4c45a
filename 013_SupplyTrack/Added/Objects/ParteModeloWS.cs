// Written for the build: no first-commit file holds ParteModeloWS; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ParteModeloWS
    {
        public string Compra { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public string Value { get; set; }
    }
}
