// Written for the build: the base of the catalog finders that src/SupplyTrack/Web/Forms/Pag_SearchSaleInvoice.aspx.cs
// uses to set the annex type on a CatalogFinder ("Finder finderAnnexType = finder; finderAnnexType.Type = "S";").
// CatalogFinder (Added/Objects/Finders.cs) derives from it and takes its Type from here.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Finder
    {
        /// <summary>The type filter of the search (e.g. the annex type "S" that Pag_SearchSaleInvoice sets).</summary>
        public string Type { get; set; } = string.Empty;
    }
}
