// Written for the build: the members of ConsumptionOrder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ConsumptionOrder
    {
        public int IdCompanyModelCountryOfOrigin { get; set; } = -1;
        public int IdCompanyPartCountryOfOrigin { get; set; } = -1;
        public int IdDischarge { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdMaterialStructureActual { get; set; } = -1;
        public bool Used { get; set; }
    }
}
