// Written for the build: no first-commit file holds DDColumn; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DDColumn
    {
        public bool CanUpdate { get; set; }
        public DDColumnType DataType { get; set; }
        public object DisplayName { get; set; }
        public int IdDDColumn { get; set; } = -1;
        public int IdDDTable { get; set; } = -1;
        public bool IsPrimaryKey { get; set; }
        public string ManipulationCode { get; set; }
        public string PrivateCode { get; set; }
        public string PublicCode { get; set; }
    }
}
