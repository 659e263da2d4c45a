// Written for the build: the members of Entidad that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Entidad
    {
        public string TransportistaRazonSocial { get; set; }
    }
}
