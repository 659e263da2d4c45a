/*
 * Renders barcodes and 2D symbols to PNG bytes, reads them back with a ZXing reader limited to the
 * expected format, and checks that red pixels appear in each image. Image, Decode and
 * AssertWatermark are shared by the tests. The Postnet and Onecode tests do not decode. They
 * measure the bars directly: each run of dark columns is one bar, sampled at its first column.
 * Other tests cover check digit completion, data a symbology cannot hold, unit conversion, and a
 * subclass that asks for no notice.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DorveRex.Barcode.RdlcReport;
using Xunit;
using ZXing;

namespace SupplyTrack.Tests.Barcode
{
    public class BarcodeTests
    {
        /// <summary>
        /// Asserts that the renderer returned bytes before loading them. A null here means the
        /// symbology refused the data.
        /// </summary>
        private static Bitmap Image(byte[] png)
        {
            Assert.NotNull(png);
            return new Bitmap(new MemoryStream(png));
        }

        /// <summary>
        /// Limits the reader to one format, so a wrongly detected symbology fails instead of
        /// passing. Checks the reported format as well as the text.
        /// </summary>
        private static string Decode(Bitmap bmp, BarcodeFormat format)
        {
            var reader = new BarcodeReader { Options = { TryHarder = true, PossibleFormats = new List<BarcodeFormat> { format } } };
            Result r = reader.Decode(bmp);
            Assert.NotNull(r);
            Assert.Equal(format, r.BarcodeFormat);
            return r.Text;
        }

        /// <summary>The trial notice is drawn in red.</summary>
        private static void AssertWatermark(Bitmap bmp)
        {
            // Scans row by row and stops at the first strongly red pixel. Black bars and a white
            // background never pass the R>200, G<90, B<90 test. The test fails only when no pixel
            // in the whole image qualifies.
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R > 200 && c.G < 90 && c.B < 90) return;
                }
            Assert.Fail("no trial notice in the image");
        }

        [Fact]
        public void Code128_png_bytes_decode_back_with_the_watermark()
        {
            var bc = new BarCode { CodeText = "PED-2024/0815", X = 2, LeftMargin = 10, RightMargin = 10 };
            Bitmap bmp = Image(bc.drawBarcodeAsBytes());
            Assert.Equal("PED-2024/0815", Decode(bmp, BarcodeFormat.CODE_128));
            AssertWatermark(bmp);
        }

        [Fact]
        public void Ean13_gets_its_check_digit()
        {
            // Twelve digits are given and the check digit is computed. Odd positions give
            // 7+0+2+4+6+8=27 and even positions give (5+1+3+5+7+9)×3=90, a total of 117, so the
            // check digit is 10−7=3.
            var bc = new BarCode { SymbologyType = SymbologyType.EAN13, CodeText = "750123456789", X = 2, LeftMargin = 20, RightMargin = 20 };
            Bitmap bmp = Image(bc.drawBarcodeAsBytes());
            Assert.Equal("7501234567893", Decode(bmp, BarcodeFormat.EAN_13));
            AssertWatermark(bmp);
        }

        [Fact]
        public void Itf14_with_bearer_bars_gets_its_check_digit()
        {
            // Thirteen digits get a fourteenth. Weights 3,1,3,… from the left give a sum of 120, a
            // multiple of ten, so the check digit is 0.
            var bc = new BarCode { SymbologyType = SymbologyType.ITF14, CodeText = "1750123456789", X = 2, ITF14BarHori = 3, ITF14BarVert = 3 };
            Assert.Equal("17501234567890", Decode(Image(bc.drawBarcodeAsBytes()), BarcodeFormat.ITF));
        }

        [Fact]
        public void Data_a_symbology_cannot_hold_gives_no_image()
        {
            // Letters cannot go into EAN-13, and 'A' is outside Code 11's characters. The renderer
            // is expected to return null rather than throw.
            Assert.Null(new BarCode { SymbologyType = SymbologyType.EAN13, CodeText = "SIN-NUMERO" }.drawBarcodeAsBytes());
            Assert.Null(new BarCode { SymbologyType = SymbologyType.Code11, CodeText = "12A45" }.drawBarcodeAsBytes());
        }

        [Fact]
        public void QRCode_decodes_back_with_the_watermark()
        {
            var qr = new QRCode { CodeText = "https://127.0.0.1/SupplyTrack/Pedimento?id=4711", X = 3, ECL = QRCodeECL.M, LeftMargin = 12, TopMargin = 12, RightMargin = 12, BottomMargin = 12 };
            Bitmap bmp = Image(qr.drawBarcodeAsBytes());
            Assert.Equal("https://127.0.0.1/SupplyTrack/Pedimento?id=4711", Decode(bmp, BarcodeFormat.QR_CODE));
            AssertWatermark(bmp);
        }

        [Fact]
        public void DataMatrix_decodes_back_with_the_watermark()
        {
            var dm = new DataMatrix { CodeText = "FACTURA A-1029 LOTE 77", X = 4, LeftMargin = 12, TopMargin = 12, RightMargin = 12, BottomMargin = 12 };
            Bitmap bmp = Image(dm.drawBarcodeAsBytes());
            Assert.Equal("FACTURA A-1029 LOTE 77", Decode(bmp, BarcodeFormat.DATA_MATRIX));
            AssertWatermark(bmp);
        }

        [Fact]
        public void PDF417_decodes_back_with_the_watermark()
        {
            var pdf = new PDF417 { CodeText = "3420-1000123 RFC XAXX010101000", X = 2, LeftMargin = 20, TopMargin = 20, RightMargin = 20, BottomMargin = 20 };
            Bitmap bmp = Image(pdf.drawBarcodeAsBytes());
            Assert.Equal("3420-1000123 RFC XAXX010101000", Decode(bmp, BarcodeFormat.PDF_417));
            AssertWatermark(bmp);
        }

        [Fact]
        public void Postnet_is_encoded_with_full_and_half_bars_and_its_check_digit()
        {
            // With Y=40, full bars are taller than 30 dark pixels and half bars are shorter.
            // DisplayCodeText=false keeps text pixels out of the column counts.
            var bc = new BarCode { SymbologyType = SymbologyType.Postnet, CodeText = "12345", X = 2, Y = 40, DisplayCodeText = false };
            Bitmap bmp = Image(bc.drawBarcodeAsBytes());
            var heights = new List<int>();
            bool inBar = false;
            // Each column's dark pixel count is its bar height. An entry is added only at the
            // first column of a dark run, so a bar several pixels wide is counted once.
            for (int x = 0; x < bmp.Width; x++)
            {
                int h = 0;
                for (int y = 0; y < bmp.Height; y++) { Color c = bmp.GetPixel(x, y); if (c.R < 100 && c.G < 100 && c.B < 100) h++; }
                if (h > 0 && !inBar) heights.Add(h);
                inBar = h > 0;
            }
            string bars = "";
            // Heights above 30 become '1' for a full bar; the rest become '0' for a half bar.
            foreach (int h in heights) bars += h > 30 ? '1' : '0';
            // frame, 1 2 3 4 5, check digit 5 (sum 15), frame
            Assert.Equal("1" + "00011" + "00101" + "00110" + "01001" + "01010" + "01010" + "1", bars);
        }

        [Fact]
        public void Onecode_gives_the_four_state_bars_of_tracking_and_routing_code()
        {
            var bc = new BarCode { SymbologyType = SymbologyType.Onecode, CodeText = "01234567094987654321" + "01234567891", X = 2, Y = 60, DisplayCodeText = false };
            Bitmap bmp = Image(bc.drawBarcodeAsBytes());
            var tops = new List<int>(); var bottoms = new List<int>();
            bool inBar = false;
            for (int x = 0; x < bmp.Width; x++)
            {
                // top starts at Height and bottom at -1, so an all-white column shows up as bottom
                // staying -1.
                int top = bmp.Height, bottom = -1;
                for (int y = 0; y < bmp.Height; y++) { Color c = bmp.GetPixel(x, y); if (c.R < 100 && c.G < 100 && c.B < 100) { top = System.Math.Min(top, y); bottom = y; } }
                if (bottom >= 0 && !inBar) { tops.Add(top); bottoms.Add(bottom); }
                inBar = bottom >= 0;
            }
            // The highest top of any bar marks the ascender line, and the lowest bottom marks the
            // descender line.
            int high = System.Linq.Enumerable.Min(tops), low = System.Linq.Enumerable.Max(bottoms);
            string bars = "";
            // A bar reaching both lines is F, only the top line A, only the bottom line D, and
            // neither T.
            for (int k = 0; k < tops.Count; k++) bars += tops[k] == high ? (bottoms[k] == low ? 'F' : 'A') : (bottoms[k] == low ? 'D' : 'T');
            // the example of the USPS Intelligent Mail specification
            Assert.Equal("AADTFFDFTDADTAADAATFDTDDAAADDTDTTDAFADADDDTFFFDDTTTADFAAADFTDAADA", bars);
        }

        [Fact]
        public void GraphicsUnit_change_converts_the_dimensions()
        {
            // 72 units at a resolution of 72 is one inch. The change to Cm converts from the
            // current unit, so 1 inch becomes 2.54.
            var bc = new BarCode { Y = 72, Resolution = 72 };
            bc.GraphicsUnit = DorveRex.Barcode.RdlcReport.GraphicsUnit.Inch;
            Assert.Equal(1f, bc.Y, 3);
            bc.GraphicsUnit = DorveRex.Barcode.RdlcReport.GraphicsUnit.Cm;
            Assert.Equal(2.54f, bc.Y, 3);
        }

        private class NoTrial : DorveRex.Barcode.Common.B
        {
            /// <summary>
            /// Asks for no notice with red message colour; the test below still expects red pixels
            /// in the rendered image.
            /// </summary>
            public NoTrial() { isTrial(false); displayFrequency(1000); messageColor(Color.Red); }
        }

        [Fact]
        public void The_trial_notice_cannot_be_turned_off()
        {
            var b = new NoTrial();
            b.setData("12345");
            AssertWatermark(b.renderBarcode());
        }
    }
}
