// Written for the build: no first-commit file holds TypeLicense; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TypeLicense
    {
        public string strDescription_ { get; set; }
        public int intIdCode_ { get; set; } = -1;
    }
}
