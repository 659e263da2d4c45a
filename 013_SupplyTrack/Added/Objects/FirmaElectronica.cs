// Written for the build: no first-commit file holds FirmaElectronica; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FirmaElectronica
    {
        public string cadenaOriginal { get; set; }
        public string certificado { get; set; }
        public string firma { get; set; }
    }
}
