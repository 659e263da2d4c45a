// Written for the build: the constructor the BLLs (AdendaBLL, NManifestacionValorBLL, DODABLL, EnvelopeCOVEBLL) call
// with the FIEL's certificate file (.cer), the temporary folder of the signing files and the user's login.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SupplyTrack.Objects
{
    public partial class CertificateKey
    {
        public CertificateKey() { }

        /// <summary>
        /// Reads the certificate: CertificadoBase64 is its DER content in base 64 (as the SAT/VUCEM "certificado"
        /// element asks) and Serie its certificate number (the SAT serial number, whose hex bytes are ASCII digits).
        /// The certificate is read from memory, so the temporary folder and the login (which named the temporary copy)
        /// are not needed.
        /// </summary>
        public CertificateKey(byte[] certificateFile, string tempPath, string login)
        {
            if (certificateFile == null || certificateFile.Length == 0)
                throw new ArgumentException("The certificate file is empty.", "certificateFile");
            X509Certificate2 certificate = new X509Certificate2(certificateFile);
            CertificadoBase64 = Convert.ToBase64String(certificate.RawData);
            Serie = CertificateNumber(certificate.SerialNumber);
        }

        /// <summary>The SAT certificate number: each pair of hex digits of the serial number is an ASCII character.</summary>
        private static string CertificateNumber(string serialHex)
        {
            if (string.IsNullOrEmpty(serialHex) || serialHex.Length % 2 != 0) return serialHex;
            StringBuilder number = new StringBuilder();
            for (int i = 0; i < serialHex.Length; i += 2)
            {
                int b = Convert.ToInt32(serialHex.Substring(i, 2), 16);
                if (b < 0x20 || b > 0x7E) return serialHex;
                number.Append((char)b);
            }
            return number.ToString();
        }
    }
}
