// Written for the build: no first-commit file holds DTSMeasurementUnit; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DTSMeasurementUnit
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdMeasurementUnit { get; set; } = -1;
    }
}
