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
        public string CreatedBy { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public int IdCustomQuery { get; set; }
        public string LoginCreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>When the query was last saved (Pag_CustomQuery's grid).</summary>
        public DateTime ModifiedDate { get; set; }
        public int indexTable { get; set; }
        public System.Data.DataTable table { get; set; }
    }
}
