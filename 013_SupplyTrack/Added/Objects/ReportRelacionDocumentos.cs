// Written for the build: no first-commit file holds ReportRelacionDocumentos; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReportRelacionDocumentos
    {
        public int _IdListDoc { get; set; }
        public System.Data.DataSet GenerateDataSource(int p0) { throw new NotImplementedException(); }
        public object GenerateParameters() { throw new NotImplementedException(); }
        public int IdListDoc { get; set; } = -1;
        public string ReportVirtualPath { get; set; }
    }
}
