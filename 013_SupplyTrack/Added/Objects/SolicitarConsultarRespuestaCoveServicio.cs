// Written for the build: no first-commit file holds SolicitarConsultarRespuestaCoveServicio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarConsultarRespuestaCoveServicio
    {
        public SupplyTrack.Objects.FirmaElectronica firmaElectronica { get; set; }
        public int numeroOperacion { get; set; }
    }
}
