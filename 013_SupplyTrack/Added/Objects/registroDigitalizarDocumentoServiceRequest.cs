// Written for the build: no first-commit file holds registroDigitalizarDocumentoServiceRequest; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class registroDigitalizarDocumentoServiceRequest
    {
        public string correoElectronico { get; set; }
        public documento documento { get; set; } = new documento();
        public SupplyTrack.Objects.VUCEM.peticionBase peticionBase { get; set; } = new SupplyTrack.Objects.VUCEM.peticionBase();
    }
}
