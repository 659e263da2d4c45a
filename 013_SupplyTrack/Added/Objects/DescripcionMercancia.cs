// Written for the build: no first-commit file holds DescripcionMercancia; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DescripcionMercancia
    {
        public string marca { get; set; }
        public string modelo { get; set; }
        public string numeroSerie { get; set; }
        public string subModelo { get; set; }
    }
}
