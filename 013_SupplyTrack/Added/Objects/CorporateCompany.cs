// Written for the build: no first-commit file holds CorporateCompany; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CorporateCompany
    {
        public DateTime? CreationDate { get; set; }
        public string IdCompany { get; set; }
        public string IdCorporate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string ModifiedUser { get; set; }
    }
}
