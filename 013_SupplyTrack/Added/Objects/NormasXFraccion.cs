// Written for the build: no first-commit file holds NormasXFraccion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Ids with initializers start at -1. IdClavePedimento is nullable and starts at null, and
    /// IdPrepedimento has no initializer, so it starts at 0.
    /// </summary>
    [Serializable]
    public class NormasXFraccion
    {
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        public int? IdClavePedimento { get; set; }
        public int IdFraccion { get; set; } = -1;
        public int IdIdentificador { get; set; } = -1;
        public int IdNormaXFraccion { get; set; } = -1;
        public int IdPermiso { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string NumeroPermiso { get; set; }
        /// <summary>
        /// A single char, '\0' until assigned; this class puts no limit on which character it
        /// holds.
        /// </summary>
        public char Origin { get; set; }
        public string TipoOperacion { get; set; }
        public int IdPrepedimento { get; set; }
        public int IdPartida { get; set; } = -1;
        public string Fraccion { get; set; }
        public string ClaveIdentificador { get; set; }
    }
}
