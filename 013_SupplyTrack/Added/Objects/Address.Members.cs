// Written for the build: the members of Address that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Address
    {
        public string Ext_No { get; set; }
        public string Int_No { get; set; }
    }
}
