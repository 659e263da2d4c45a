/*
 * Holds one element of a one-dimensional barcode pattern: whether it is a bar or a space, its
 * extended height kind, its width in modules, a height ratio, an interval flag and a module
 * height. The object is a mutable record read and written through paired get and set methods, and
 * the constants name the allowed type codes.
 */
namespace DorveRex.Barcode.Elements
{
    internal class BarElement
    {
        /// <summary>
        /// Codes for getType; TYPE_INVALID lies outside the bar and space pair.
        /// </summary>
        public const int TYPE_BAR = 0;
        public const int TYPE_SPACE = 1;
        public const int TYPE_INVALID = -1;

        /// <summary>
        /// Codes for getTypeEx; the three named setters below each store one of the last three.
        /// </summary>
        public const int TYPEEX_NONE = 0;
        public const int TYPEEX_FULL = 1;
        public const int TYPEEX_TRACKER = 2;
        public const int TYPEEX_ASCENDER = 3;
        public const int TYPEEX_DESCENDER = 4;

        private int type;
        private int typeEx;
        private float moduleWidth;
        private float heightRatio;
        private bool interval;
        private float moduleHeight;

        /// <summary>
        /// A new element is a bar with no extended kind, one module wide, with a full height ratio,
        /// no interval flag and zero module height.
        /// </summary>
        public BarElement()
        {
            type = 0;
            typeEx = 0;
            moduleWidth = 1.0f;
            heightRatio = 1.0f;
            interval = false;
            moduleHeight = 0f;
        }

        /// <summary>
        /// Sets the extended kind and its height ratio in one call; setDescender and setTracker do
        /// the same for their kinds.
        /// </summary>
        public void setAscender(float ratio)
        {
            typeEx = TYPEEX_ASCENDER;
            heightRatio = ratio;
        }

        public void setDescender(float ratio)
        {
            typeEx = TYPEEX_DESCENDER;
            heightRatio = ratio;
        }

        public void setTracker(float ratio)
        {
            typeEx = TYPEEX_TRACKER;
            heightRatio = ratio;
        }

        public int getType()
        {
            return type;
        }

        public void setType(int type)
        {
            this.type = type;
        }

        public int getTypeEx()
        {
            return typeEx;
        }

        public void setTypeEx(int typeEx)
        {
            this.typeEx = typeEx;
        }

        public float getModuleWidth()
        {
            return moduleWidth;
        }

        public float getHeightRatio()
        {
            return heightRatio;
        }

        public void setHeightRatio(float heightRatio)
        {
            this.heightRatio = heightRatio;
        }

        public void setModuleWidth(float moduleWidth)
        {
            this.moduleWidth = moduleWidth;
        }

        public bool isInterval()
        {
            return interval;
        }

        public void setInterval(bool interval)
        {
            this.interval = interval;
        }

        public float getModuleHeight()
        {
            return moduleHeight;
        }

        public void setModuleHeight(float moduleHeight)
        {
            this.moduleHeight = moduleHeight;
        }
    }
}
