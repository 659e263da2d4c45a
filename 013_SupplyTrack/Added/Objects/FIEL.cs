// Written for the build: no first-commit file holds FIEL; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one company's signing certificate, its key file and several separate credential pairs
    /// as plain properties. The certificate and key are raw byte arrays and each password is a
    /// plain string, with no logic or checks here.
    /// </summary>
    [Serializable]
    public class FIEL
    {
        public string ANAMPassword { get; set; }
        public string ANAMUser { get; set; }
        /// <summary>
        /// CertificateFile and KeyFile start null, and the file-name strings are kept apart from
        /// them with nothing tying a name to its bytes.
        /// </summary>
        public byte[] CertificateFile { get; set; }
        public string CIECPassword { get; set; }
        public string CIECUser { get; set; }
        public byte[] KeyFile { get; set; }
        public string KeyFileName { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string PasswordWS { get; set; }
        public string RFC { get; set; }
        public int TipoFiguraExpo { get; set; }
        public int TipoFiguraImpo { get; set; }
        public bool Active { get; set; }
        public string CertificateFileName { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// DateModified is non-nullable, so an unset value reads DateTime.MinValue.
        /// </summary>
        public System.DateTime DateModified { get; set; }
        public int IdCompany { get; set; }
        public int IdFIEL { get; set; }
        public bool IndustriaAutomotriz { get; set; }
        public string LoginModified { get; set; }
    }
}
