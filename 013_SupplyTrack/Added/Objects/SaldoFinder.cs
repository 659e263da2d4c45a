// Written for the build: no first-commit file holds SaldoFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SaldoFinder
    {
        public int IdCuenta { get; set; } = -1;
        public string Mes { get; set; }
    }
}
