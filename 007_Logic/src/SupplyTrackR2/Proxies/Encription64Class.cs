/*
 * Encrypts and decrypts strings with DES, using the first eight characters of a caller's key as
 * UTF-8 bytes and a fixed IV, with ciphertext carried as Base64. KeyNow builds an eight-character
 * key from the clock.
 */
using System;
using System.IO;


using System.Security.Cryptography;
using System.Text;

namespace MELTEMEX.SupplyTrack.Clases
{
    
    public class Encryption64C
    {
		/// <summary>
		/// Overwritten at the start of each Encrypt or Decrypt call.
		/// </summary>
		private byte[] key;

        private byte[] IV = {
            0x12, 0x34, 0x56, 0x78, 0x90, 0xab, 0xcd, 0xef
        };

        //decrypt stuff
        public string Decrypt(string stringToDecrypt, string sEncryptionKey)
		{
            byte[] inputByteArray;

			try
			{
				// Throws if the key has fewer than eight characters; non-ASCII characters yield
				// more than eight bytes, which DES rejects.
				key = System.Text.Encoding.UTF8.GetBytes(sEncryptionKey.Substring(0, 8));
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				inputByteArray = Convert.FromBase64String(stringToDecrypt);
				MemoryStream ms = new MemoryStream();
				CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(key, IV), CryptoStreamMode.Write);
				cs.Write(inputByteArray, 0, inputByteArray.Length);
				// Processes the final padded block; without it the plaintext's tail stays
				// unwritten.
				cs.FlushFinalBlock();
				System.Text.Encoding encoding = System.Text.Encoding.UTF8;
				return encoding.GetString(ms.ToArray());
			}

			catch (Exception e)
			{
				throw e;
			}
		}

        //encrypt 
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
				throw e;
			}
		}

        //Return the current key based on the current time 
        public string KeyNow()
		{

			string sMin;
			string sVarsec;

			int iVarSec;

			// Seconds 0–59 divided by 5 give 0–11, so the key changes every five seconds; 14:37:23
			// gives 37043704.
			iVarSec = DateTime.Now.Second / 5;

			sMin = DateTime.Now.Minute.ToString().PadLeft(2, '0');
			sVarsec = iVarSec.ToString().PadLeft(2, '0');
			return sMin + sVarsec + sMin + sVarsec;

		}
    }



}
