/*
 * Turns a data string into a linear or two-dimensional barcode and paints it with GDI+. Callers
 * set options through the setters in any order, then call a renderBarcode overload. Each render
 * runs Prepare, which clears the layout fields, expands tilde escapes when asked, and encodes.
 * Types over 100 go through Encode2D to a ZXing BitMatrix; the rest go through Encode1D to a list
 * of bar and space elements, which also sets the human-readable text and any supplement text.
 * Prepare then works out the pixel size, and Draw paints from the same fields. Encoding failures
 * come back as BarcodeException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using DorveRex.Barcode.Elements;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace DorveRex.Barcode.Common
{
    /// <summary>
    /// Encoder and renderer behind the wrappers (BarCode, QRCode, DataMatrix, PDF417). setType: 0-47 linear symbologies,
    /// 101 PDF417, 102 DataMatrix, 103 QR Code. ZXing.Net encodes what it knows; Code 11, Code 2 of 5, the postal codes
    /// and the EAN/UPC add-ons are encoded here. Sizes are in the unit of setUOM (0 pixel, 1 cm, 2 inch) at setResolution dpi.
    /// This is the trial edition: the trial notice is drawn on every image.
    /// </summary>
    public class B
    {
        /// <summary>
        /// The default type 22 has no case of its own in Encode1D, so it falls to the default
        /// automatic Code 128; eci 3 is the QR character set looked up when no other is given.
        /// </summary>
        private int type = 22, uom, resolution = 72, rotate, bearerBar, fnc1, applicationIndicator, dataMode, ecl, eci = 3, version;
        /// <summary>
        /// rowCount and columnCount are PDF417 minimums, clamped in Encode2D to 3..90 rows and
        /// 1..30 columns.
        /// </summary>
        private int formatMode, symbolCount, symbolIndex, parity, fileId, rowCount = 3, columnCount = 5, macroSegmentIndex, macroSegmentCount, macroFileIndex;
        private string data = "", sData = "";
        private bool addCheckSum, showText = true, showStartStop = true, processTilde, structuredAppend, truncated, macro;
        private float barWidth = 1, barHeight = 60, leftMargin, rightMargin, topMargin, bottomMargin, barcodeWidth, barcodeHeight;
        /// <summary>
        /// supSpace is the gap before an EAN/UPC supplement; i is the gap between characters and n
        /// the width of a wide element, both in modules, used only by the encoders written here.
        /// </summary>
        private float supSpace = 16, i = 1, n = 2, bearerBarHori = 1, bearerBarVert = 1;
        private Font textFont = new Font("Arial", 9f);

        #region Trial notice
        /// <summary>
        /// The notice height and width enter the image size in Prepare, and Draw paints it after
        /// the symbol, so it lies over any margin it shares.
        /// </summary>
        private bool trial = true;
        private int frequency = 1, position;
        private string message = "Trial";
        private Font messageFont = new Font("Arial", 12f);
        private Color messageCol = Color.Red;

        /// <summary>Turns the trial notice on. This edition has no way to turn it off.</summary>
        public void isTrial(bool on) { trial = trial || on; }
        /// <summary>Kept for the caller; the notice is drawn on every image (fewer would let repeated renders skip it).</summary>
        public void displayFrequency(int f) { frequency = f; }
        /// <summary>
        /// An empty text is ignored, so the notice always has something to measure and draw.
        /// </summary>
        public void messageContent(string text) { if (!string.IsNullOrEmpty(text)) message = text; }
        public void messageFontStyle(Font f) { if (f != null) messageFont = f; }
        public void messageColor(Color c) { messageCol = c; }
        /// <summary>0: notice above the symbol, otherwise below it.</summary>
        public void messagePosition(int p) { position = p; }
        #endregion

        #region Options
        public void setType(int t) { type = t; }
        public void setData(string d) { data = d ?? ""; }
        public void setAddCheckSum(bool b) { addCheckSum = b; }
        public void setUOM(int u) { uom = u; }
        public void setBarWidth(float f) { barWidth = f; }
        public void setBarHeight(float f) { barHeight = f; }
        public void setLeftMargin(float f) { leftMargin = f; }
        public void setRightMargin(float f) { rightMargin = f; }
        public void setTopMargin(float f) { topMargin = f; }
        public void setBottomMargin(float f) { bottomMargin = f; }
        /// <summary>
        /// A zero or negative dpi would break the unit conversion and Bitmap.SetResolution, so it
        /// falls back to 72.
        /// </summary>
        public void setResolution(int r) { resolution = r > 0 ? r : 72; }
        public void setRotate(int r) { rotate = r; }
        public void setBarcodeWidth(float f) { barcodeWidth = f; }
        public void setBarcodeHeight(float f) { barcodeHeight = f; }
        public void setShowText(bool b) { showText = b; }
        public void setTextFont(Font f) { textFont = f; }
        public void setSData(string s) { sData = s ?? ""; }
        public void setSupSpace(float f) { supSpace = f; }
        /// <summary>Gap between characters, in bar widths (discrete symbologies encoded here).</summary>
        public void setI(float f) { i = f; }
        /// <summary>Wide to narrow ratio (symbologies encoded here).</summary>
        public void setN(float f) { n = f; }
        public void setShowStartStopInText(bool b) { showStartStop = b; }
        public void setBearerBar(int b) { bearerBar = b; }
        public void setBearerBarHori(float f) { bearerBarHori = f; }
        public void setBearerBarVert(float f) { bearerBarVert = f; }
        public void setProcessTilde(bool b) { processTilde = b; }
        public void setFnc1Mode(int m) { fnc1 = m; }
        public void setApplicationIndicator(int a) { applicationIndicator = a; }
        public void setDataMode(int m) { dataMode = m; }
        public void setEcl(int e) { ecl = e; }
        public void setEci(int e) { eci = e; }
        public void setVersion(int v) { version = v; }
        public void setFormatMode(int m) { formatMode = m; }
        public void setStructuredAppend(bool b) { structuredAppend = b; }
        public void setSymbolCount(int c) { symbolCount = c; }
        public void setSymbolIndex(int x) { symbolIndex = x; }
        public void setParity(int p) { parity = p; }
        public void setFileID(int id) { fileId = id; }
        public void setRowCount(int r) { rowCount = r; }
        public void setColumnCount(int c) { columnCount = c; }
        public void setTruncated(bool b) { truncated = b; }
        public void setMacro(bool b) { macro = b; }
        public void setMacroSegmentIndex(int x) { macroSegmentIndex = x; }
        public void setMacroSegmentCount(int c) { macroSegmentCount = c; }
        public void setMacroFileIndex(int x) { macroFileIndex = x; }
        #endregion

        #region Render
        // What Prepare() lays out, in pixels.
        private BitMatrix matrix;
        /// <summary>
        /// bars is the main symbol and supBars the 2- or 5-digit add-on; both hold widths in
        /// modules, not pixels.
        /// </summary>
        private List<BarElement> bars, supBars;
        private string text, supText;
        /// <summary>
        /// mx and my are one module's width and height in pixels; frameH and frameV are the bearer
        /// bar thicknesses; msgH is the notice height; contentW/H is the symbol with its text and
        /// supplement, without margins.
        /// </summary>
        private float mx, my, barsW, barsH, supW, textH, msgH, contentW, contentH, frameH, frameV;
        private Font font;

        /// <summary>
        /// Returns a new bitmap the caller must dispose. For rotations of 90 or 270 degrees the
        /// width and height swap, because Draw rotates the whole layout.
        /// </summary>
        public Bitmap renderBarcode()
        {
            SizeF s = Prepare();
            bool turn = rotate == 1 || rotate == 3;
            // Math.Max(1, ...) keeps a zero-sized layout from reaching the Bitmap constructor,
            // which rejects zero dimensions.
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(turn ? s.Height : s.Width)), Math.Max(1, (int)Math.Ceiling(turn ? s.Width : s.Height)));
            // Only the dpi stored with the image changes here; the pixel size was already fixed by
            // Prepare through the same resolution.
            bmp.SetResolution(resolution, resolution);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Draw paints only dark modules, text and the notice, so the white background has
                // to be cleared first.
                g.Clear(Color.White);
                Draw(g, s);
            }
            return bmp;
        }

        /// <summary>
        /// Paints onto a caller's surface at its current transform, without clearing it; the area
        /// used is the size Prepare returns.
        /// </summary>
        public void renderBarcode(Graphics g)
        {
            Draw(g, Prepare());
        }

        public void renderBarcode(Stream stream, ImageFormat format)
        {
            // With no format given the image is saved as PNG; the bitmap is disposed once written.
            using (Bitmap bmp = renderBarcode()) bmp.Save(stream, format ?? ImageFormat.Png);
        }

        /// <summary>
        /// Converts a size from the unit chosen by setUOM into pixels at the set resolution;
        /// margins and optional sizes pass true for allow0, module sizes pass false.
        /// </summary>
        private float Px(float v, bool allow0) { return UnitConverter.getSize(uom, UnitConverter.UnitOfMeasure_Pixel, v, resolution, allow0); }

        private SizeF Prepare()
        {
            // The layout is kept in fields between renders. Without this reset, a stale matrix
            // would make Draw paint an earlier 2D symbol, and a supText left by an EAN render
            // would add a supplement to an unrelated type.
            matrix = null; bars = supBars = null; text = supText = null; supW = textH = frameH = frameV = 0;
            mx = Px(barWidth, false); my = Px(barHeight, false);
            // Tilde expansion runs before either encoder, so escapes such as ~1 reach ZXing as the
            // characters it expects.
            string d = processTilde ? Tilde(data) : data;
            font = UnitConverter.getFontSize(textFont ?? new Font("Arial", 9f), resolution, uom);
            if (type > 100) { matrix = Encode2D(d); contentW = matrix.Width * mx; contentH = matrix.Height * my; }
            else
            {
                // Encode1D also sets text, and supText through Ean, which the next lines rely on
                // for text height and supplement width.
                bars = Encode1D(d);
                barsW = Width(bars) * mx; barsH = my;
                // A bearer frame also adds 10 modules of space inside each vertical bar. Example:
                // 95 modules at mx 1 with 2 px vertical bars gives barsW = 95 + 2 * (2 + 10) =
                // 119.
                if (bearerBar == 1) { frameH = Px(bearerBarHori, false); frameV = Px(bearerBarVert, false); barsW += 2 * (frameV + 10 * mx); }
                // textH stays 0 when text is hidden or no text was set, and Draw uses textH > 0 to
                // decide whether to draw the line.
                if (showText && text != null) textH = font.GetHeight() + 2;
                // The supplement sits to the right of the main bars after supSpace; it is encoded
                // here rather than in Encode1D because only Ean decides whether one is wanted.
                if (supText != null) { supBars = Supplement(supText); supW = Px(supSpace, true) + Width(supBars) * mx; }
                contentW = barsW + supW; contentH = barsH + 2 * frameH + textH;
            }
            // A 1x1 scratch bitmap supplies a Graphics for measuring the notice before the real
            // image exists.
            using (Bitmap one = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(one))
            {
                SizeF m = g.MeasureString(message, messageFont);
                msgH = trial ? m.Height : 0;
                // The width must fit the notice even when the symbol is narrower.
                float w = Math.Max(Px(leftMargin, true) + contentW + Px(rightMargin, true), trial ? m.Width : 0);
                float h = Px(topMargin, true) + msgH + contentH + Px(bottomMargin, true);
                // barcodeWidth and barcodeHeight act only as minimums; a symbol that needs more
                // space grows past them.
                return new SizeF(Math.Max(w, Px(barcodeWidth, true)), Math.Max(h, Px(barcodeHeight, true)));
            }
        }

        private void Draw(Graphics g, SizeF s)
        {
            // The transform is saved and restored so that drawing onto a caller's Graphics leaves
            // its state unchanged.
            var state = g.Save();
            // Each rotation moves the origin so the rotated layout lands back inside the image. At
            // 90 degrees the image is s.Height wide, so the origin moves right by s.Height before
            // turning.
            if (rotate == 1) { g.TranslateTransform(s.Height, 0); g.RotateTransform(90); }
            else if (rotate == 2) { g.TranslateTransform(s.Width, s.Height); g.RotateTransform(180); }
            else if (rotate == 3) { g.TranslateTransform(0, s.Width); g.RotateTransform(270); }
            float lm = Px(leftMargin, true), tm = Px(topMargin, true);
            // The content is centred in the space between the margins, never pushed left of the
            // left margin. Example: width 200, margins 10 and 10, contentW 120 gives x0 = 10 +
            // (180 - 120) / 2 = 40.
            float x0 = lm + Math.Max(0, (s.Width - lm - Px(rightMargin, true) - contentW) / 2);
            // With the notice on top (position 0), the symbol starts below it, and the remaining
            // height is split evenly above and below.
            float y0 = tm + (position == 0 ? msgH : 0) + Math.Max(0, (s.Height - tm - Px(bottomMargin, true) - msgH - contentH) / 2);
            if (matrix != null)
            {
                // BitMatrix is indexed column first, so matrix[c, r] is the module in column c and
                // row r.
                for (int r = 0; r < matrix.Height; r++)
                    for (int c = 0; c < matrix.Width; c++)
                        if (matrix[c, r]) g.FillRectangle(Brushes.Black, x0 + c * mx, y0 + r * my, mx, my);
            }
            else
            {
                // The frame is four rectangles: top and bottom bars across the full width, and
                // left and right bars over the bars' height plus both horizontal bars.
                if (bearerBar == 1)
                {
                    g.FillRectangle(Brushes.Black, x0, y0, barsW, frameH);
                    g.FillRectangle(Brushes.Black, x0, y0 + frameH + barsH, barsW, frameH);
                    g.FillRectangle(Brushes.Black, x0, y0, frameV, barsH + 2 * frameH);
                    g.FillRectangle(Brushes.Black, x0 + barsW - frameV, y0, frameV, barsH + 2 * frameH);
                }
                // Bars start after the vertical bearer bar and its 10-module gap, matching the
                // width added in Prepare.
                DrawBars(g, bars, x0 + (bearerBar == 1 ? frameV + 10 * mx : 0), y0 + frameH, barsH);
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                // Text goes under the bars and any bottom bearer bar, centred on the bar width,
                // not the full content width.
                if (textH > 0) g.DrawString(text, font, Brushes.Black, new RectangleF(x0, y0 + barsH + 2 * frameH + 1, barsW, textH), center);
                if (supBars != null)
                {
                    // The supplement's digits are printed above its bars, so its bars start one
                    // text line lower and are shortened by the same amount, with at least 1 pixel
                    // kept.
                    float sx = x0 + barsW + Px(supSpace, true), sh = font.GetHeight() + 2;
                    DrawBars(g, supBars, sx, y0 + sh, Math.Max(1, barsH - sh));
                    g.DrawString(supText, font, Brushes.Black, new RectangleF(sx, y0, supW, sh), center);
                }
            }
            if (trial)
            {
                // The notice is drawn at the left edge of the layout, above the content at the top
                // margin, or else ending at the bottom margin.
                float my0 = position == 0 ? tm : s.Height - Px(bottomMargin, true) - msgH;
                using (Brush b = new SolidBrush(messageCol)) g.DrawString(message, messageFont, b, 0, my0);
            }
            g.Restore(state);
        }

        /// <summary>
        /// Walks the elements left to right, adding each one's width in pixels. Spaces only advance
        /// x.
        /// </summary>
        private void DrawBars(Graphics g, List<BarElement> list, float x, float y, float h)
        {
            foreach (BarElement e in list)
            {
                // r is the share of the full height that a partial bar covers.
                float w = e.getModuleWidth() * mx, r = e.getHeightRatio();
                if (e.getType() == BarElement.TYPE_BAR)
                {
                    switch (e.getTypeEx())
                    {
                        // A tracker is centred vertically, an ascender hangs from the top, and a
                        // descender stands on the bottom; any other bar gets the full height.
                        case BarElement.TYPEEX_TRACKER: g.FillRectangle(Brushes.Black, x, y + h * (1 - r) / 2, w, h * r); break;
                        case BarElement.TYPEEX_ASCENDER: g.FillRectangle(Brushes.Black, x, y, w, h * r); break;
                        case BarElement.TYPEEX_DESCENDER: g.FillRectangle(Brushes.Black, x, y + h * (1 - r), w, h * r); break;
                        default: g.FillRectangle(Brushes.Black, x, y, w, h); break;
                    }
                }
                x += w;
            }
        }

        /// <summary>
        /// Returns the total width in modules; callers multiply by mx for pixels.
        /// </summary>
        private static float Width(List<BarElement> list)
        {
            float w = 0;
            foreach (BarElement e in list) w += e.getModuleWidth();
            return w;
        }
        #endregion

        #region Encoding
        /// <summary>~dNNN: the character of code NNN; ~1: FNC1; ~~: a tilde.</summary>
        private string Tilde(string s)
        {
            // Escapes the code does not recognise are copied through unchanged, and a tilde at the
            // very end of the text stays a plain tilde.
            StringBuilder sb = new StringBuilder();
            for (int k = 0; k < s.Length; k++)
            {
                if (s[k] == '~' && k + 1 < s.Length)
                {
                    char c = s[k + 1];
                    if (c == '~') { sb.Append('~'); k++; continue; }
                    if (c == '1') { sb.Append(type <= 47 ? '\u00f1' : (char)29); k++; continue; }
                    int code;
                    // k + 4 < s.Length makes sure three characters follow "~d". Example: "~d065"
                    // adds (char)65 and moves k past all five characters.
                    if (c == 'd' && k + 4 < s.Length && int.TryParse(s.Substring(k + 2, 3), out code)) { sb.Append((char)code); k += 4; continue; }
                }
                sb.Append(s[k]);
            }
            return sb.ToString();
        }

        private BitMatrix Encode2D(string d)
        {
            try
            {
                // Type 101 is PDF417. Out-of-range options are clamped rather than rejected: ecl
                // to 0..8, columns to 1..30, rows to 3..90. dataMode 0, 1 and 2 pick text, byte
                // and numeric compaction; anything else is automatic.
                if (type == 101)
                {
                    var o = new ZXing.PDF417.PDF417EncodingOptions
                    {
                        Margin = 0, Compact = truncated, ErrorCorrection = (ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel)Math.Max(0, Math.Min(8, ecl)),
                        Compaction = dataMode == 0 ? ZXing.PDF417.Internal.Compaction.TEXT : dataMode == 1 ? ZXing.PDF417.Internal.Compaction.BYTE
                            : dataMode == 2 ? ZXing.PDF417.Internal.Compaction.NUMERIC : ZXing.PDF417.Internal.Compaction.AUTO,
                        Dimensions = new ZXing.PDF417.Internal.Dimensions(Math.Max(1, Math.Min(30, columnCount)), 30, Math.Max(3, Math.Min(90, rowCount)), 90),
                        AspectRatio = ZXing.PDF417.Internal.PDF417AspectRatio.A1
                    };
                    // Macro metadata is passed as a hint, so it applies only to this PDF417
                    // encode.
                    if (macro) o.Hints[EncodeHintType.PDF417_MACRO_META_DATA] = new ZXing.PDF417.PDF417MacroMetadata { SegmentIndex = macroSegmentIndex, SegmentCount = macroSegmentCount, FileId = macroFileIndex.ToString() };
                    // Width and height 0 leave ZXing to pick the module grid; Prepare scales it by
                    // mx and my.
                    return new ZXing.PDF417.PDF417Writer().encode(d, BarcodeFormat.PDF_417, 0, 0, o.Hints);
                }
                if (type == 102)
                {
                    // formatMode picks a minimum size: 0..23 are square sides rows[f], and 24..29
                    // are rectangles cols[f - 24] wide and rows[f] high. Example: 25 gives 32 by
                    // 8.
                    int f = Math.Max(0, Math.Min(29, formatMode));
                    int[] rows = { 10, 12, 14, 16, 18, 20, 22, 24, 26, 32, 36, 40, 44, 48, 52, 64, 72, 80, 88, 96, 104, 120, 132, 144, 8, 8, 12, 12, 16, 16 };
                    int[] cols = { 18, 32, 26, 36, 36, 48 };
                    var o = new ZXing.Datamatrix.DatamatrixEncodingOptions
                    {
                        Margin = 0, GS1Format = fnc1 == 1,
                        MinSize = new Dimension(f < 24 ? rows[f] : cols[f - 24], rows[f]),
                        SymbolShape = f < 24 ? ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE : ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_RECTANGLE
                    };
                    // A dataMode outside 0..5 leaves ZXing's own choice of encodation.
                    if (dataMode >= 0 && dataMode <= 5) o.DefaultEncodation = dataMode;
                    return new ZXing.Datamatrix.DataMatrixWriter().encode(d, BarcodeFormat.DATA_MATRIX, 0, 0, o.Hints);
                }
                // Any type above 100 other than 101 and 102 becomes a QR Code; ecl is clamped to
                // 0..3 for L, M, Q and H.
                var q = new ZXing.QrCode.QrCodeEncodingOptions
                {
                    Margin = 0, GS1Format = fnc1 == 1,
                    ErrorCorrection = new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                        ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[Math.Max(0, Math.Min(3, ecl))]
                };
                var set = ZXing.Common.CharacterSetECI.getCharacterSetECIByValue(eci);
                // When no character set is found for eci, the writer's default is kept.
                if (set != null) q.CharacterSet = set.EncodingName;
                // Versions outside 1..40 are ignored, so 0 means automatic.
                if (version >= 1 && version <= 40) q.QrVersion = version;
                try { return new ZXing.QrCode.QRCodeWriter().encode(d, BarcodeFormat.QR_CODE, 0, 0, q.Hints); }
                catch (WriterException) { q.Hints.Remove(EncodeHintType.QR_VERSION); }   // data too long for the version asked: the smallest that holds it
                // The second attempt has no version hint, so the encoder picks the smallest
                // version that holds the data; if even that fails, the outer catch reports the
                // data as invalid.
                return new ZXing.QrCode.QRCodeWriter().encode(d, BarcodeFormat.QR_CODE, 0, 0, q.Hints);
            }
            catch (Exception e) when (e is WriterException || e is ArgumentException)
            {
                // Only writer and argument errors are translated; any other exception passes
                // through as is.
                throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE + ": " + e.Message);
            }
        }

        private List<BarElement> Encode1D(string d)
        {
            // digits keeps only 0-9 from the data, so the numeric symbologies silently drop
            // letters, spaces and dashes.
            string digits = Digits(d);
            // text defaults to the data as given; the cases below replace it when check digits,
            // padding or start/stop characters change what is printed.
            text = d;
            try
            {
                switch (type)
                {
                    case 0:
                        // Codabar keeps its start and stop letters in the encoded data; only the
                        // printed text loses them when start/stop display is off.
                        text = showStartStop ? d : d.Trim('A', 'B', 'C', 'D', 'a', 'b', 'c', 'd', 'T', 'N', 'E', '*');
                        return ZX(new CodaBarWriter(), d, null);
                    case 1: return Code11(d);
                    case 2: return Code25(digits);
                    case 3:
                    case 4:
                        // Type 3 uppercases the data and can append a mod 43 check; type 4 encodes
                        // the data as given and never adds a check here.
                        if (addCheckSum && type == 3) d += Mod43(d.ToUpperInvariant());
                        text = showStartStop ? "*" + d + "*" : d;
                        return ZX(new Code39Writer(), type == 3 ? d.ToUpperInvariant() : d, null);
                    case 5: return ZX(new Code93Writer(), d, null);
                    case 7: case 8: case 9:
                        return Ean(digits, 7, type - 7, new EAN8Writer());
                    case 10: case 11: case 12:
                        return Ean(digits, 12, type - 10, new EAN13Writer());
                    case 13: case 46: case 14:
                        // Data already 12 or more digits long with a 978 or 979 prefix is used as
                        // is; otherwise 978 goes in front of the first 9 digits. Type 13 has no
                        // supplement, 46 a 2-digit one and 14 a 5-digit one.
                        string isbn = digits.Length >= 12 && (digits.StartsWith("978") || digits.StartsWith("979")) ? digits : "978" + Left(digits, 9);
                        return Ean(isbn, 12, type == 13 ? 0 : type == 46 ? 1 : 2, new EAN13Writer());
                    case 15: case 16: case 47:
                        // The 7 data digits get a 977 prefix and 00 after them to fill the 12
                        // digits before the check.
                        return Ean("977" + Left(digits, 7) + "00", 12, type - 15 == 0 ? 0 : type == 16 ? 1 : 2, new EAN13Writer());
                    case 18:
                        // Data is cut or zero-padded to 13 digits, then a mod 10 digit makes 14.
                        // Example: "12345" becomes "0000000012345" plus check 7, so
                        // "00000000123457".
                        text = Left(digits, 13).PadLeft(13, '0'); text += Mod10(text);
                        return ZX(new ITFWriter(), text, null);
                    case 19:
                        if (addCheckSum) digits += Mod10(digits);
                        // Interleaved 2 of 5 codes digits in pairs, so an odd count gets a leading
                        // 0 after any check digit.
                        text = digits.Length % 2 == 1 ? "0" + digits : digits;
                        return ZX(new ITFWriter(), text, null);
                    case 20: case 21:
                        // Type 20 uses 11 digits and 21 uses 13; the Mod49 check brings the count
                        // to 12 or 14, which ITF needs to be even.
                        text = Left(digits, type == 20 ? 11 : 13).PadLeft(type == 20 ? 11 : 13, '0'); text += Mod49(text);
                        return ZX(new ITFWriter(), text, null);
                    case 23: case 24: case 25: case 26:
                        var o = new Code128EncodingOptions { GS1Format = type == 26 || fnc1 == 1 };
                        // Types 23, 24 and 25 force code set A, B or C; type 26 lets ZXing choose,
                        // with GS1 (FNC1) on.
                        if (type != 26) o.ForceCodeset = type == 23 ? Code128EncodingOptions.Codesets.A : type == 24 ? Code128EncodingOptions.Codesets.B : Code128EncodingOptions.Codesets.C;
                        return ZX(new Code128Writer(), d, o);
                    case 31: case 32: case 33: case 34: case 35:
                        text = digits;
                        // Types 32 and 34 add a Luhn digit, 33 and 35 a mod 11 digit, and 34 and
                        // 35 a further Luhn digit over everything so far.
                        if (type == 32 || type == 34) text += Luhn(text);
                        if (type == 33 || type == 35) text += Mod11(text);
                        if (type == 34 || type == 35) text += Luhn(text);
                        return ZX(new MSIWriter(), text, null);
                    // Type 37 passes planet = true, and type 38 gives plain POSTNET.
                    case 37: case 38: return Postnet(digits, type == 37);
                    case 39: return Rm4scc(d.ToUpperInvariant());
                    case 40: case 41: case 42:
                        return Ean(Left(digits, 11), 11, type - 40, new UPCAWriter());
                    case 43: case 44: case 45:
                        // Six digits get a leading 0 number system; the first 7 digits are then
                        // used.
                        return Ean(Left(digits.Length == 6 ? "0" + digits : digits, 7), 7, type - 43, new UPCEWriter());
                    case 36: return Onecode(digits);
                    default:
                        // Every type without a case here, including the default 22, becomes Code
                        // 128 with automatic code sets.
                        return ZX(new Code128Writer(), d, new Code128EncodingOptions { GS1Format = fnc1 == 1 });
                }
            }
            catch (Exception e) when (e is WriterException || e is ArgumentException || e is System.FormatException)
            {
                throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE + ": " + e.Message);
            }
        }

        /// <summary>EAN-8/EAN-13/UPC: the check digit is added to the text, `add` 1/2 asks for a 2/5 digit supplement.</summary>
        private List<BarElement> Ean(string digits, int len, int add, object writer)
        {
            // Too few digits is an error, while extra digits are cut off by Left on the next line.
            if (digits.Length < len) throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
            text = Left(digits, len);
            // UPC-E's check digit is computed on its UPC-A expansion; the others use their own
            // digits. Example: UPC-A "03600029145" gives check 2, so text is "036000291452".
            if (writer is UPCEWriter) text += Mod10(Upce2A(text));
            else text += Mod10(text);
            // The supplement digits come from sData, padded on the left with zeros and cut to 2 or
            // 5. Example: "7" with add 1 gives "07".
            if (add > 0) supText = Digits(sData).PadLeft(add == 1 ? 2 : 5, '0').Substring(0, add == 1 ? 2 : 5);
            // UPC-A is encoded as EAN-13 with a leading 0, which yields the same bars.
            if (writer is UPCAWriter) return ZX(new EAN13Writer(), "0" + text, null);
            return ZX((OneDimensionalCodeWriter)writer, text, null);
        }

        private static List<BarElement> ZX(OneDimensionalCodeWriter w, string d, EncodingOptions o)
        {
            // ZXing returns one bool per module, including its own quiet zones, and Runs turns
            // them into elements.
            return Runs(w.encode(d, o == null ? null : o.Hints));
        }

        /// <summary>Bars and spaces from modules (true: dark).</summary>
        private static List<BarElement> Runs(bool[] code)
        {
            // Adjacent modules of the same colour merge into one element. Example: dark, dark,
            // light, dark becomes a 2-module bar, a 1-module space and a 1-module bar.
            List<BarElement> list = new List<BarElement>();
            for (int k = 0; k < code.Length;)
            {
                // run starts at 1, so each pass consumes at least one module and the loop always
                // moves forward.
                int run = 1;
                while (k + run < code.Length && code[k + run] == code[k]) run++;
                Add(list, code[k], run);
                k += run;
            }
            return list;
        }

        private static void Add(List<BarElement> list, bool bar, float width)
        {
            BarElement e = new BarElement();
            e.setType(bar ? BarElement.TYPE_BAR : BarElement.TYPE_SPACE);
            e.setModuleWidth(width);
            list.Add(e);
        }

        /// <summary>Elements from a width pattern: '1' wide, '0' narrow, alternating bar/space starting with a bar.</summary>
        private void Widths(List<BarElement> list, string pattern, bool spacesNarrow)
        {
            for (int k = 0; k < pattern.Length; k++)
            {
                // A '1' becomes a bar n modules wide and a '0' one module wide; with spacesNarrow,
                // a one-module space follows every bar except the last.
                Add(list, true, pattern[k] == '1' ? n : 1);
                if (spacesNarrow && k < pattern.Length - 1) Add(list, false, 1);
            }
        }

        /// <summary>
        /// Patterns are indexed by position in "0123456789-", with index 10 for the dash.
        /// </summary>
        private static readonly string[] C11 = { "00001", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "10000", "00100" };

        /// <summary>Code 11: digits and '-', checks C (and K from 10 characters on) when asked.</summary>
        private List<BarElement> Code11(string d)
        {
            // Any character outside digits and dash is rejected before any check is computed.
            const string set = "0123456789-";
            foreach (char c in d) if (set.IndexOf(c) < 0) throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
            if (addCheckSum)
            {
                // The K check is added only when the data has 10 or more characters.
                int len = d.Length;
                for (int check = 0; check < (len >= 10 ? 2 : 1); check++)
                {
                    int sum = 0;
                    // Weights run 1..10 (C) or 1..9 (K) from the right, restarting after the top
                    // weight; K includes the C just added. Example: "123" gives 3*1 + 2*2 + 1*3 =
                    // 10, so C is set[10] = '-'.
                    for (int k = 0; k < d.Length; k++) sum += set.IndexOf(d[d.Length - 1 - k]) * (k % (check == 0 ? 10 : 9) + 1);
                    d += set[sum % 11];
                }
            }
            text = d;
            List<BarElement> list = new List<BarElement>();
            // The start and stop share one pattern that wraps the characters.
            List<string> patterns = new List<string> { "00110" };
            foreach (char c in d) patterns.Add(C11[set.IndexOf(c)]);
            patterns.Add("00110");
            foreach (string p in patterns)
            {
                // Five elements alternate bar, space, bar, space, bar; then an inter-character
                // space of i modules follows.
                for (int k = 0; k < 5; k++) Add(list, k % 2 == 0, p[k] == '1' ? n : 1);
                Add(list, false, i);
            }
            // The gap after the stop pattern is dropped, so the symbol ends on a bar.
            list.RemoveAt(list.Count - 1);
            return list;
        }

        /// <summary>
        /// Indexed by digit value.
        /// </summary>
        private static readonly string[] C25 = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };

        /// <summary>Code 2 of 5 (industrial): five bars a digit, two wide; mod 10 check when asked.</summary>
        private List<BarElement> Code25(string digits)
        {
            // Empty input is rejected, so the check digit always has something to cover.
            if (digits.Length == 0) throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
            if (addCheckSum) digits += Mod10(digits);
            text = digits;
            List<BarElement> list = new List<BarElement>();
            // Start pattern "110" and stop "101" are bars only, with narrow spaces between them
            // and a gap of i to the characters.
            Widths(list, "110", true);
            foreach (char c in digits) { Add(list, false, i); Widths(list, C25[c - '0'], true); }
            Add(list, false, i);
            Widths(list, "101", true);
            return list;
        }

        /// <summary>
        /// Indexed by digit value; a '1' marks a full bar.
        /// </summary>
        private static readonly string[] PN = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

        /// <summary>POSTNET (PLANET inverts the bars): frame bar, five bars a digit, mod 10 check digit, frame bar.</summary>
        private List<BarElement> Postnet(string digits, bool planet)
        {
            // Empty input is rejected before the check digit is computed.
            if (digits.Length == 0) throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
            int sum = 0;
            foreach (char c in digits) sum += c - '0';
            // The check digit brings the digit sum to a multiple of 10. Example: "1234" sums to
            // 10, so the check is 0.
            digits += (char)('0' + (10 - sum % 10) % 10);
            text = digits;
            StringBuilder p = new StringBuilder("1");
            foreach (char c in digits) p.Append(PN[c - '0']);
            p.Append('1');
            List<BarElement> list = new List<BarElement>();
            for (int k = 0; k < p.Length; k++)
            {
                // Every bar and space is one module wide; only the heights vary.
                if (k > 0) Add(list, false, 1);
                Add(list, true, 1);
                // POSTNET shortens the bars for '0' and PLANET those for '1', to 0.4 of the height
                // from the bottom; the first and last frame bars always stay full.
                if ((p[k] == '1') == planet && k > 0 && k < p.Length - 1) list[list.Count - 1].setDescender(0.4f);
            }
            return list;
        }

        /// <summary>RM4SCC: four bars a character (row gives ascenders, column descenders), check character, start and stop bars.</summary>
        private List<BarElement> Rm4scc(string d)
        {
            // A character's index gives its row x / 6 and column x % 6, and each picks a 4-bar
            // pattern from half.
            const string set = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string[] half = { "0011", "0101", "0110", "1001", "1010", "1100" };
            // Any character outside digits and A-Z is rejected.
            int rows = 0, cols = 0;
            foreach (char c in d)
            {
                int x = set.IndexOf(c);
                if (x < 0) throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
                rows += x / 6; cols += x % 6;
            }
            // the check sums the 1-based row and column numbers mod 6, a remainder of 0 standing for 6
            d += set[((rows + d.Length) % 6 + 5) % 6 * 6 + ((cols + d.Length) % 6 + 5) % 6];
            // The printed text includes the check character.
            text = d;
            List<BarElement> list = new List<BarElement>();
            // The start bar is an ascender; the stop bar added at the end is full height.
            Add(list, true, 1); list[0].setAscender(2f / 3);
            foreach (char c in d)
            {
                int x = set.IndexOf(c);
                for (int k = 0; k < 4; k++)
                {
                    Add(list, false, 1); Add(list, true, 1);
                    // A bar marked in both patterns stays full, one marked only by the row rises,
                    // one marked only by the column descends, and one marked by neither shrinks to
                    // a tracker.
                    bool up = half[x / 6][k] == '1', down = half[x % 6][k] == '1';
                    BarElement e = list[list.Count - 1];
                    if (up && !down) e.setAscender(2f / 3);
                    else if (down && !up) e.setDescender(2f / 3);
                    else if (!up) e.setTracker(1f / 3);
                }
            }
            Add(list, false, 1); Add(list, true, 1);
            return list;
        }

        // USPS Intelligent Mail: for each of the 65 bars, the character (A..J = 0..9) * 13 + bit that gives its descender / ascender
        private static readonly byte[] ImbDesc = { 93, 23, 129, 70, 113, 1, 31, 56, 81, 48, 76, 109, 127, 92, 45, 3, 82, 14, 101, 52, 80, 115, 125, 32, 66, 25, 94, 73, 58, 43, 108, 102, 78, 6, 27, 74, 63, 122, 42, 7, 16, 88, 111, 37, 8, 54, 75, 120, 83, 99, 65, 29, 90, 50, 112, 69, 18, 118, 107, 91, 59, 12, 35, 86, 49 };
        private static readonly byte[] ImbAsc = { 55, 0, 34, 89, 40, 77, 21, 128, 114, 97, 17, 38, 2, 85, 61, 110, 33, 126, 67, 47, 4, 13, 51, 98, 62, 87, 104, 124, 36, 5, 72, 22, 123, 60, 41, 116, 79, 95, 15, 26, 53, 44, 121, 71, 103, 105, 39, 9, 30, 20, 57, 10, 119, 19, 100, 11, 28, 64, 84, 46, 96, 24, 117, 68, 106 };
        /// <summary>
        /// Both tables are built by the first Onecode call and then reused; the code takes no lock
        /// while filling them.
        /// </summary>
        private static int[] imb5, imb2;

        /// <summary>The N-of-13 character table: pairs of a value and its bit reverse from the start, palindromes from the end.</summary>
        private static int[] Nof13(int n, int length)
        {
            // length must equal the number of 13-bit values with n ones: 1287 for five and 78 for
            // two.
            int[] table = new int[length];
            int lower = 0, upper = length - 1;
            for (int c = 0; c < 8192; c++)
            {
                int bits = 0, rev = 0;
                for (int k = 0; k < 13; k++) { bits += (c >> k) & 1; rev |= ((c >> k) & 1) << (12 - k); }
                // Only values with n ones are kept, and each pair is visited once, from its
                // smaller member.
                if (bits != n || rev < c) continue;
                if (rev == c) table[upper--] = c;
                else { table[lower++] = c; table[lower++] = rev; }
            }
            return table;
        }

        /// <summary>USPS Intelligent Mail (Onecode): 20 digit tracking code and a 0, 5, 9 or 11 digit routing code in 65 four-state bars.</summary>
        private List<BarElement> Onecode(string digits)
        {
            // The routing code is whatever follows the first 20 digits, so the whole length picks
            // the routing length.
            int routeLength = digits.Length - 20;
            // Lengths other than 20, 25, 29 and 31 are rejected, and so is a second digit above 4.
            if (routeLength != 0 && routeLength != 5 && routeLength != 9 && routeLength != 11 || digits[1] > '4')
                throw new BarcodeException(BarcodeException.ERR_MSG_INVALID_DATA_MESSAGE);
            text = digits;
            System.Numerics.BigInteger v = 0;
            // The offsets keep the routing lengths in separate ranges: 5 digits map to 1..100000
            // and 9 digits start at 100001.
            if (routeLength > 0) v = System.Numerics.BigInteger.Parse(digits.Substring(20)) + (routeLength == 5 ? 1 : routeLength == 9 ? 100001 : 1000100001);
            // The second digit is multiplied by 5 rather than 10, which is why it must be 0..4.
            v = (v * 10 + (digits[0] - '0')) * 5 + (digits[1] - '0');
            for (int k = 2; k < 20; k++) v = v * 10 + (digits[k] - '0');
            // BigInteger gives little-endian bytes, which are copied into 13 big-endian bytes with
            // zeros in front.
            byte[] le = v.ToByteArray(), bytes = new byte[13];
            for (int k = 0; k < le.Length && k < 13; k++) bytes[12 - k] = le[k];
            // CRC-11 frame check sequence over the 102 bits (the first byte's two high bits left out)
            int fcs = 0x7FF;
            for (int k = 0; k < 13; k++)
            {
                // Each byte's top bit is moved to bit 10, the bit the CRC tests. The first byte is
                // shifted 5 and starts at b = 2, so its two high bits are skipped.
                int data = bytes[k] << (k == 0 ? 5 : 3);
                for (int b = k == 0 ? 2 : 0; b < 8; b++, data <<= 1)
                    fcs = (((fcs ^ data) & 0x400) != 0 ? (fcs << 1) ^ 0xF35 : fcs << 1) & 0x7FF;
            }
            int[] cw = new int[10];
            // The value is split into ten codewords in mixed radix: 636 for the last and 1365 for
            // the eight before it, with the rest in cw[0]. The last is then doubled.
            cw[9] = (int)(v % 636); v /= 636;
            for (int k = 8; k > 0; k--) { cw[k] = (int)(v % 1365); v /= 1365; }
            cw[0] = (int)v; cw[9] *= 2;
            // The eleventh CRC bit is carried in the first codeword.
            if ((fcs & 0x400) != 0) cw[0] += 659;
            if (imb5 == null) { imb2 = Nof13(2, 78); imb5 = Nof13(5, 1287); }
            int[] ch = new int[10];
            for (int k = 0; k < 10; k++)
            {
                // Codewords below 1287 index the five-of-13 table, and the rest index the
                // two-of-13 table.
                ch[k] = cw[k] < 1287 ? imb5[cw[k]] : imb2[cw[k] - 1287];
                // Each of the low ten CRC bits inverts all 13 bits of one character.
                if ((fcs & (1 << k)) != 0) ch[k] ^= 0x1FFF;
            }
            List<BarElement> list = new List<BarElement>();
            for (int k = 0; k < 65; k++)
            {
                if (k > 0) Add(list, false, 1);
                Add(list, true, 1);
                // Each bar takes one bit from one character for its descender and one bit for its
                // ascender; the bar type follows from the two bits as in Rm4scc.
                bool down = (ch[ImbDesc[k] / 13] >> (ImbDesc[k] % 13) & 1) != 0, up = (ch[ImbAsc[k] / 13] >> (ImbAsc[k] % 13) & 1) != 0;
                BarElement e = list[list.Count - 1];
                if (up && !down) e.setAscender(2f / 3);
                else if (down && !up) e.setDescender(2f / 3);
                else if (!up) e.setTracker(1f / 3);
            }
            return list;
        }

        /// <summary>
        /// Indexed by digit value, these are the L set patterns; the G set is built from them in
        /// Supplement.
        /// </summary>
        private static readonly string[] L = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] P5 = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };

        /// <summary>EAN-2/EAN-5 supplement: start 1011, digits in L/G sets by the parity pattern, separators 01.</summary>
        private static List<BarElement> Supplement(string s)
        {
            string parityPattern;
            // Two digits pick their parity from their value mod 4. Example: "12" is 0 mod 4, so
            // "LL".
            if (s.Length == 2) parityPattern = new[] { "LL", "LG", "GL", "GG" }[int.Parse(s) % 4];
            else parityPattern = P5[(3 * (s[0] + s[2] + s[4] - 3 * '0') + 9 * (s[1] + s[3] - 2 * '0')) % 10];
            StringBuilder m = new StringBuilder("1011");
            for (int k = 0; k < s.Length; k++)
            {
                if (k > 0) m.Append("01");
                string l = L[s[k] - '0'];
                if (parityPattern[k] == 'L') m.Append(l);
                else for (int j = l.Length - 1; j >= 0; j--) m.Append(l[j] == '1' ? '0' : '1');
            }
            bool[] code = new bool[m.Length];
            for (int k = 0; k < m.Length; k++) code[k] = m[k] == '1';
            // The supplement has no quiet zone of its own; supSpace supplies the gap.
            return Runs(code);
        }

        private static string Digits(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s) if (c >= '0' && c <= '9') sb.Append(c);
            return sb.ToString();
        }

        private static string Left(string s, int len) { return s.Length > len ? s.Substring(0, len) : s; }

        /// <summary>GS1 mod 10: weights 3 and 1 from the right.</summary>
        private static char Mod10(string digits)
        {
            int sum = 0;
            // Example: "12345" from the right gives 5*3 + 4 + 3*3 + 2 + 1*3 = 33, so the check is
            // 7.
            for (int k = 0; k < digits.Length; k++) sum += (digits[digits.Length - 1 - k] - '0') * (k % 2 == 0 ? 3 : 1);
            return (char)('0' + (10 - sum % 10) % 10);
        }

        /// <summary>Identcode/Leitcode: weights 4 and 9 from the left.</summary>
        private static char Mod49(string digits)
        {
            int sum = 0;
            // Example: "12" gives 1*4 + 2*9 = 22, so the check is 8.
            for (int k = 0; k < digits.Length; k++) sum += (digits[k] - '0') * (k % 2 == 0 ? 4 : 9);
            return (char)('0' + (10 - sum % 10) % 10);
        }

        /// <summary>MSI mod 10 (Luhn).</summary>
        private static char Luhn(string digits)
        {
            int sum = 0;
            for (int k = 0; k < digits.Length; k++)
            {
                int v = (digits[digits.Length - 1 - k] - '0') * (k % 2 == 0 ? 2 : 1);
                // Doubled digits over 9 add their two digits. Example: "1234" gives 8 + 3 + 4 + 1
                // = 16, so the check is 4.
                sum += v / 10 + v % 10;
            }
            return (char)('0' + (10 - sum % 10) % 10);
        }

        /// <summary>MSI mod 11: weights 2 to 7 from the right (a remainder of 10 gives no digit of its own: 0).</summary>
        private static char Mod11(string digits)
        {
            int sum = 0;
            for (int k = 0; k < digits.Length; k++) sum += (digits[digits.Length - 1 - k] - '0') * (k % 6 + 2);
            // Example: "1234" gives 4*2 + 3*3 + 2*4 + 1*5 = 30, remainder 8, so the check is 3. A
            // remainder of 0 also gives 0.
            return (char)('0' + (11 - sum % 11) % 11 % 10);
        }

        private static string Mod43(string s)
        {
            const string set = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
            int sum = 0;
            // Characters outside the set count as 0. Example: "AB" gives 10 + 11 = 21, so 'L'.
            foreach (char c in s) sum += Math.Max(0, set.IndexOf(c));
            return set[sum % 43].ToString();
        }

        /// <summary>UPC-E (number system and 6 digits) to the UPC-A digits its check digit is computed on.</summary>
        private static string Upce2A(string e)
        {
            string m = e.Substring(1, 6);
            char last = m[5];
            // The last UPC-E digit picks where the zeros go. Example: "0123453" ends in 3, so it
            // becomes "0" + "123" + "00000" + "45".
            string a = last <= '2' ? m.Substring(0, 2) + last + "0000" + m.Substring(2, 3)
                : last == '3' ? m.Substring(0, 3) + "00000" + m.Substring(3, 2)
                : last == '4' ? m.Substring(0, 4) + "00000" + m[4]
                : m.Substring(0, 5) + "0000" + last;
            return e[0] + a;
        }
        #endregion
    }
}
