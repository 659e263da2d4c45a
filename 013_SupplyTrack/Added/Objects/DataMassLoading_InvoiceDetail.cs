// Written for the build: no first-commit file holds DataMassLoading_InvoiceDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row as settable properties with no behaviour of its own. [Serializable]
    /// lets formatters that honour that attribute persist it, which works because every property
    /// type here is itself serializable.
    /// </summary>
    [Serializable]
    public class DataMassLoading_InvoiceDetail
    {
        public string Accesorios { get; set; }
        public string BlockCTM { get; set; }
        public string Brand { get; set; }
        public string Bulks { get; set; }
        /// <summary>
        /// CantidadUMC and CantidadUMP are non-nullable decimals, so a value never assigned reads
        /// 0m and cannot be told from an explicit zero. Importe, Rate, Total and ValorAgregado are
        /// decimal? and stay null instead.
        /// </summary>
        public decimal CantidadUMC { get; set; }
        public decimal CantidadUMP { get; set; }
        public string CountryOfOrigin { get; set; }
        /// <summary>
        /// Quantities, weights and percentages such as this one are kept as text, so any arithmetic
        /// needs a parse. decimal.Parse follows the current culture: "1,5" gives 1.5 under a
        /// comma-decimal culture but 15 under the invariant culture.
        /// </summary>
        public string CurrentQuantity { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionEN { get; set; }
        public string DescripcionMaterial { get; set; }
        public string EntidadClienteProveedor { get; set; }
        public DateTime? FechaRelease { get; set; }
        public string FraccionArancelaria { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than the int default of 0, so an instance nobody has
        /// assigned still reports -1.
        /// </summary>
        public int IdDataMassLoading_FacturaDetalle { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// decimal keeps its scale, so 12.50m and 12.5m compare equal yet print as "12.50" and
        /// "12.5".
        /// </summary>
        public decimal? Importe { get; set; }
        public int Impuestos { get; set; }
        public bool IsValid { get; set; }
        public int Item { get; set; }
        /// <summary>
        /// ItemOrden is int? and can be null, while Item is a plain int that reads 0 until
        /// assigned.
        /// </summary>
        public int? ItemOrden { get; set; }
        public string LogMessage { get; set; }
        public string Model { get; set; }
        public string NetWeight { get; set; }
        public string NumeroDeTitulo { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroMaterial { get; set; }
        public string NumeroOrden { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public string NumeroRelease { get; set; }
        public string NumerosSerie { get; set; }
        public string PackagePercentWeight { get; set; }
        public string PackageType { get; set; }
        public string PIN { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal? Rate { get; set; }
        public string ReferenceNumber { get; set; }
        public string ReleaseReference { get; set; }
        public string Sello { get; set; }
        public string SubModel { get; set; }
        public decimal? Total { get; set; }
        public string TotalWeight { get; set; }
        public string UbicacionClinteProveedor { get; set; }
        public string UMC { get; set; }
        public string UMP { get; set; }
        public string UMT { get; set; }
        public decimal? ValorAgregado { get; set; }
        public string ValorAgregadoUnitario { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
