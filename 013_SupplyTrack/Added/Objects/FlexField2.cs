// Written for the build: no first-commit file holds FlexField2; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FlexField2
    {
        public string Class2 { get; set; }
        public string FieldName { get; set; }
        public List<object> Resource { get; set; }
    }
}
