// Written for the build: no first-commit file holds DynamicActors; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DynamicActors
    {
        public string CodeEnum { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public static string DynamicActorsCodes { get; set; }
        public int IdDynamicActor { get; set; } = -1;
    }
}
