// Written for the build: the members of CatCountry that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class CatCountry
    {
        public string KeyProperty { get; set; }
    }
}
