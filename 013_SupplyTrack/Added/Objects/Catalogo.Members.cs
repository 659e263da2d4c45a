// Written for the build: the members of Catalogo that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Catalogo
    {
        public static string Dominios { get; set; }
    }
}
