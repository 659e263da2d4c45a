/*
 * Encrypts and decrypts UTF-8 text with DES, using a fixed IV and a key taken from the first eight
 * characters of a caller-supplied string, and passes ciphertext as Base64. KeyNow builds an
 * eight-character string from the current minute and five-second window, which fits that key slot.
 * Both conversions catch every exception and return an empty string instead.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace SupplyTrack.Objects
{
    public class Encryption64
    {
        /// <summary>
        /// Encrypt and Decrypt share this IV, so text encrypted by one instance decrypts with the
        /// same key string in another.
        /// </summary>
        byte[] IV = new byte[8] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef };
        byte[] key;


        public string Decrypt(string stringToDecrypt, string sEncryptionKey)
        {
            try
            {
                // Spaces are turned back into plus signs because URL form decoding turns a Base64
                // "+" into a space, and FromBase64String would otherwise reject or misread the
                // input.
                stringToDecrypt= stringToDecrypt.Replace(' ', '+');

                // A key string shorter than eight characters makes Substring throw, and multi-byte
                // characters give a key that is not eight bytes long; both errors end in the catch
                // and return "".
                key = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray;
                inputByteArray = Convert.FromBase64String(stringToDecrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                System.Text.Encoding encoding = System.Text.Encoding.UTF8;
                return encoding.GetString(ms.ToArray());
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public string Encrypt(string stringToEncrypt, string sEncryptionKey)
        {
            try
            {
                key = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.UTF8.GetBytes(stringToEncrypt);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public string KeyNow()
        {
            string time, sec;

            // Worked example: at minute 7 and second 43, 43/5 = 8, so the result is
            // "07"+"08"+"07"+"08" = "07080708", and it changes every five seconds.
            int key = DateTime.Now.Second / 5;
            time = DateTime.Now.Minute.ToString().PadLeft(2, '0');
            sec = key.ToString().PadLeft(2, '0');

            return time + sec + time + sec;
        }
    }
}
