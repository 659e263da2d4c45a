// Written for the build: no first-commit file holds SolicitarRecibirCoveServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirCoveServicio
    {
        public SupplyTrack.Objects.Comprobante[] comprobantes { get; set; }
    }
}
