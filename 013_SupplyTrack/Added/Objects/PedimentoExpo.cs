// Written for the build: no first-commit file holds PedimentoExpo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PedimentoExpo
    {
        public int IdPedimentoContributionRelatedToSCM { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public string NumeroPedimento { get; set; }
        public decimal PagoTotal { get; set; }
    }
}
