/*
 * Symmetric encryption helpers and a short-lived token built on them. EncryptString and
 * DecryptString wrap Encrypt and Decrypt with UTF-8 and Base64, turning null input or any failure
 * into an empty string. GeneratePublicKey packs a number derived from the key string, spread over
 * random bytes, together with the current UTC time, then encrypts that package with the same key.
 * IsPublicKeyValid reverses these steps and accepts the token only within five minutes of its
 * timestamp and only if the number matches.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;

namespace Brimelor.Shared.Tools
{
    /// <summary>
    /// Herramientas para encriptación
    /// </summary>
    public static class SharedCryptography
    {
        #region Criptography
        /// <summary>
        /// Fixed IV shared by Encrypt, Decrypt and _generateTargetNumber, so changing it
        /// invalidates existing ciphertexts and tokens.
        /// </summary>
        private static readonly byte[] _IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        private static readonly Random _random = new Random();

        private static double _PUBLICKEY_LIFETIME_MINUTES
        {
            get { return 5d; }
        }

        /// <summary>
        /// Encripta un texto con DES
        /// </summary>
        /// <param name="text">Cadena a encriptar</param>
        /// <param name="publicKeyEnc"></param>
        /// <returns>Cadena codificada con base 64</returns>
        public static string EncryptString(object text, string publicKeyEnc)
        {
            if (text != null)
            {
                try
                {
                    byte[] rawEncryptedData = Encrypt(Encoding.UTF8.GetBytes(text.ToString()), publicKeyEnc);

                    return Convert.ToBase64String(rawEncryptedData);
                }
                catch
                {
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Desencripta un texto
        /// </summary>
        /// <param name="base64">Cadena codificada con base 64</param>
        /// <param name="publicKeyEnc"></param>
        /// <returns>Cadena decodificada a texto normal</returns>
        public static string DecryptString(string base64, string publicKeyEnc)
        {
            if (base64 != null)
            {
                try
                {
                    byte[] rawDecryptedData = Decrypt(Convert.FromBase64String(base64), publicKeyEnc);

                    return Encoding.UTF8.GetString(rawDecryptedData);
                }
                catch
                {
                }
            }

            return string.Empty;
        }

        public static byte[] Encrypt(byte[] input, string publicKey)
        {
            try
            {
                var ms = new MemoryStream();
                var tdes = new DESCryptoServiceProvider();
                // DES takes an 8-byte key, so publicKey must encode to exactly 8 UTF-8 bytes.
                // Otherwise CreateEncryptor throws and the catch rethrows a new Exception with no
                // message.
                var cs = new CryptoStream(ms, tdes.CreateEncryptor(Encoding.UTF8.GetBytes(publicKey), _IV), CryptoStreamMode.Write);

                // A null input still produces one padded block, because FlushFinalBlock writes the
                // padding.
                if (input != null)
                    cs.Write(input, 0, input.Length);

                cs.FlushFinalBlock();

                return ms.ToArray();
            }
            catch
            {
                throw new Exception();
            }
        }

        public static byte[] Decrypt(byte[] input, string publicKeyEnc)
        {
            try
            {
                var ms = new MemoryStream();
                var tdes = new DESCryptoServiceProvider();
                var cs = new CryptoStream(ms, tdes.CreateDecryptor(Encoding.UTF8.GetBytes(publicKeyEnc), _IV), CryptoStreamMode.Write);

                if (input != null)
                    cs.Write(input, 0, input.Length);

                // Decryption checks the padding at this call, so a wrong key or damaged input
                // usually fails here.
                cs.FlushFinalBlock();

                return ms.ToArray();
            }
            catch
            {
                throw new Exception();
            }
        }
        #endregion

        #region Public Key
        public static string GeneratePublicKey(string publicKeyEnc)
        {
            try
            {
                byte[] rawData = Encoding.UTF8.GetBytes(publicKeyEnc);
                // The identifier depends only on the key string and the fixed IV. Each call for
                // the same key yields the same number, while its byte encoding varies.
                int identifier = _generateTargetNumber(rawData);
                byte[] vectorRaw = _encodeTargetNumber(identifier);

                var ms = new MemoryStream();
                var writter = new BinaryWriter(ms, Encoding.UTF8);

                // The plaintext holds an Int32 byte count, then the bytes themselves, then the
                // Int64 from DateTime.ToBinary. IsPublicKeyValid reads the fields back in this
                // order.
                writter.Write(vectorRaw.Length);
                writter.Write(vectorRaw);
                writter.Write(DateTime.UtcNow.ToBinary());

                byte[] EncryptRaw = Encrypt(ms.ToArray(), publicKeyEnc);

                return Convert.ToBase64String(EncryptRaw);
            }
            catch
            {
                throw new Exception();
            }
        }

        public static bool IsPublicKeyValid(string publicKey, string publicKeyEnc)
        {
            try
            {
                byte[] rawData = Encoding.UTF8.GetBytes(publicKeyEnc);
                byte[] decryptedRawData = Decrypt(Convert.FromBase64String(publicKey), publicKeyEnc);

                var ms = new MemoryStream(decryptedRawData);
                var reader = new BinaryReader(ms, Encoding.UTF8);

                int vectorixl = reader.ReadInt32();
                byte[] vectorRaw = reader.ReadBytes(vectorixl);
                long now = reader.ReadInt64();
                DateTime targetDate = DateTime.FromBinary(now);

                // The token is accepted while the current UTC time is earlier than its timestamp
                // plus _PUBLICKEY_LIFETIME_MINUTES.
                if (DateTime.UtcNow < targetDate.AddMinutes(_PUBLICKEY_LIFETIME_MINUTES))
                {
                    int targetNumber = _decodeTargetNumber(vectorRaw);
                    int identifier = _generateTargetNumber(rawData);

                    // Comparing sums rather than bytes lets every random encoding of the same
                    // identifier pass.
                    return (targetNumber == identifier);
                }
            }
            catch
            {
            }

            return false;

        }
        #endregion

        #region Core Logic
        private static int _generateTargetNumber(byte[] keyEnc)
        {
            int result = 0;

            foreach (byte raw in _IV)
                result += raw;

            foreach (byte raw in keyEnc)
                result += raw;

            // This is integer arithmetic: for a byte sum S over IV and key, and a key length L,
            // the result is S*L/3 truncated. For example, S=1000 and L=8 give 2666.
            result = result * keyEnc.Length / 3;

            return result;
        }

        private static byte[] _encodeTargetNumber(int targetNumber)
        {
            // Targets of zero or less throw, which GeneratePublicKey turns into a plain Exception.
            if (targetNumber <= 0)
                throw new ArgumentOutOfRangeException();

            var list = new List<byte>();
            int sum = 0;

            // Add random values to list
            while (sum < targetNumber)
            {
                // Overshoot is expected here. For example, target 300 with draws of 200 and 150
                // leaves a sum of 350 for the next loop to trim.
                byte randomByte = _randomByte();

                list.Add(randomByte);
                sum += randomByte;
            }

            // Decrement
            while (sum > targetNumber)
            {
                // _randomInt32 includes both bounds, so any element can be picked, and bytes
                // already at zero are skipped. The loop ends because a sum above a positive target
                // always leaves some non-zero byte.
                int index = _randomInt32(0, list.Count - 1);

                if (list[index] > 0)
                {
                    list[index]--;
                    sum--;
                }
            }

            return (list.ToArray());
        }

        private static int _decodeTargetNumber(byte[] data)
        {
            int sum = 0;

            for (int i = 0; i < data.Length; i++)
                sum += data[i];

            return sum;
        }
        #endregion

        #region Utils
        private static byte _randomByte()
        {
            // NextDouble is below 1, so the product is below 256 and the cast gives 0 through 255.
            return (byte)(_random.NextDouble() * 0x100);
        }

        private static int _randomInt32(int min, int max)
        {
            // Returns min through max inclusive; for example, (0, 3) gives 0, 1, 2 or 3.
            return min + (int)(_random.NextDouble() * (max - min + 1));
        }
        #endregion
    }
}
