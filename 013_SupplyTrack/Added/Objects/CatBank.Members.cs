// Written for the build: the members of CatBank that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class CatBank
    {
        public bool Active { get; set; }
        public string Descripcion { get; set; }
        public string Nombre { get; set; }
    }
}
