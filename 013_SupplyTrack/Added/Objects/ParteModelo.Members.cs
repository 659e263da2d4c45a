// Written for the build: the members of ParteModelo that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ParteModelo
    {
        public string Active { get; set; }
        public string Descripcion { get; set; }
    }
}
