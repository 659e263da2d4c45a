// Written for the build: no first-commit file holds TaxFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TaxFinder
    {
        public bool Default { get; set; }
        public int IdFacturaDetalle { get; set; } = -1;
        public int IdFacturaDetalleServicio { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdLocationCustomer { get; set; } = -1;
        public int IdLocationSupplier { get; set; } = -1;
        public int IdTax { get; set; } = -1;
        public decimal Rate { get; set; }
        public string Name { get; set; }
    }
}
