// Written for the build: no first-commit file holds ExternalUser; its members are the ones its callers use. Its table (module 25) is
// named after the class, as ExternalApplicationDAL's object queries and commands map it; the id is its key, given by the database.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ExternalUser
    {
        public string IdUser { get; set; }
        public string AccessCode { get; set; }
        public bool Active { get; set; }
        public DateTime? EndDateUTC { get; set; }
        public int? IdExternalApplication { get; set; }
        [Brimelor.Shared.ORM.DataAccess.PrimaryKey, Brimelor.Shared.ORM.DataAccess.NotInsert]
        public int IdExternalUser { get; set; }
        public DateTime? StartDateUTC { get; set; }
        public string UserName { get; set; }
    }
}
