// Written for the build: no first-commit file holds DataMassLoading_Locations; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_Locations
    {
        /// <summary>
        /// Apart from the ints and the two bools, every member is a string. Each keeps whatever
        /// text it was given, null means unset, and no type or format check happens here.
        /// </summary>
        public string Activo { get; set; }
        public string Aduana { get; set; }
        public string AutoReleaseFinalConfirmation { get; set; }
        public string Bank { get; set; }
        public string CanReceive { get; set; }
        public string Ciudad { get; set; }
        public string CP { get; set; }
        public string Descripcion { get; set; }
        public string Domicilio { get; set; }
        public string Entidad { get; set; }
        public string Estado { get; set; }
        public string ExtNumber { get; set; }
        /// <summary>
        /// IdProcessingFile starts at -1, but IdDataMassLoadingLocation has no initializer and
        /// starts at 0. A test for "unassigned" therefore needs a different value for each.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int IdDataMassLoadingLocation { get; set; }
        public string Inspection { get; set; }
        public string IntNumber { get; set; }
        public string IsRecintoFiscal { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Nacional { get; set; }
        public string Neighborhood { get; set; }
        public string NumeroUbicacion { get; set; }
        public string Pais { get; set; }
        public string TimeLimit { get; set; }
        public string TipoUbicacion { get; set; }
        public string WMS { get; set; }
        public string YMS { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// FillAll, Internalid, LimitFillAll and StartFillAll are plain ints starting at 0. Nothing
        /// in the class relates them or bounds their ranges.
        /// </summary>
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
