// Written for the build: no first-commit file holds CertificateOriginStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CertificateOriginStatus
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public int IdCertificateOriginStatus { get; set; } = -1;
    }
}
