// Written for the build: no first-commit file holds ReporteManifestacionValorDetalle; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReporteManifestacionValorDetalle
    {
        public object GeneratePreparedReport(SupplyTrack.Tools.ReportFormat p0) { throw new NotImplementedException(); }
    }
}
