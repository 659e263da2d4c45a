// Written for the build: no first-commit file holds CatInvoiceType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatInvoiceType : Catalog
    {
        public string Code { get; set; }
    }
}
