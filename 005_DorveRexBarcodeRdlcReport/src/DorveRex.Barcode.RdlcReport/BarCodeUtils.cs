/*
 * Collects static helpers that turn request query strings and short text settings into barcode
 * options, image formats, fonts and sizes. The parseParamter methods all go through
 * parseParamterString, which returns the first matching query key or the string form of the
 * caller's default, and then convert that text to the wanted type. The size methods convert among
 * pixels, centimetres and inches through a whole pixels-per-centimetre figure taken from the DPI,
 * so pixel results are truncated. The Parse methods turn numeric codes or names into enum values
 * and fall back to a default on anything outside the accepted set. The Index methods give the
 * numeric codes that those parsers accept.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;

namespace DorveRex.Barcode.RdlcReport
{
    /// <summary>
    /// 描述: 工具类
    /// </summary>
    public class BarCodeUtils
    {
        /// <summary>
        /// 获取度量单位的索引
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        internal static int GraphicsUnitToIndex(GraphicsUnit unit)
        {
            // Maps Cm to 1 and Inch to 2, the same codes ParseGraphicsUnit reads back; Pixel and
            // every other GraphicsUnit, such as Point or Millimeter, become 0.
            switch(unit)
            {
                case GraphicsUnit.Cm:
                    return 1;
                case GraphicsUnit.Inch:
                    return 2;
                case GraphicsUnit.Pixel:
                default:
                    return 0;            
            }        
        }

        /// <summary>
        /// 按照旋转角度0、90、180和270，返回0、1、2和3
        /// </summary>
        /// <param name="rotate"></param>
        /// <returns></returns>
        internal static int RotateToIndex(Rotate rotate)
        {
            // Gives the codes that ParseRotate accepts, so
            // ParseRotate(RotateToIndex(r).ToString(), ...) returns r for each of the four angles.
            switch (rotate )
            {
                case Rotate.Rotate90:
                    return 1;
                case Rotate.Rotate180:
                    return 2;
                case Rotate.Rotate270:
                    return 3;
                case Rotate.Rotate0:
                default:
                    return 0;        
            }        
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string parseParamterString(NameValueCollection queryString, string[] names, string defaultValue)
        {
            // With no keys to look up, the default is returned without touching queryString.
            if (names == null || names.Length == 0)//条件判断
                return defaultValue;
            for (int i = 0; i < names.Length; i++)
            {
                // Keys are tried in order, so the first name present wins even if later aliases
                // also appear; an empty value is not null and is returned as found.
                string value = queryString.Get(names[i]);//从 NameValueCollection 按名称检索项的值；
                if (value != null)
                    return value;
            }//end for
            return defaultValue;
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数：Bool
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool parseParamterBool(NameValueCollection queryString, string[] names, bool defaultValue)
        {
            // The default is passed as its string form, so for true the fallback text is "True",
            // which lowercases to "true" and reads back as true.
            string value = parseParamterString(queryString, names, defaultValue + "");
            value = value.ToLower();//转换小写
            // After lowercasing, only these four spellings count as true; any other text,
            // including "1" or "on", gives false rather than the default.
            if (value.Equals("y") ||
                value.Equals("yes") ||
                value.Equals("t") ||
                value.Equals("true")
                )
                return true;
            return false;
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数：Integer
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int parseParamterInt(NameValueCollection queryString, string[] names, int defaultValue)
        {
            // The default round-trips through text, e.g. 5 becomes "5" and parses back to 5; a
            // present but non-numeric parameter makes int.Parse throw, and the exception reaches
            // the caller.
            string value = parseParamterString(queryString, names, defaultValue + "");
            value = value.ToLower();//转换小写
            return int.Parse(value);
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数：Float
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static float parseParamterFloat(NameValueCollection queryString, string[] names, float defaultValue)
        {
            string value = parseParamterString(queryString, names, defaultValue + "");
            value = value.ToLower();//转换小写
            return float.Parse(value);
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数：Byte
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static byte parseParamterByte(NameValueCollection queryString, string[] names, byte defaultValue)
        {
            // byte.Parse throws for text outside 0 to 255, such as "300", and nothing here catches
            // it.
            string value = parseParamterString(queryString, names, defaultValue + "");
            value = value.ToLower();//转换小写
            return byte.Parse(value);
        }

        /// <summary>
        /// 辅助获取web应用程序请求参数： ImageFormat
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="names"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static ImageFormat parseParamterImageFormat(NameValueCollection queryString, string[] names, ImageFormat defaultValue)
        {
            // A default outside the five known formats becomes the empty string, which
            // convertString2ImageFormat does not recognise, so the same default object comes back.
            string value = parseParamterString(queryString, names, convertImageFormat2String(defaultValue));
            return convertString2ImageFormat(value, defaultValue);
        }

        /// <summary>
        /// 将用字符串表达的图片格式转换为实际值
        /// <para>
        /// gif：ImageFormat.Gif<br/>
        /// jpg/jpeg：ImageFormat.Jpeg<br/>
        /// png：ImageFormat.Png<br/>
        /// bmp：ImageFormat.Bmp<br/>
        /// tif/tiff：ImageFormat.Tiff<br/>
        /// 否则，默认值
        /// </para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static ImageFormat convertString2ImageFormat(string value, ImageFormat defaultValue)
        {
            // Matching is case-insensitive, so "PNG" and "Png" both select ImageFormat.Png; a null
            // value throws here.
            value = value.ToLower();
            if (value.Equals("gif"))
                return ImageFormat.Gif;
            else if (value.Equals("jpg") || value.Equals("jpeg"))
                return ImageFormat.Jpeg;
            else if (value.Equals("png"))
                return ImageFormat.Png;
            else if (value.Equals("bmp"))
                return ImageFormat.Bmp;
            else if (value.Equals("tiff") || value.Equals("tif"))
                return ImageFormat.Tiff;
            return defaultValue;
        }

        /// <summary>
        /// 将图片类型实例转换为字符串表达
        /// <para>
        /// ImageFormat.Gif：gif<br/>
        /// ImageFormat.Jpeg：jpg<br/>
        /// ImageFormat.Png：png<br/>
        /// ImageFormat.Bmp：bmp<br/>
        /// ImageFormat.Tiff：tif<br/>
        /// 否则"":返回空串
        /// </para>
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string convertImageFormat2String(ImageFormat format)
        {
            // Jpeg and Tiff map to the short forms "jpg" and "tif", and convertString2ImageFormat
            // reads both back to the same format.
            if (format == ImageFormat.Gif)
                return "gif";
            if (format == ImageFormat.Jpeg)
                return "jpg";
            if (format == ImageFormat.Png)
                return "png";
            if (format == ImageFormat.Bmp)
                return "bmp";
            if (format == ImageFormat.Tiff)
                return "tif";
            // The empty string marks an unknown format, and convertString2ImageFormat turns it
            // back into the caller's default.
            return "";
        }

       /// <summary>
        /// 将字符换转换为Font实例
        /// <para>
        /// FORMAT: fontFamilyname | emSize | bold,italic,underline,strikeout,regular
        /// </para>
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultFont"></param>
        /// <returns></returns>
        public static Font parseFont(string value, Font defaultFont)
        {
            // Expects three fields separated by '|'. For example, "Arial|12|bold,italic" gives a
            // 12-unit Arial in bold italic, and "|14|" keeps the default family and style with
            // size 14.
            if (value == null || value.Length == 0)
                return defaultFont;
            try
            {
                // FONT FORMAT: fontFamilyname | emSize | bold,italic,underline,strikeout,regular
                string[] values = value.Split('|');
                // Exactly three fields are required, so "Arial|12", or a value with an extra '|',
                // returns the default unchanged.
                if (values == null || values.Length != 3)
                    return defaultFont;
                string fontFamilyName = values[0];
                float emSize = defaultFont.Size;
                FontStyle fontStyle = defaultFont.Style;
                Font defaultNewFont = new Font(defaultFont, defaultFont.Style);
                // A blank family name falls back to the default font's name; a non-blank name is
                // used as written, without trimming.
                if (fontFamilyName.Trim().Equals(""))
                    fontFamilyName = defaultFont.Name;
                if (values[1].Trim().Equals(""))
                    emSize = defaultFont.Size;
                else
                    emSize = float.Parse(values[1].Trim());
                // The style text is passed untrimmed because convertFontStyle also splits on
                // spaces and ignores empty tokens.
                if (values[2].Trim().Equals(""))
                    fontStyle = defaultFont.Style;
                else
                    fontStyle = convertFontStyle(values[2], defaultFont.Style);
                // The font is built from name, size and style only, so it uses the constructor's
                // point unit whatever unit defaultFont had.
                Font convertFont = new Font(fontFamilyName, emSize,fontStyle );
                return convertFont;
            }
            catch (Exception)
            {
                // Any failure, such as a non-numeric size in float.Parse or a font the constructor
                // rejects, yields the default font instead of an exception.
                return defaultFont;
            }
        }

        /// <summary>
        /// 将一个实例Font的配置信息转换为字符串<br/>
        /// <para>
        /// FORMAT: fontFamilyname | emSize | bold,italic,underline,strikeout,regular
        /// </para>
        /// </summary>
        /// <param name="font"></param>
        /// <returns></returns>
        private static string convertFontToString(Font font)
        {
            // Produces the text form parseFont reads. For example, a 12-point bold italic Arial
            // gives "Arial|12|Bold,Italic,"; the trailing comma leaves an empty token that
            // convertFontStyle skips.
            if (font == null)
                return "";
            string split = "|";
            string value = font.Name + split;
            value += font.Size + split;
            // isSet records whether any style word was written, so a font with none of the checked
            // styles ends with "Regular" and keeps three non-empty fields.
            bool isSet = false;
            if (font.Bold)
            {
                value += "Bold,";
                isSet = true;
            }
            if (font.Italic)
            {
                value += "Italic,";
                isSet = true;
            }
            if (font.Underline)
            {
                value += "Underline,";
                isSet = true;
            }
            if (!isSet)
                value += "Regular";
            return value;
        }

        /// <summary>
        /// 将字符串转换为FontStyle实例
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultStyle"></param>
        /// <returns></returns>
        private static FontStyle convertFontStyle(string value, FontStyle defaultStyle)
        {
            // Starts from Regular, which is zero, so the result is the OR of the recognised words
            // alone.
            FontStyle fontStyle = FontStyle.Regular;//默认
            // Splitting on both commas and spaces lets "bold, italic" and "bold italic" parse
            // alike; the empty tokens this creates fall to the default case.
            string[] values=value.Split(new Char [] {',',' '} );
            foreach (string fontStylet in values)
            {
                // Tokens are lowercased first, so "BOLD" and "Bold" both match; unknown words are
                // skipped silently.
                switch (fontStylet.ToLower())
                {
                    case "bold" :
                    case "Bold" :
                        fontStyle|=FontStyle.Bold;
                        break;
                    case "italic" :
                    case "Italic":
                        fontStyle |= FontStyle.Italic;
                        break;
                    case "underline" :
                    case "Underline":
                        fontStyle |= FontStyle.Underline;
                        break;
                    case "strikeout":
                    case "Strikeout":
                        fontStyle |= FontStyle.Strikeout;
                        break;
                    case "regular" :
                    case "Regular":
                        // ORing Regular adds no bits, so "regular,bold" still gives Bold.
                        fontStyle |= FontStyle.Regular;
                        break;
                    default :
                        break;
                }
            }
            return fontStyle;
        }

        /// <summary>
        /// 将字符串实例转换为字节数组
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string str)
        {
            // Null and empty both give a zero-length array, which StringToIntArray and
            // ByteArrayToString treat as empty.
            if (str == null || str.Length == 0)
                return new byte[0];
            // ASCII encoding yields one byte per character; characters outside ASCII are replaced
            // by '?' (63).
            return new System.Text.ASCIIEncoding().GetBytes(str);
        }

        /// <summary>
        /// 将字符串转换成<i>int</i>数组，以便JavaScrip解析
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int[] StringToIntArray(string str)
        {
            // Each byte is widened to an int, e.g. "AB" gives [65, 66]; a null string gives an
            // empty array.
            byte[] bytes=StringToByteArray(str);
            int[] ints=new int[bytes.Length];
            for (int i = 0; i < ints.Length; i++)
            {
                ints[i] = bytes[i];            
            }
            return ints;
        }

        /// <summary>
        /// 将字节源转换为字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteArrayToString(byte[] data)
        {
            if (data == null || data.Length == 0)
                return "";
            // Bytes above 127 are not ASCII and decode as '?'.
            return new System.Text.ASCIIEncoding().GetString(data);
        }

        /// <summary>
        /// 求出分辨率（DPI)换算成点的单位数(PPC)
        /// </summary>
        /// <param name="dpi">分辨率dpi(dot per inch)</param>
        /// <returns></returns>
        public static int convertDPI2PPC(int dpi)
        {
            // Truncates toward zero, e.g. 300 dpi gives 300 / 2.54 = 118.11, so 118 pixels per
            // centimetre; resolutions below 3 give 0.
            int ppc = (int)(dpi / 2.54);
            return ppc;        
        }

        /// <summary>
        /// 按指定分辨率在各种单位之间转换
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="size"></param>
        /// <param name="resolution"></param>
        /// <param name="allow0"></param>
        /// <returns></returns>
        public static float getSize(GraphicsUnit from, GraphicsUnit to, float size,int resolution,bool allow0)
        {
            // When the units match, the size comes back unchanged and resolution and allow0 are
            // not used; conversions between centimetres and inches also ignore both.
            if (from == to) return size;
            //1.将源转换为像素：1cm = n点
            //2.将像素转换为目标大小：n像素 = 1 inch
            float result=0f;
            // Cm to Inch divides by 2.54, e.g. 5.08 cm gives 2; any other target, Pixel included,
            // goes through getSizePixelfromCM and yields a whole number.
            if (from == GraphicsUnit.Cm)
            {
                if(to==GraphicsUnit.Inch)
                    result=size/2.54f;
                else
                    result=getSizePixelfromCM(resolution,size,allow0);
            }
            else if (from == GraphicsUnit.Inch)
            {
                // Inch to Cm multiplies by 2.54; other targets go through getSizePixelfromInch.
                if(to==GraphicsUnit.Cm)
                    result=2.54f*size;
                else
                    result=getSizePixelfromInch(resolution,size,allow0);
            }
            else
            {
                // From pixels, 236 px at 300 dpi gives 236 / 118 = 2 cm against the truncated ppc,
                // or 236 / 300 = 0.79 inch against the DPI directly; allow0 is not applied on this
                // path.
                int ppc = convertDPI2PPC(resolution);
                if(to==GraphicsUnit.Cm)
                    result = size / ppc;
                else
                    result = size / resolution;
            }
            return result;
        }

        /// <summary>
        /// 返回一个允许为0的像素
        /// </summary>
        /// <param name="pixel"></param>
        /// <param name="allow0"></param>
        /// <returns></returns>
        public static int getSizePixelfromPixel(float pixel, bool allow0)
        {
            // Values below 1, negatives included, become 1 unless zero is allowed; other values
            // truncate, so 2.9 gives 2.
            if (!allow0 && pixel < 1)
                return 1;
            return (int)(pixel);
        }

        /// <summary>
        /// 依据二种单位的转换公式，将厘米转化为像素：1cm = n点
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizeCM"></param>
        /// <param name="allow0"></param>
        /// <returns></returns>
        public static int getSizePixelfromCM(int resolution, float sizeCM, bool allow0)
        {
            // Uses the truncated ppc, e.g. 2.5 cm at 300 dpi gives (int)(2.5 × 118) = 295 pixels.
            int ppc = convertDPI2PPC(resolution);
            int size = (int)(sizeCM * ppc);
            // When zero is not allowed, results below 1, including those from negative sizes, are
            // raised to a one-pixel minimum.
            if (!allow0 && size < 1)
                size = 1;
            return size;
        }

        /// <summary>
        /// 依据二种单位的转换公式，将英寸转化为像素：1 inch = 2.54cm = (2.54 * 每厘米点数)
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizeInch"></param>
        /// <param name="allow0"></param>
        /// <returns></returns>
        public static int getSizePixelfromInch(int resolution, float sizeInch, bool allow0)
        {
            // Goes via centimetres, so 1 inch at 300 dpi is 2.54 cm × 118 = 299.72, truncated to
            // 299 pixels.
            float sizeCM = (float)(2.54 * sizeInch);
            return getSizePixelfromCM(resolution, sizeCM, allow0);
        }

       /// <summary>
        /// 将像素单位转换为厘米单位
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizePixel"></param>
        /// <returns></returns>
        public static float getSizeCM(int resolution, int sizePixel)
        {
            // For example, 236 px at 300 dpi gives 236 / 118 = 2.0 cm; multiplying by 1.0 makes
            // the division floating point.
            int ppc=convertDPI2PPC(resolution);
            return (float)(sizePixel * 1.0 / ppc);
        }

        /// <summary>
        /// 获取系统分辨率
        /// </summary>
        /// <returns></returns>
        public static float getSystemResolution()
        {
            // A new bitmap's resolution comes from GDI+ defaults for the display, so it is read as
            // the system DPI; the 1000 by 1000 size does not affect the value.
            Bitmap bitmap=new Bitmap(1000,1000);
            return bitmap.HorizontalResolution;
        }

        /// <summary>
        /// 解析字符串为条码类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static SymbologyType ParseSymbologyType(string value)
        {
            try
            {
                // A null or non-numeric value makes int.Parse throw, and the catch below turns
                // that into Code128.
                int intValue = int.Parse(value);
                // Numbers 0 through 41 are cast straight to SymbologyType; anything outside that
                // range falls back to Code128.
                if (intValue < 0 || intValue > 41)
                    return SymbologyType.Code128;
                else
                    return (SymbologyType)intValue;
            }
            catch (Exception)
            {
                return SymbologyType.Code128;
            }
        }

        /// <summary>
        /// 解析度量单位
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defalutValue"></param>
        /// <returns></returns>
        internal static GraphicsUnit ParseGraphicsUnit(string value, GraphicsUnit defalutValue)
        {
            // Names are compared case-insensitively, and the digits 0, 1 and 2 match the codes
            // from GraphicsUnitToIndex; anything else returns the given default.
            if (value == null)
                return defalutValue;
            else if (value.ToUpper().Equals("PIXEL") || value.Equals("0"))
                return GraphicsUnit.Pixel;
            else if (value.ToUpper().Equals("CM") || value.Equals("1"))
                return GraphicsUnit.Cm;
            else if (value.ToUpper().Equals("INCH") || value.Equals("2"))
                return GraphicsUnit.Inch;
            return defalutValue;
        }

        /// <summary>
        /// 解析：旋转角度
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defalutValue"></param>
        /// <returns></returns>
        internal static Rotate ParseRotate(string value, Rotate defalutValue)
        {
            // Accepts only the digit codes 0 to 3 from RotateToIndex, not degree values, so "90"
            // returns the default.
            if (value == null)
                return defalutValue;
            else if (value.Equals("0"))
                return Rotate.Rotate0;
            else if (value.Equals("1"))
                return Rotate.Rotate90;
            else if (value.Equals("2"))
                return Rotate.Rotate180;
            else if (value.Equals("3"))
                return Rotate.Rotate270;
            return defalutValue;            
        }

        /// <summary>
        /// 解析一维条码FNC1类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static FNC1 ParseFnc1(string value, FNC1 defaultValue)
        {
            // Only the exact strings "0", "1" and "2" are accepted; anything else, including " 1",
            // returns the default.
            if (value == null)
                return defaultValue;
            else if (value.Equals("0"))
                return FNC1.NONE;
            else if (value.Equals("1"))
                return FNC1.FIRST;
            else if (value.Equals("2"))
                return FNC1.SECOND;
            return defaultValue;
        }

        /// <summary>
        /// 解析Codabar开始结束字符
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static CodabarStartStopChar ParseCodabarStartStopChar(string value, CodabarStartStopChar defaultValue)
        {
            // The letters A to D match in either case; longer text returns the default.
            if (value == null)
                return defaultValue;
            else if(value.ToUpper().Equals("A"))
                return CodabarStartStopChar.A;
            else if (value.ToUpper().Equals("B"))
                return CodabarStartStopChar.B;
            else if (value.ToUpper().Equals("C"))
                return CodabarStartStopChar.C;
            else if (value.ToUpper().Equals("D"))
                return CodabarStartStopChar.D;
            return defaultValue;
        }

        /// <summary>
        /// 解析数据矩阵的数据类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static DataMatrixDataMode ParseDataMatrixDataMode(string value, DataMatrixDataMode defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                // int.Parse accepts surrounding whitespace and a sign, so " 3" parses as 3, while
                // "3.0" throws and yields the default.
                int i = int.Parse(value);
                // The accepted span is 0 to 7; numbers in range are cast to the enum directly.
                if (i < 0 || i > 7)
                    return defaultValue;
                return (DataMatrixDataMode)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析数据矩阵的格式类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static DataMatrixFormatMode ParseDataMatrixFormatMode(string value, DataMatrixFormatMode defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // Format codes 0 to 29 are accepted; others return the default.
                if (i < 0 || i > 29)
                    return defaultValue;
                return (DataMatrixFormatMode)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析PDF417的数据类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static PDF417DataMode ParsePdf417DataMode(string value, PDF417DataMode defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // The accepted span for the PDF417 data mode is 0 to 4.
                if (i < 0 || i > 4)
                    return defaultValue;
                return (PDF417DataMode)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析PDF417的纠错等级
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static PDF417ECL ParsePdf417Ecl(string value, PDF417ECL defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // Error correction levels 0 to 8 are accepted.
                if (i < 0 || i > 8)
                    return defaultValue;
                return (PDF417ECL)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析QRCode数据类型
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static QRCodeDataMode ParseQRCodeDataMode(string value, QRCodeDataMode defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // Data mode codes 0 to 5 are accepted.
                if (i < 0 || i > 5)
                    return defaultValue;
                return (QRCodeDataMode)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析QRCode纠错等级
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static QRCodeECL ParseQRCodeEcl(string value, QRCodeECL defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // Error correction codes 0 to 3 are accepted.
                if (i < 0 || i > 3)
                    return defaultValue;
                return (QRCodeECL)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 解析QRCode版本
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static QRCodeVersion ParseQRCodeVersion(string value, QRCodeVersion defaultValue)
        {
            if (value == null)
                return defaultValue;
            try
            {
                int i = int.Parse(value);
                // Versions start at 1, so 0 is rejected along with anything above 40.
                if (i < 1 || i > 40)
                    return defaultValue;
                return (QRCodeVersion)i;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
