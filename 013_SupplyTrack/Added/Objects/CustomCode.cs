// Written for the build: no first-commit file holds CustomCode; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomCode
    {
        public int IdCatalogo { get; set; } = -1;
        public int IdCodigo { get; set; }
    }
}
