// Written for the build: no first-commit file holds LandedCostYearFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LandedCostYearFinder
    {
        public decimal CostoxUnidad { get; set; }
        public string Culture { get; set; }
        public int IdCompany { get; set; }
        public int IdLocation { get; set; }
        public int IdPart { get; set; }
        public int IdSupplier { get; set; }
        public decimal TotalParts { get; set; }
        public int Year { get; set; }
    }
}
