// Written for the build: no first-commit file holds clsObtenDS; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class clsObtenDS
    {
        public object executeScalarFunction(string p0, string p1, int p2, int p3, int p4) { throw new NotImplementedException(); }
        public System.Data.DataSet LeerSPEnDataSet(string p0, string p1, object[] p2) { throw new NotImplementedException(); }
    }
}
