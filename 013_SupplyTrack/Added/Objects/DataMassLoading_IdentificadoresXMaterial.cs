// Written for the build: no first-commit file holds DataMassLoading_IdentificadoresXMaterial; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_IdentificadoresXMaterial
    {
        /// <summary>
        /// Every text field, keys and complements included, is null until assigned, and this class
        /// checks none of them.
        /// </summary>
        public string ClaveIdentificador { get; set; }
        public string ClavePedimento { get; set; }
        public string Complemento1 { get; set; }
        public string Complemento2 { get; set; }
        public string Complemento3 { get; set; }
        /// <summary>
        /// IdClavePedimento and IdProcessingFile default to -1, while IdIdentificador and IdParte
        /// are nullable and start as null, so 0 and null stay distinct.
        /// </summary>
        public int IdClavePedimento { get; set; } = -1;
        public int? IdIdentificador { get; set; }
        public int? IdParte { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string NumeroMaterial { get; set; }
        public string TipoMaterial { get; set; }
        public string TipoOperacion { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
