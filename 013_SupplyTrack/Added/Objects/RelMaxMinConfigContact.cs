// Written for the build: no first-commit file holds RelMaxMinConfigContact; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelMaxMinConfigContact
    {
        public int IdRelMaxMinConfigLocation { get; set; } = -1;
        public string Login { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
    }
}
