// Written for the build: no first-commit file holds Petitioner; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Petitioner
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdPetitioner { get; set; } = -1;
        public string Name { get; set; }
    }
}
