// Written for the build: no first-commit file holds Modelo; its members are the ones its callers use.
// A Modelo is a ParteModelo (FacturaVentaBLL: ParteModelo model = new ModeloBLL(loginInfo).Select(idParteModelo)),
// as Parte is; it adds the members ParteModelo lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Modelo : ParteModelo
    {
        public string NumeroModeloCliente { get; set; }
        public string FraccionMX { get; set; }
    }
}
