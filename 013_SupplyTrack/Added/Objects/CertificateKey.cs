// Written for the build: no first-commit file holds CertificateKey; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class CertificateKey
    {
        public string CertificadoBase64 { get; set; }
        public string Serie { get; set; }
    }
}
