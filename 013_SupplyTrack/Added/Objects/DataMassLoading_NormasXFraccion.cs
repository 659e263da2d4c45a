// Written for the build: no first-commit file holds DataMassLoading_NormasXFraccion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Apart from the two int ids and the two bools, every member is a string held exactly as
    /// loaded.
    /// </summary>
    [Serializable]
    public class DataMassLoading_NormasXFraccion
    {
        public string ClaveIdentificador { get; set; }
        public string ClavePedimento { get; set; }
        public string ClavePermiso { get; set; }
        /// <summary>
        /// The three complement strings are independent, and nothing here requires them to be
        /// filled in order or at all.
        /// </summary>
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        public string Fraccion { get; set; }
        /// <summary>
        /// IdProcessingFile starts at -1, while IdDataMassLoading_NormasXFraccion has no
        /// initializer and starts at 0.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int IdDataMassLoading_NormasXFraccion { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string NumeroPermiso { get; set; }
        public string TipoOperacion { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
