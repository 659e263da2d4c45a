// Written for the build: no first-commit file holds SolicitarRecibirRelacionFacturasIAServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirRelacionFacturasIAServicio
    {
        public SupplyTrack.Objects.ComprobanteIA[] comprobantes { get; set; }
    }
}
