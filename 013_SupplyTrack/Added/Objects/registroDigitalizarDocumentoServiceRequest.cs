// Written for the build: no first-commit file holds registroDigitalizarDocumentoServiceRequest; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class registroDigitalizarDocumentoServiceRequest
    {
        public string correoElectronico { get; set; }
        public string documento { get; set; }
        public string peticionBase { get; set; }
    }
}
