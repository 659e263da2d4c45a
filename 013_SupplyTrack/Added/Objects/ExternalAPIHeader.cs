// Written for the build: no first-commit file holds ExternalAPIHeader; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ExternalAPIHeader
    {
        public int IdExternalAPI { get; set; } = -1;
        public string Name { get; set; }
        public string Prefix { get; set; }
        public string Value { get; set; }
    }
}
