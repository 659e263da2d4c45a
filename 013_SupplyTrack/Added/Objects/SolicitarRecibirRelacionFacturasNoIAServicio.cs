// Written for the build: no first-commit file holds SolicitarRecibirRelacionFacturasNoIAServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirRelacionFacturasNoIAServicio
    {
        public SupplyTrack.Objects.ComprobanteNoIA[] comprobantes { get; set; }
    }
}
