// Written for the build: no first-commit file holds FlexFieldsType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FlexFieldsType
    {
        public List<SupplyTrack.Objects.FlexField2> FlexField4 { get; set; }
    }
}
