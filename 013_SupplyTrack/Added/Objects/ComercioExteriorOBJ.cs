// Written for the build: no first-commit file holds ComercioExteriorOBJ; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked [Serializable] so runtime serializers can copy its auto-property backing fields;
    /// every member is a plain value type or string, so nothing else needs marking.
    /// </summary>
    [Serializable]
    public class ComercioExteriorOBJ
    {
        public bool CertificadoOrigen { get; set; }
        public string ClaveDePedimento { get; set; }
        public int IdComercioExterior { get; set; }
        /// <summary>
        /// Nullable, unlike the int IdComercioExterior, so the record can hold no invoice id at
        /// all.
        /// </summary>
        public int? IdFactura { get; set; }
        public string Incoterm { get; set; }
        public string MotivoTraslado { get; set; }
        public string NumCertificadoOrigen { get; set; }
        public string NumeroExportadorConfiable { get; set; }
        public string Observaciones { get; set; }
        public bool Subdivision { get; set; }
        /// <summary>
        /// Decimal, like TotalUSD, so rate and amount keep exact base-10 digits.
        /// </summary>
        public decimal TipoCambioUSD { get; set; }
        public string TipoOperacion { get; set; }
        public decimal TotalUSD { get; set; }
        public string Version { get; set; }
    }
}
