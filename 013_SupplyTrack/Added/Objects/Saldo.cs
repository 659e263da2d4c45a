// Written for the build: no first-commit file holds Saldo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Saldo
    {
        public int IdCuenta { get; set; } = -1;
        public string Mes { get; set; }
        public decimal Saldos { get; set; }
    }
}
