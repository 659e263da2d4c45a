// Written for the build: no first-commit file holds CountryPortCode; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CountryPortCode
    {
        public int Code { get; set; }
        public int IdCity { get; set; } = -1;
        public int IdCountryPortCode { get; set; } = -1;
        public string CodeCity { get; set; }
    }
}
