// Written for the build: no first-commit file holds ReportRemesa; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReportRemesa
    {
        public System.Data.DataSet GenerateDataSource() { throw new NotImplementedException(); }
        public object GenerateParameters() { throw new NotImplementedException(); }
        public int IdRemesa { get; set; } = -1;
        public string ReportVirtualPath { get; set; }
    }
}
