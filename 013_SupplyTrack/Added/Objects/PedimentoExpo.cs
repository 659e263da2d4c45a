// Written for the build: no first-commit file holds PedimentoExpo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    // A pedimento of export: the pages take it as a Pedimento (ConsultarPrepedimentos assigns the first of the
    // list to its Pedimento), so it is one, with the contribution related to SCM (IdPrepedimento, NumeroPedimento and
    // PagoTotal come from Pedimento; Pop_ServiceDetailPedimento reads PagoTotal with a cast to decimal).
    public class PedimentoExpo : Pedimento
    {
        public int IdPedimentoContributionRelatedToSCM { get; set; } = -1;
        // The name of the entity that dispatched it (the references popups' grid column)
        public string EntidadDespacho { get; set; }
    }
}
