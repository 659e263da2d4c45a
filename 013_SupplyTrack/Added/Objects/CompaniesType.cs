// Written for the build: no first-commit file holds CompaniesType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CompaniesType
    {
        public List<XmlV2Class.Transaction.Company> Company2 { get; set; }
    }
}
