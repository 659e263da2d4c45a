// Written for the build: no first-commit file holds CatCurrency; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatCurrency : Catalog
    {
        public bool Active { get; set; } = true;    // a new currency is active (LoadXML sets the document's)
        public string CodigoISO2 { get; set; }
        public string CodigoISO3 { get; set; }
        public decimal Factor { get; set; }
        public string CodigoISONum { get; set; }
    }
}
