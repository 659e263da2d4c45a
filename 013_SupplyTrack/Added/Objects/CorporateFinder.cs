// Written for the build: no first-commit file holds CorporateFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CorporateFinder
    {
        public string CompanyNumber { get; set; }
        public string RazonSocial { get; set; }
        public int Active { get; set; }
        public string CorporateName { get; set; }
        public string CorporateNumber { get; set; }
    }
}
