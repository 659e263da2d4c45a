/*
 * Converts byte arrays to decimal, hex or Base64 text and produces SHA-1 digests as text.
 * SHA1HashEncode hashes the ASCII bytes of its string argument and formats the 20-byte digest
 * through ByteArrayToString in the caller's style. ComputeHashHex hashes raw bytes and formats its
 * result on its own as lowercase hex.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SupplyTrack.BLL
{
	public class CryptoBase64Hex
	{

		/// <summary>
		/// 出力形式を指定する
		/// </summary>
		public enum EncodeStyle
		{
			Dig,		//10進数
			Hex,		//16進数
			Base64,		//64 ベース
		}

		/// <summary>
		/// byte[] to string encode には２種類
		/// 1、符号なし２進数文字列(10)
		/// 2、符号なし２進数文字列(16)
		/// </summary>
		/// <param name="arrInput"></param>
		/// <param name="encode"></param>
		/// <returns></returns>
		public static string ByteArrayToString(byte[] arrInput,EncodeStyle encode)
		{			
			int i;
			System.Text.StringBuilder sOutput = new System.Text.StringBuilder(arrInput.Length);
			if(CryptoBase64Hex.EncodeStyle.Base64 == encode) {
				return System.Convert.ToBase64String(arrInput);
			}
			else
			{
				for (i = 0; i < arrInput.Length; i++) 
				{
					switch(encode) 
					{
						case CryptoBase64Hex.EncodeStyle.Dig:
							// Each byte becomes exactly three digits, so 7 gives "007" and the
							// output is three times as long as the input.
							sOutput.Append(arrInput[i].ToString("D3"));
							break;

						case CryptoBase64Hex.EncodeStyle.Hex:
							// Uppercase, two digits per byte, so 10 gives "0A".
							sOutput.Append(arrInput[i].ToString("X2"));
							break;					
					}
				}	
				return sOutput.ToString();
			}
		}


		public static String SHA1HashEncode(String filePath, EncodeStyle encode)
		{
			SHA1 sha = new SHA1CryptoServiceProvider();
			byte[] MyHashValue = new byte[60];
			string returnValue = "";
			// ASCII encoding turns any non-ASCII character into '?' before hashing, so strings
			// that differ only in such characters hash alike.
			MyHashValue = sha.ComputeHash(Encoding.ASCII.GetBytes(filePath));            
			returnValue =  ByteArrayToString(MyHashValue, encode);
 			return returnValue;
		}

		/// <summary>
		/// バイナリデータからSha1ハッシュ値を取得する
		/// </summary>
		/// <param name="file">バイナリデータ</param>
		/// <returns></returns>
		public static string ComputeHashHex(byte[] file)
		{
			SHA1 sha1_hash = new SHA1CryptoServiceProvider();
			byte[] data = sha1_hash.ComputeHash(file);
			if (data != null)
			{
				// BitConverter gives "0A-1B-..."; removing the dashes and lowering the case yields
				// 40 lowercase hex characters for the 20-byte digest.
				return BitConverter.ToString(data).Replace("-", "").ToLower();
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
