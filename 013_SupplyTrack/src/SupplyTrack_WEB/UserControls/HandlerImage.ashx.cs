/*
 * Image handler that turns the Image request parameter into a bitmap. Values longer than one
 * character are first decompressed by Decompress into a dash-separated list of decimal byte
 * values, which DecStrBytes turns into image bytes; one-character values go straight to
 * DecStrBytes. Any failure falls back to a placeholder image downloaded from the configured site
 * URL.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Web;
using System.Drawing;


namespace SupplyTrack.WEB.UserControls
{
    public class HandlerImage : Microsoft.Web.ImageHandler
    {
        /// <summary>
        /// Undoes the substitutions - to /, _ to + and * to = before Base64 decoding. The first
        /// four bytes hold the uncompressed length as an Int32 and the rest is the gzip stream, so
        /// a 104-byte buffer holds 100 gzip bytes, and the result is read as UTF-8.
        /// </summary>
        public static string Decompress(string compressedText)
        {
            compressedText = compressedText.Replace("-", "/");
            compressedText = compressedText.Replace("_", "+");
            compressedText = compressedText.Replace("*", "=");
            byte[] gzBuffer = Convert.FromBase64String(compressedText);
            using (MemoryStream ms = new MemoryStream())
            {
                int msgLength = BitConverter.ToInt32(gzBuffer, 0);
                ms.Write(gzBuffer, 4, gzBuffer.Length - 4);

                byte[] buffer = new byte[msgLength];

                ms.Position = 0;
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress))
                {
                    zip.Read(buffer, 0, buffer.Length);
                }

                return System.Text.Encoding.UTF8.GetString(buffer);

            }
        }    

        /// <summary>
        /// Splits on '-' and parses the tokens as decimal byte values into an array sized to the
        /// token count.
        /// </summary>
        protected byte[] DecStrBytes(string str)
        {
            string[] chars = str.Split(new[] { '-' });
            byte[] bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length - 1; i++)
                bytes[i] = byte.Parse(chars[i]);
            return bytes;
        }

        /// <summary>
        /// Produces the format DecStrBytes reads: {1, 2, 3} becomes "1-2-3" with no trailing dash.
        /// An empty array throws because b.Length - 1 is -1.
        /// </summary>
        protected string EncodeByteStr(byte[] b)
        {
            string str = "";
            for (int i = 0; i < b.Length - 1; i++)
                str += b[i].ToString() + '-';
            str += b[b.Length - 1];
            return str;
        }

        public override Microsoft.Web.ImageInfo GenerateImage(System.Collections.Specialized.NameValueCollection parameters)
        {
            MemoryStream bspicStream;
            try
            {
                bspicStream = new MemoryStream();
                // With no Image parameter the stream stays empty, the Bitmap constructor throws,
                // and the catch serves NoPhoto.jpg.
                if (parameters["Image"] != null)
                {
                    if (parameters["Image"].Length > 1)
                    {
                        bspicStream = new MemoryStream(DecStrBytes(Decompress(parameters["Image"])));
                    }
                    else
                    {
                        bspicStream = new MemoryStream(DecStrBytes(parameters["Image"]));
                    }
                }
                Bitmap bmp = new Bitmap(bspicStream);

                return new ImageInfo(bmp);
            }
            catch (Exception)
            {
                System.Net.WebRequest req = System.Net.WebRequest.Create(System.Configuration.ConfigurationSettings.AppSettings["SiteURL"] + "/Resources/Images/NoPhoto.jpg");
                System.Net.WebResponse response = req.GetResponse();
                System.IO.Stream stream = response.GetResponseStream();
                Bitmap bmp = new Bitmap(stream);

                return new ImageInfo(bmp);
            }
        }
           

    }
}
