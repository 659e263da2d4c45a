// Written for the build: no first-commit file holds PackageSettingsFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The Id filters default to -1, except IdPackageSetting, which has no initializer and starts
    /// at 0.
    /// </summary>
    [Serializable]
    public class PackageSettingsFinder
    {
        public bool Active { get; set; }
        /// <summary>
        /// AscOrder and DesOrder, like GreatherThan and LowerThan, are separate flags, so both
        /// members of a pair can be true or false at once; the class itself does not hold them to
        /// one choice.
        /// </summary>
        public bool AscOrder { get; set; }
        public string Culture { get; set; }
        public bool DesOrder { get; set; }
        public bool GreatherThan { get; set; }
        public int IdCustomer { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int Level { get; set; }
        public bool LowerThan { get; set; }
        public bool MaxLevel { get; set; }
        public int NumberSetting { get; set; }
        public int IdPackageSetting { get; set; }
    }
}
