// Written for the build: the members of SupplierPunctuation that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class SupplierPunctuation
    {
        public static string CauseName { get; set; }
    }
}
