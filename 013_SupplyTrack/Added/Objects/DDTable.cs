// Written for the build: no first-commit file holds DDTable; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DDTable
    {
        public object DisplayName { get; set; }
        public int IdDDTable { get; set; } = -1;
        public string ManipulationCode { get; set; }
        public string PrivateCode { get; set; }
        public string PublicCode { get; set; }
    }
}
