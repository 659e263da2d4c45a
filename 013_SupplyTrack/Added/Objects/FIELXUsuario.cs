// Written for the build: no first-commit file holds FIELXUsuario; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FIELXUsuario
    {
        public byte[] CertificateFile { get; set; }
        public byte[] KeyFile { get; set; }
        public string KeyFileName { get; set; }
        public string PasswordFiel { get; set; }
        public string PasswordWS { get; set; }
        public string RFC { get; set; }
        public bool Active { get; set; }
        public string CertificateFileName { get; set; }
        public int IdCompany { get; set; }
        public int IdFIELXUser { get; set; }
        public string Name { get; set; }
        public string UserLogin { get; set; }
    }
}
