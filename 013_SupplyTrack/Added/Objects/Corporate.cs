// Written for the build: no first-commit file holds Corporate; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Corporate
    {
        public int IdCorporate { get; set; } = -1;
        public bool Active { get; set; }
        public string CorporateName { get; set; }
        public string CorporateNumber { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
    }
}
