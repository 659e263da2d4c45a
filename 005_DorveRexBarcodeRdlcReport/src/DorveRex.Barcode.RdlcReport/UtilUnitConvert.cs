using System.Drawing;
namespace DorveRex.Barcode.Common
{
    /// <summary>
    /// 简单转换器
    /// </summary>
    internal class UnitConverter
    {
        #region 单位和分辨率转换

        public static int UnitOfMeasure_Pixel = 0; //像素点
        public static int UnitOfMeasure_CM = 1;//厘米
        public static int UnitOfMeasure_Inch = 2;//英寸（1inch=2.54cm）

        /// <summary>
        /// 求出分辨率（DPI)换算成点的单位数(PPC)
        /// </summary>
        /// <param name="dpi">分辨率dpi(dot per inch)</param>
        /// <returns></returns>
        public static int convertDPI2PPC(int dpi)
        {
            int ppc = (int)(dpi / 2.54);
            return ppc;
        }

        /// <summary>
        /// 求出分辨率（DPI)换算成点的单位数（PPC)
        /// </summary>
        /// <param name="dpi"></param>
        /// <returns></returns>
        public static float convertDPI2PPC(float dpi)
        {
            return dpi / 2.54f;
        }

        /// <summary>
        /// 将每厘米点数（ppc)换算成每英寸点数(dpi)
        /// </summary>
        /// <param name="ppc">点的单位数(PPC) ＝ 分辨率dpi(dot per inch) / 2.54</param>
        /// <returns></returns>
        public static int convertPPC2DPI(int ppc)
        {
            int dpi = (int)(ppc * 2.54);
            return dpi;
        }

        /// <summary>
        /// 将每厘米点数（ppc)换算成每英寸点数(dpi)
        /// </summary>
        /// <param name="ppc"></param>
        /// <returns></returns>
        public static float convertPPC2DPI(float ppc)
        {
            return ppc * 2.54f;
        }

        /// <summary>
        /// 转换各种单位和分辨率
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="size"></param>
        /// <param name="resolution"></param>
        /// <param name="allow0"></param>
        /// <returns></returns>
        public static float getSize(int from, int to, float size, int resolution, bool allow0)
        {
            if (from == to) return size;
            //1.将源转换为像素：1cm = n点
            //2.将像素转换为目标大小：n像素 = 1 inch
            float result = 0f;
            if (from == UnitOfMeasure_CM)
            {
                if (to == UnitOfMeasure_Inch) result = size / 2.54f;
                else result = getSizePixelfromCM(resolution, size, allow0);
            }
            else if (from == UnitOfMeasure_Inch)
            {
                if (to == UnitOfMeasure_CM) result = 2.54f * size;
                else result = getSizePixelfromInch(resolution, size, allow0);
            }
            else
            {
                float ppc = convertDPI2PPC((float)resolution);
                if (to == UnitOfMeasure_CM) result = size / ppc;
                else result = size / resolution;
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
            if (!allow0 && pixel < 1) return 1;
            return (int)pixel;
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
            float ppc = convertDPI2PPC((float)resolution);
            int size = (int)(sizeCM * ppc);
            if (!allow0 && size < 1) size = 1;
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
            float sizeCM = (float)(2.54 * sizeInch);
            return getSizePixelfromCM(resolution, sizeCM, allow0);
        }

        /// <summary>
        /// 将像素转换为厘米
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizePixel"></param>
        /// <returns></returns>
        public static float getSizeCM(int resolution, int sizePixel)
        {
            float ppc = convertDPI2PPC((float)resolution);
            return (float)(sizePixel * 1.0 / ppc);
        }

        /// <summary>
        /// 将像素转换为厘米
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizePixel"></param>
        /// <returns></returns>
        public static float getSizeCMfromPixel(int resolution, int sizePixel)
        {
            float ppc = convertDPI2PPC((float)resolution);
            return (float)(sizePixel / ppc);
        }

        /// <summary>
        /// 将像素转换为英寸
        /// </summary>
        /// <param name="resolution"></param>
        /// <param name="sizePixel"></param>
        /// <returns></returns>
        public static float geSizeInchfromPixel(int resolution, int sizePixel)
        {
            float sizeCM = getSizeCMfromPixel(resolution, sizePixel);
            return sizeCM / 2.54f;
        }

        #endregion 单位和分辨率转换

        /// <summary>
        /// 计算字体大小
        /// </summary>
        /// <param name="aFont"></param>
        /// <param name="dpi"></param>
        /// <param name="uom"></param>
        /// <returns></returns>
        public static Font getFontSize(Font aFont, int dpi, int uom)
        {
            //unit of measure = 0 (pixels), 1 (centimeters), 2 (inches)
            if (uom == 2 || uom == 1)
            {
                float fontSize = aFont.SizeInPoints;
                if (dpi < 72f)
                {
                    return new Font(aFont.FontFamily, fontSize, aFont.Style);
                }
                double adjSize = (double)fontSize * dpi / 72d + 0.5;
                return new Font(aFont.FontFamily, (float)adjSize, aFont.Style);
            }
            else
            {
                return aFont;
            }
        }
    }
}
