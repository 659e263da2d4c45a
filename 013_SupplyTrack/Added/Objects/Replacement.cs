// Written for the build: no first-commit file holds Replacement; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Replacement
    {
        public string DefaultValue { get; set; }
        public string HTMLCode { get; set; }
        public string Placeholder { get; set; }
        public string PresetValue { get; set; }
        public string Description { get; set; }
        public bool Exception { get; set; }
    }
}
