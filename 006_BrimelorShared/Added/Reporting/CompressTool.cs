/*
 * GZip-compresses a byte array and decompresses it again through in-memory streams, reading the
 * whole decompressed result with StreamTool.ReadFully.
 */
using System.IO;
using System.IO.Compression;
using Brimelor.Shared.Tools;

namespace Brimelor.Shared.Reporting
{
	/// <summary>
	/// GZip compression of byte arrays.
	/// </summary>
	public static class CompressTool
	{
		public static byte[] CompressGZip(byte[] data)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
				{
					gzip.Write(data, 0, data.Length);
				}
				// ToArray comes after the GZip stream is disposed, because disposing it writes the
				// final block and footer into output.
				return output.ToArray();
			}
		}

		public static byte[] DecompressGZip(byte[] data)
		{
			using (GZipStream gzip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
			{
				return StreamTool.ReadFully(gzip);
			}
		}
	}
}
