// Written for the build: no first-commit file holds PartsInfo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartsInfo
    {
        public int? IdDefaultRoute { get; set; }
        public bool IsMatch(SupplyTrack.Objects.ParteModelo p0) { throw new NotImplementedException(); }
    }
}
