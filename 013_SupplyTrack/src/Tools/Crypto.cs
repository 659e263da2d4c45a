/*
 * Encrypts and decrypts bytes and strings with DES, using a key built from the PublicKeyEncrypt
 * setting and the fixed IV below. Encrypt and Decrypt wrap the byte methods with UTF-8 and Base64,
 * so Decrypt(Encrypt(x)) gives back x.ToString(). Both string methods return an empty string for
 * null.
 */
using System;
using System.Text;
using System.Web;
using System.Security.Cryptography;
using System.IO;

namespace SupplyTrack.Tools
{
    public static class Crypto
    {
        // La longitud de estos valores no debe cambiar para mantener la clase pública simple.
        private static readonly byte[] IV = new byte[]
        {
            0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF
        };

        /// <summary>
        /// DES needs an 8-byte key, so PublicKeyEncrypt must encode to exactly 8 UTF-8 bytes, or
        /// CreateEncryptor and CreateDecryptor throw.
        /// </summary>
        private static byte[] KEY
        {
            get
            {
                return System.Text.Encoding.UTF8.GetBytes(ApplicationSettings.PublicKeyEncrypt);
            }
        }

        public static byte[] EncryptData(byte[] input)
        {
            // Creamos el flujo de salida
            MemoryStream output = new MemoryStream();

            // Configuramos el cifrador
            DESCryptoServiceProvider key = new DESCryptoServiceProvider();
            // Writing to the CryptoStream pushes encrypted blocks into output, and FlushFinalBlock
            // adds padding, so the result is the input length rounded up to the next multiple of
            // 8: 5 bytes give 8 and 8 bytes give 16.
            CryptoStream encStream = new CryptoStream(output,
                    key.CreateEncryptor(KEY, IV), CryptoStreamMode.Write);

            // Escribimos el mensaje para cifrar
            if (input != null)
            {
                // Null input writes nothing, so only the padding block is produced.
                encStream.Write(input, 0, input.Length);
            }
            encStream.FlushFinalBlock();

            // Devolvemos el resultado
            return output.ToArray();
        }

        public static byte[] DecryptData(byte[] input)
        {
            // Creamos el flujo de salida
            MemoryStream output = new MemoryStream();

            // Configuramos el descifrador
            DESCryptoServiceProvider key = new DESCryptoServiceProvider();
            // FlushFinalBlock checks and strips the padding, so input not produced by EncryptData
            // with the same key can throw CryptographicException.
            CryptoStream encStream = new CryptoStream(output,
                    key.CreateDecryptor(KEY, IV), CryptoStreamMode.Write);

            // Escribimos el mensaje para descifrar
            if (input != null)
            {
                encStream.Write(input, 0, input.Length);
            }
            encStream.FlushFinalBlock();

            // Devolvemos el resultado
            return output.ToArray();
        }

        /// <summary>
        /// Any non-null object is encrypted as the UTF-8 bytes of its ToString text and returned as
        /// Base64.
        /// </summary>
        public static string Encrypt(object text)
        {
            if (text != null)
            {
                byte[] encryptBytes = EncryptData(Encoding.UTF8.GetBytes(text.ToString()));
                return Convert.ToBase64String(encryptBytes);
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Input that is not valid Base64 throws FormatException before decryption starts.
        /// </summary>
        public static string Decrypt(string base64)
        {
            if (base64 != null)
            {
                byte[] decryptBytes = DecryptData(Convert.FromBase64String(base64));
                return Encoding.UTF8.GetString(decryptBytes);
            }
            else
                return string.Empty;
        }
    }
}
