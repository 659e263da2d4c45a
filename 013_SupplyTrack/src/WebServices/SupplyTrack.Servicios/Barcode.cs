/*
 * Serves a barcode image over HTTP. The query string gives the content (c), the ZXing symbology
 * (f), the output format (if, default png), width (iw), height (ih) and margin (im). ZXing's
 * BarcodeWriter draws a bitmap, which is written straight to the response stream with the matching
 * content type.
 */
using System;
using SupplyTrack.Exceptions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using ZXing;

namespace SupplyTrack.Servicios
{
	/// <summary>
	/// Generador de codigo de barras
	/// </summary>
	public class Barcode : IHttpHandler
	{
		public void ProcessRequest(HttpContext context)
		{
			string content = context.Request.QueryString["c"];
			string format = context.Request.QueryString["f"];

			string imageFormat = context.Request.QueryString["if"] ?? "png";

			string imageWidth = context.Request.QueryString["iw"] ?? "0";
			string imageHeight = context.Request.QueryString["ih"] ?? "0";
			string imageMargin = context.Request.QueryString["im"] ?? "0";

            // With Doc=P, every '|' in the content is turned into '&' before encoding.
            string docs = context.Request.QueryString["Doc"] ?? "0";

            if (docs == "P")
            {
                content = content.Replace('|', '&');
            }
			
			// A missing c or f raises SupplyTrackValidationException before any drawing.
			if (string.IsNullOrWhiteSpace(content))
			{
				throw new SupplyTrackValidationException("expected parameter 'c'");
			}

			if (string.IsNullOrWhiteSpace(format))
			{
				throw new SupplyTrackValidationException("expected parameter 'f'");
			}

			var barcodeWriter = new BarcodeWriter();
			// The format name is matched to BarcodeFormat ignoring case, so "qr_code" gives
			// QR_CODE; an unknown name makes Enum.Parse throw.
			barcodeWriter.Format = (BarcodeFormat)Enum.Parse(typeof(BarcodeFormat), format, true);
			// Sizes default to "0"; non-numeric values make int.Parse throw FormatException.
			barcodeWriter.Options.Width = int.Parse(imageWidth);
			barcodeWriter.Options.Height = int.Parse(imageHeight);
			barcodeWriter.Options.Margin = int.Parse(imageMargin);
			// PureBarcode makes ZXing draw only the bars, without the content text beneath them.
			barcodeWriter.Options.PureBarcode = true;

			using (Bitmap bitmap = barcodeWriter.Write(content ?? ""))
			{
				ImageFormat format1;
				string contentType;
				// Only png, jpg, gif and bmp are accepted, ignoring case; any other value is
				// rejected after the bitmap has been drawn.
				if (imageFormat.Equals("png", StringComparison.OrdinalIgnoreCase))
				{
					format1 = ImageFormat.Png;
					contentType = "image/png";
				}
				else if (imageFormat.Equals("jpg", StringComparison.OrdinalIgnoreCase))
				{
					format1 = ImageFormat.Jpeg;
					contentType = "image/jpeg";
				}
				else if (imageFormat.Equals("gif", StringComparison.OrdinalIgnoreCase))
				{
					format1 = ImageFormat.Gif;
					contentType = "image/gif";
				}
				else if (imageFormat.Equals("bmp", StringComparison.OrdinalIgnoreCase))
				{
					format1 = ImageFormat.Bmp;
					contentType = "image/bmp";
				}
				else
				{
					throw new SupplyTrackValidationException("invalid image format: " + imageFormat);
				}

				context.Response.ContentType = contentType;
				bitmap.Save(context.Response.OutputStream, format1);
			}
		}

		/// <summary>
		/// False, so ASP.NET does not reuse this handler instance across requests.
		/// </summary>
		public bool IsReusable
		{
			get { return false; }
		}
	}
}
