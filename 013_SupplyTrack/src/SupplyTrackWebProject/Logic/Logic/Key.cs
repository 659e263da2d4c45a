/*
 * Produces Base64 RSA signatures with Bouncy Castle from a password-encrypted PKCS#8 private key
 * and an X.509 certificate passed in on each call. Each signing method decrypts the key and picks
 * the hash from the certificate's key size. It rejects certificates outside their validity window,
 * then signs and encodes the result. Two variants also return the certificate serial number
 * through an out parameter, produced by SerialNumberRev. Any failure inside a signing method is
 * rethrown as one generic Exception that carries the localized error text.
 */
using System;
using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.OpenSsl;

namespace SupplyTrack.Objects
{
    public class Key
    {
        /// <summary>
        /// Throws only to report a bad password. Any failure of DecryptKey, whether from a wrong
        /// password or malformed key bytes, is replaced by the localized PasswordInvalid message.
        /// </summary>
        public Key(byte[] dataKey, string Password)
        {
            try
            {
                AsymmetricKeyParameter ppp = PrivateKeyFactory.DecryptKey(Password.ToCharArray(), dataKey);
            }
            catch (Exception)
            {
                throw new Exception(Resources.SupplyTrack.PasswordInvalid);
            }
        }
        /// <summary>
        /// Performs no key check; the signing methods take the key and password on every call.
        /// </summary>
        public Key()
        {
        }
        //Genera la firma digital del documento a partir de la cadena de caracteres generada
        public string GenerarDigitalSingnature(string CadenaOriginal, byte[] dataKey, string nameFileKey, string password, byte[] certificate)
        {
            try
            {
                string passwordPess = password;
                // A wrong password makes DecryptKey throw, and the catch below turns that into the
                // generic signing error rather than PasswordInvalid.
                AsymmetricKeyParameter masterPrivateKey = PrivateKeyFactory.DecryptKey(passwordPess.ToCharArray(), dataKey);

                MemoryStream mem = new MemoryStream();
                TextWriter strwriter = new StreamWriter(mem);
                StringWriter s = new StringWriter();
                PemWriter pWrt = new PemWriter(s);
                pWrt.WriteObject(masterPrivateKey);
                s.Close();

                // SHA256WithRSA is the default; the size check below switches to SHA1WithRSA only
                // for a 1024-bit certificate key.
                ISigner iSigner = SignerUtilities.GetSigner("SHA256WithRSA");

                System.Security.Cryptography.X509Certificates.X509Certificate2 CertificadoX509 = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);

                // Key size decides the algorithm: 1024 bits gives SHA1WithRSA and 2048 keeps
                // SHA256WithRSA. Any other size, such as 4096, throws with #size# replaced by the
                // actual bit count.
                if (CertificadoX509.PublicKey.Key.KeySize == 1024)
                    iSigner = SignerUtilities.GetSigner("SHA1WithRSA");
                else if (CertificadoX509.PublicKey.Key.KeySize != 2048)
                    throw new Exception(Resources.SupplyTrack.CertificatePublicKeySize.Replace("#size#", CertificadoX509.PublicKey.Key.KeySize.ToString()));

                // Both bounds are compared with local DateTime.Now, so a certificate passes only
                // while NotBefore <= now <= NotAfter.
                if (CertificadoX509.NotAfter < DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsExpired, CertificadoX509.NotAfter.ToString()));
                if (CertificadoX509.NotBefore > DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsNotValidYet, CertificadoX509.NotBefore.ToString()));


                // The signature covers the UTF-8 bytes of the text, so a verifier must encode the
                // same string as UTF-8 to get a match.
                byte[] source = System.Text.Encoding.UTF8.GetBytes(CadenaOriginal);
                // Init with true puts the signer in signing mode and must run before BlockUpdate
                // and GenerateSignature.
                iSigner.Init(true, masterPrivateKey);
                iSigner.BlockUpdate(source, 0, source.Length);
                byte[] sign = iSigner.GenerateSignature();
                string signature = Convert.ToBase64String(sign);
                return signature.ToString();
            }
            catch (Exception e)
            {
                // Every exception from the try block ends here, including the key-size and
                // validity messages. It is rewrapped with its message embedded in
                // ErrorToGenerateDigitalSingnature.
                throw new Exception(String.Format(Resources.SupplyTrack.ErrorToGenerateDigitalSingnature, e.Message));
            }
        }

        public string GenerarDigitalSingnatureWithOriginalStringNull(byte[] dataKey, string nameFileKey, string password, byte[] certificate, out string NumeroSerie)
        {
            try
            {
                string passwordPess = password;
                // NumeroSerie is set to null before any work and receives the serial only after
                // signing succeeds.
                NumeroSerie = null;
                AsymmetricKeyParameter masterPrivateKey = PrivateKeyFactory.DecryptKey(passwordPess.ToCharArray(), dataKey);

                MemoryStream mem = new MemoryStream();
                TextWriter strwriter = new StreamWriter(mem);
                StringWriter s = new StringWriter();
                PemWriter pWrt = new PemWriter(s);
                pWrt.WriteObject(masterPrivateKey);
                s.Close();

                ISigner iSigner = SignerUtilities.GetSigner("SHA256WithRSA");

                System.Security.Cryptography.X509Certificates.X509Certificate2 CertificadoX509 = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);

                if (CertificadoX509.PublicKey.Key.KeySize == 1024)
                    iSigner = SignerUtilities.GetSigner("SHA1WithRSA");
                else if (CertificadoX509.PublicKey.Key.KeySize != 2048)
                    throw new Exception(Resources.SupplyTrack.CertificatePublicKeySize.Replace("#size#", CertificadoX509.PublicKey.Key.KeySize.ToString()));

                if (CertificadoX509.NotAfter < DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsExpired, CertificadoX509.NotAfter.ToString()));
                if (CertificadoX509.NotBefore > DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsNotValidYet, CertificadoX509.NotBefore.ToString()));


                // No BlockUpdate follows Init, so the signature is computed over an empty message
                // and depends only on the key and the chosen hash.
                iSigner.Init(true, masterPrivateKey);
                byte[] sign = iSigner.GenerateSignature();
                string signature = Convert.ToBase64String(sign);

                // GetSerialNumber returns the serial bytes in little-endian order; they are
                // decoded as text with Encoding.Default and then reversed.
                NumeroSerie = SerialNumberRev(System.Text.Encoding.Default.GetString(CertificadoX509.GetSerialNumber()));
                return signature.ToString();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.SupplyTrack.ErrorToGenerateDigitalSingnature, e.Message));
            }
        }

        /// <summary>
        /// Runs the same checks and signing as GenerarDigitalSingnature and also returns the
        /// certificate serial number through NumeroSerie.
        /// </summary>
        public string GenerarDigitalSingnatureNumeroSerie(string CadenaOriginal, byte[] dataKey, string nameFileKey, string password, byte[] certificate,out string NumeroSerie)
        {
            try
            {
               

                string passwordPess = password;

                AsymmetricKeyParameter masterPrivateKey = PrivateKeyFactory.DecryptKey(passwordPess.ToCharArray(), dataKey);

                MemoryStream mem = new MemoryStream();
                TextWriter strwriter = new StreamWriter(mem);
                StringWriter s = new StringWriter();
                PemWriter pWrt = new PemWriter(s);
                pWrt.WriteObject(masterPrivateKey);
                s.Close();

                ISigner iSigner = SignerUtilities.GetSigner("SHA256WithRSA");

                System.Security.Cryptography.X509Certificates.X509Certificate2 CertificadoX509 = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);

                if (CertificadoX509.PublicKey.Key.KeySize == 1024)
                    iSigner = SignerUtilities.GetSigner("SHA1WithRSA");
                else if (CertificadoX509.PublicKey.Key.KeySize != 2048)
                    throw new Exception(Resources.SupplyTrack.CertificatePublicKeySize.Replace("#size#", CertificadoX509.PublicKey.Key.KeySize.ToString()));

                if (CertificadoX509.NotAfter < DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsExpired, CertificadoX509.NotAfter.ToString()));
                if (CertificadoX509.NotBefore > DateTime.Now)
                    throw new Exception(String.Format(Resources.SupplyTrack.CertificateIsNotValidYet, CertificadoX509.NotBefore.ToString()));

                byte[] source = System.Text.Encoding.UTF8.GetBytes(CadenaOriginal);
                iSigner.Init(true, masterPrivateKey);
                iSigner.BlockUpdate(source, 0, source.Length);
                byte[] sign = iSigner.GenerateSignature();
                string signature = Convert.ToBase64String(sign);
                NumeroSerie = SerialNumberRev(System.Text.Encoding.Default.GetString(CertificadoX509.GetSerialNumber()));
                return signature.ToString();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.SupplyTrack.ErrorToGenerateDigitalSingnature, e.Message));
            }
        }




        /// <summary>
        /// Reverses the characters of the string, turning the little-endian order from
        /// GetSerialNumber into the order the serial is usually printed in. For example "abc"
        /// becomes "cba", and an empty string stays empty. A null argument throws from ToCharArray.
        /// </summary>
        public string SerialNumberRev(string strAux)
        {
            char[] temp = strAux.ToCharArray();
            Array.Reverse(temp);
            return new String(temp);
        }

    }
}
