// Written for the build: no first-commit file holds MotivoTrasladoOBJ; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class MotivoTrasladoOBJ
    {
        public string Cultura { get; set; }
    }
}
