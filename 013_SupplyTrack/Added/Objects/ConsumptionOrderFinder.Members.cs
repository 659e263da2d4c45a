// Written for the build: the members of ConsumptionOrderFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ConsumptionOrderFinder
    {
        public int IdCompanyModelCountryOfOrigin { get; set; } = -1;
        public int IdConsumptionOrder { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public char Origin { get; set; }
        public decimal ProductQuantity { get; set; }
        public string SalesOrderNumber { get; set; }
        public bool Used { get; set; }
    }
}
