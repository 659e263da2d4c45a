// Written for the build: no first-commit file holds AffidavitOrigin; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AffidavitOrigin
    {
        public int IdAffidavitOrigin { get; set; } = -1;
        public int? IdCompany { get; set; }
        public string Reference { get; set; }
    }
}
