// Written for the build: no first-commit file holds RecintoFiscalizado; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RecintoFiscalizado
    {
        public string Clave { get; set; }
        public string ClaveRecinto { get; set; }
        public int? IdAduana { get; set; }
        public int IdRecintoFiscalizado { get; set; }
    }
}
