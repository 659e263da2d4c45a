// Written for the build: no first-commit file holds CatMeasureUnit; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatMeasureUnit : Catalog
    {
        public string Type { get; set; }
    }
}
