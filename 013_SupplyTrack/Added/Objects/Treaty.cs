// Written for the build: no first-commit file holds Treaty; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Treaty
    {
        public int IdPais { get; set; }
        // the certificate of origin's treaty drop-down (CertificadOrigen.LlenarcmbTratados) binds these two
        public int IdTratado { get; set; }
        public string NombreTratado { get; set; }
    }
}
