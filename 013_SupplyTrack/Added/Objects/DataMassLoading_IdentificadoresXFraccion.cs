// Written for the build: no first-commit file holds DataMassLoading_IdentificadoresXFraccion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_IdentificadoresXFraccion
    {
        public bool CanDeleted { get; set; }
        public string ClaveIdentificador { get; set; }
        public string ClavePedimento { get; set; }
        public string Fraccion { get; set; }
        public int IdProcessingFile { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Status { get; set; }
        public string TipoOperacion { get; set; }
    }
}
