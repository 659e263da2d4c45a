// Written for the build: no first-commit file holds Certification; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Certification
    {
        /// <summary>Pag_CompanyCertification's drop-down binds these two.</summary>
        public int IdCertification { get; set; }
        public string Description { get; set; }
    }
}
