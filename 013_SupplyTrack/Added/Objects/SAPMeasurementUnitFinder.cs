// Written for the build: no first-commit file holds SAPMeasurementUnitFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SAPMeasurementUnitFinder
    {
        public string Code { get; set; }
        public int IdCompany { get; set; } = -1;
    }
}
