// Written for the build: no first-commit file holds AVC; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Fields with an id initializer start at -1 on a new instance. The nullable ones (IdCompañia,
    /// IdLastStatusAVCML) start at null, and the other value types start at their defaults.
    /// </summary>
    [Serializable]
    public class AVC
    {
        public bool Consolidated { get; set; }
        public string DatosAdicionales { get; set; }
        public string FastID { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaVigencia { get; set; }
        public int IdAduana { get; set; } = -1;
        public int IdAVC { get; set; } = -1;
        /// <summary>
        /// Nullable with no initializer, so a new instance has no company, unlike the -1 ids around
        /// it.
        /// </summary>
        public int? IdCompañia { get; set; }
        public int IdLastMessage { get; set; } = -1;
        public int IdLastStatusANAMAVC { get; set; } = -1;
        public int? IdLastStatusAVCML { get; set; }
        public int IdModalidadCruce { get; set; } = -1;
        public int IdPatente { get; set; } = -1;
        public int IdPatente2 { get; set; } = -1;
        public int IdPatente3 { get; set; } = -1;
        public int IdRFCFirma { get; set; } = -1;
        public int IdTipoDocumento { get; set; } = -1;
        /// <summary>
        /// The three modification timestamps are not nullable, so an unset one reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedDate { get; set; }
        public DateTime ModifiedStatusANAM { get; set; }
        public DateTime ModifiedStatusML { get; set; }
        public string NumeroAVC { get; set; }
        public string NumeroGafete { get; set; }
        public string TAG { get; set; }
        public string TipoOperacion { get; set; }
        public string ValidacionAgencia { get; set; }
        /// <summary>
        /// All string members start as null.
        /// </summary>
        public string CartaPorte { get; set; }
        public string Description { get; set; }
        public string NumeroPedimento { get; set; }
    }
}
