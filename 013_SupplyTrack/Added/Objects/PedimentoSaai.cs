// Written for the build: no first-commit file holds PedimentoSaai; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PedimentoSaai
    {
        public int IdPedimento { get; set; } = -1;
        public string XMLSAAI { get; set; }
    }
}
