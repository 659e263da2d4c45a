// Written for the build: no first-commit file holds NManifestacionValor; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The three ids with initializers start at -1. IdPedimento is nullable and starts at null
    /// instead, and OperationType starts at 0.
    /// </summary>
    [Serializable]
    public class NManifestacionValor
    {
        public string Aduana { get; set; }
        public string CadenaOriginal { get; set; }
        public string Certificado { get; set; }
        public string Culture { get; set; }
        public string eDocument { get; set; }
        public string Estatus { get; set; }
        public string Firma { get; set; }
        public int IdFIELXUser { get; set; } = -1;
        public int IdImportadorExportador { get; set; } = -1;
        public int IdNManifestacionValor { get; set; } = -1;
        /// <summary>
        /// Nullable, so its value is null, not -1, until a pedimento id is assigned.
        /// </summary>
        public int? IdPedimento { get; set; }
        public string NumeroPedimento { get; set; }
        public string OperationNumber { get; set; }
        public string Patente { get; set; }
        public string strSearch { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime FechaPagoP { get; set; }
        public System.DateTime ModifiedDateML { get; set; }
        public int OperationType { get; set; }
        public decimal TipoCambioP { get; set; }
        /// <summary>
        /// Nullable, unlike TipoCambioP, so an unset customs value is null while an unset exchange
        /// rate is 0.
        /// </summary>
        public decimal? ValorAduanaP { get; set; }
    }
}
