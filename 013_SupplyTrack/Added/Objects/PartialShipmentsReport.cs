// Written for the build: no first-commit file holds PartialShipmentsReport; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartialShipmentsReport
    {
        public object GeneratePreparedReport(SupplyTrack.Tools.ReportFormat p0) { throw new NotImplementedException(); }
        public int IdPartialShipment { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
    }
}
