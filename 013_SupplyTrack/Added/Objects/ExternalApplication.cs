// Written for the build: no first-commit file holds ExternalApplication; its members are the ones its callers use. Its table (module 25) is
// named after the class, as ExternalApplicationDAL's object queries and commands map it; the id is its key, given by the database.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ExternalApplication
    {
        [Brimelor.Shared.ORM.DataAccess.PrimaryKey, Brimelor.Shared.ORM.DataAccess.NotInsert]
        public int IdExternalApplication { get; set; } = -1;
        public string SymmetricKey { get; set; }
        public bool Active { get; set; }
        public string ApplicationID { get; set; }
        public string ApplicationName { get; set; }
        public DateTime? EndDateUTC { get; set; }
        public DateTime? StartDateUTC { get; set; }
    }
}
