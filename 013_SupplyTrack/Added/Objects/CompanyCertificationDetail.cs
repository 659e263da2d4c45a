// Written for the build: no first-commit file holds CompanyCertificationDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CompanyCertificationDetail
    {
        public int IdClave { get; set; }
        /// <summary>The pedimento key (Pag_CompanyCertification's code column).</summary>
        public string Code { get; set; }
        public int IdCompanyCertification { get; set; }
        public int Temporality { get; set; }
    }
}
