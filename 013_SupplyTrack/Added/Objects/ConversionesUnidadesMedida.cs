// Written for the build: no first-commit file holds ConversionesUnidadesMedida; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ConversionesUnidadesMedida
    {
        public bool? Activo { get; set; }
        /// <summary>True when this conversion (or its inverse) goes from one unit to the other, or both are the same unit.</summary>
        public bool CanConvert(int idUnitFrom, int idUnitTo)
        {
            if (idUnitFrom == idUnitTo)
                return true;
            if (!Factor.HasValue || Factor.Value == 0)
                return false;
            return (IdUnidadOrigen == idUnitFrom && IdUnidadDestino == idUnitTo) || (IdUnidadOrigen == idUnitTo && IdUnidadDestino == idUnitFrom);
        }

        /// <summary>The quantity in the target unit: times Factor going origin to destination, divided by it the other way.</summary>
        public decimal Convert(int idUnitFrom, int idUnitTo, decimal quantity)
        {
            if (idUnitFrom == idUnitTo)
                return quantity;
            if (!CanConvert(idUnitFrom, idUnitTo))
                throw new InvalidOperationException("No conversion from unit " + idUnitFrom + " to unit " + idUnitTo);
            return IdUnidadOrigen == idUnitFrom ? quantity * Factor.Value : quantity / Factor.Value;
        }
        public decimal? Factor { get; set; }
        public int? IdConversion { get; set; }
        public int? IdParte { get; set; } = -1;
        public int? IdParteProveedor { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public int? IdUnidadDestino { get; set; } = -1;
        public int? IdUnidadOrigen { get; set; } = -1;
        public bool Modificable { get; set; }
        public int? IdCustomsBroker { get; set; }
        public bool IsDefault { get; set; }
        // a row of a conversion factors load (Pag_LoadFactorConversion's, PagLoadFactorConversionBySupplier's grids): the part, units and supplier as typed, the supplier found (-1: none)
        public string NumeroParteCompania { get; set; }
        public string UnidadOrigen { get; set; }
        public string UnidadDestino { get; set; }
        public string Proveedor { get; set; }
        public int IdSupplier { get; set; } = -1;
    }
}
