// Written for the build: no first-commit file holds CollectionHelper; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public static class CollectionHelper
    {
        public static System.Data.DataTable ConvertTo(IList<SupplyTrack.Objects.ActiveSupplier> p0) { throw new NotImplementedException(); }
    }
}
