// Written for the build: no first-commit file holds consultaDigitalizarDocumentoServiceRequest; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class consultaDigitalizarDocumentoServiceRequest
    {
        public string numeroOperacion { get; set; }
        public SupplyTrack.Objects.VUCEM.peticionBase peticionBase { get; set; } = new SupplyTrack.Objects.VUCEM.peticionBase();
    }
}
