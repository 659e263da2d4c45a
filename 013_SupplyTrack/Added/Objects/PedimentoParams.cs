// Written for the build: no first-commit file holds PedimentoParams; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Parameters for building a pedimento. Only IdCompania and IdPaisOperacion start at -1; the
    /// other ints start at 0, and IdPrepedimento and IdFactura are nullable and start null.
    /// </summary>
    [Serializable]
    public class PedimentoParams
    {
        public bool GroupPartidas { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdPaisOperacion { get; set; } = -1;
        public int? IdPrepedimento { get; set; }
        public bool IncludeIdentifiers { get; set; }
        public bool IncludeNotes { get; set; }
        public bool IncludePermissions { get; set; }
        /// <summary>
        /// A float, where Pedimento.TipoCambio is a decimal. Copying needs an explicit cast, and a
        /// float keeps only about seven significant digits.
        /// </summary>
        public float TipoCambio { get; set; }
        public string Code { get; set; }
        public string Culture { get; set; }
        public string DefaultUM { get; set; }
        public bool DropItems { get; set; }
        public string Factura { get; set; }
        /// <summary>
        /// Non-nullable, so it starts at DateTime.MinValue rather than null when no date is given.
        /// </summary>
        public System.DateTime FechaPago { get; set; }
        public int IdEntidadOperacion { get; set; }
        public int? IdFactura { get; set; }
        public int IdPartialShipment { get; set; }
        public int IdTrafico { get; set; }
        public int IdUbicacion { get; set; }
        public bool MultiLocation { get; set; }
        /// <summary>
        /// A string, while Pedimento.TipoOperacion is an int, so the value must be converted when
        /// moved between them.
        /// </summary>
        public string TipoOperacion { get; set; }
        public string Trafico { get; set; }
    }
}
