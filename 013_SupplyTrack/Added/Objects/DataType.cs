// Written for the build: no first-commit file holds DataType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataType
    {
        public string ParameterType { get; set; }
        public string Value { get; set; }
    }
}
