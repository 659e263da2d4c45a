// Written for the build: no first-commit file holds PartialShipmentDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Only IdDetalleFactura and IdPartialShipment default to -1; IdDetallePrepedimento,
    /// IdPartialShipmentDetail, IdPrepedimento, IdRemesa, IdRemesaDetail and IdUMT2 start at 0.
    /// </summary>
    [Serializable]
    public class PartialShipmentDetail
    {
        /// <summary>
        /// The three Cantidad amounts are doubles while GrossWeight and Value are decimals, and C#
        /// has no implicit conversion between double and decimal, so arithmetic that mixes them
        /// needs a cast. For example, CantidadUMC * Value only compiles when written as
        /// (decimal)CantidadUMC * Value.
        /// </summary>
        public double CantidadUMC { get; set; }
        public double CantidadUMT { get; set; }
        public double CantidadUMT2 { get; set; }
        public string CUM { get; set; }
        public string Descripcion { get; set; }
        public string ECCN { get; set; }
        public string FraccionArancelaria { get; set; }
        public decimal GrossWeight { get; set; }
        public string HTSDescription { get; set; }
        public int IdDetalleFactura { get; set; } = -1;
        public int IdPartialShipment { get; set; } = -1;
        public int Item { get; set; }
        public string LicenseCode { get; set; }
        public string LicenseNumber { get; set; }
        /// <summary>
        /// LicenseValue is an int, unlike the decimal Value below it.
        /// </summary>
        public int LicenseValue { get; set; }
        public string Marks { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroParte { get; set; }
        public string OriginIndicator { get; set; }
        public string UMT { get; set; }
        public string UMT2 { get; set; }
        public decimal Value { get; set; }
        /// <summary>
        /// Active starts false on a new detail.
        /// </summary>
        public bool Active { get; set; }
        public int IdDetallePrepedimento { get; set; }
        public int IdPartialShipmentDetail { get; set; }
        public int IdPrepedimento { get; set; }
        public int IdRemesa { get; set; }
        public int IdRemesaDetail { get; set; }
        public int IdUMT2 { get; set; }
        public string NumeroPedimento { get; set; }
    }
}
