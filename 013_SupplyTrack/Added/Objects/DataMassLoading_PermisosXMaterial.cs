// Written for the build: no first-commit file holds DataMassLoading_PermisosXMaterial; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_PermisosXMaterial
    {
        /// <summary>
        /// CantidadUMTUMC and ValorComercialDolares are strings, so they carry unparsed text and
        /// null when unset.
        /// </summary>
        public string CantidadUMTUMC { get; set; }
        public string ClavePermiso { get; set; }
        public string FirmaDescargo { get; set; }
        /// <summary>
        /// IdParte and IdPermiso are int? and stay null until assigned, independent of
        /// NumeroMaterial and NumeroPermiso.
        /// </summary>
        public int? IdParte { get; set; }
        public int? IdPermiso { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string NumeroMaterial { get; set; }
        public string NumeroPermiso { get; set; }
        /// <summary>
        /// Tipo is a char, so a new instance holds '\0', not a space and not null.
        /// </summary>
        public char Tipo { get; set; }
        public string ValorComercialDolares { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
