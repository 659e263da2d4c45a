// Written for the build: no first-commit file holds ExternalUser; its members are the ones its callers use.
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
        public int IdExternalUser { get; set; }
        public DateTime? StartDateUTC { get; set; }
        public string UserName { get; set; }
    }
}
