// Written for the build: no first-commit file holds CustomQuery; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomQuery
    {
        public string Content { get; set; }
        public string LoginUpdateData { get; set; }
        public string tableAlias { get; set; }
        public string tableName { get; set; }
        public string UpdatedData { get; set; }
    }
}
