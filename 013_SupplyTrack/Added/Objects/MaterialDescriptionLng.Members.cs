// Written for the build: the members of MaterialDescriptionLng that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class MaterialDescriptionLng
    {
        public string Description { get; set; }
    }
}
