// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// Message content on the wire: GZip-compressed, then Base64-encoded (ASCII text).
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace TalmeRo.eHub.Common.Extensions
{
    public static class StreamExtensions
    {
        public static Stream CompressAndEncode(this Stream stream)
        {
            var result = new MemoryStream();
            using (var encoder = new CryptoStream(result, new ToBase64Transform(), CryptoStreamMode.Write))
            using (var zip = new GZipStream(encoder, CompressionMode.Compress))
            {
                if (stream.CanSeek) stream.Position = 0;
                stream.CopyTo(zip);
            }
            return new MemoryStream(result.ToArray());
        }

        public static Stream DecodeAndDecompress(this Stream stream)
        {
            var result = new MemoryStream();
            var encoded = new MemoryStream();
            if (stream.CanSeek) stream.Position = 0;
            stream.CopyTo(encoded);
            encoded.Position = 0;
            using (var decoder = new CryptoStream(encoded, new FromBase64Transform(), CryptoStreamMode.Read))
            using (var zip = new GZipStream(decoder, CompressionMode.Decompress))
            {
                zip.CopyTo(result);
            }
            result.Position = 0;
            return result;
        }
    }
}
