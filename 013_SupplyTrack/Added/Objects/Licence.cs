// Written for the build: no first-commit file holds Licence; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Licence
    {
        /// <summary>The Level code a licence row holds for a level (BASIC, ADVANCED, PREMIER, ELITE); null for None.</summary>
        public static string GetLevelString(SupplyTrack.Objects.LicenseLevel level)
        {
            return level == LicenseLevel.None ? null : level.ToString().ToUpperInvariant();
        }
        public string Level { get; set; }
        public string ServiceNumber { get; set; }
    }
}
