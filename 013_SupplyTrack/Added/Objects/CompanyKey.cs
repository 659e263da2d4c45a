// Written for the build: no first-commit file holds CompanyKey; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CompanyKey
    {
        public byte[] CertificateFile { get; set; }
        public int IdCompany { get; set; } = -1;
        public byte[] KeyFile { get; set; }
        public string KeyFileName { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string PasswordWebServices { get; set; }
        public string RFCCompany { get; set; }
        public string RFCsConsulta { get; set; }
        public string Tipo { get; set; }
        public string UserWebServices { get; set; }
    }
}
