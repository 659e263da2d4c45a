// Written for the build: no first-commit file holds ClavePedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class ClavePedimento
    {
        public int IdClave { get; set; } = -1;
        public char TipoOperacion { get; set; }
        public bool Virtual { get; set; }
        public bool ActivoFilter { get; set; }
    }
}
