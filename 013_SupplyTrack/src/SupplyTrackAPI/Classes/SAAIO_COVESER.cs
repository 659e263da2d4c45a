/*
 * Holds one record of three integer values and five string values as settable properties, with no
 * logic between them. The strings start empty and the integers start at 0, so an object that was
 * never filled still reads without null checks. Each value sits in a protected field that
 * subclasses can use directly, while outside callers go through the public get/set pair.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_COVESER
    {
        /// <summary>
        /// Empty by default. Setting null stores null, because the setter copies the value as it
        /// is.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        /// <summary>
        /// The three integer fields below have no initializer, so they read as 0 until they are
        /// set.
        /// </summary>
        protected int cONS_FACT;
        public int CONS_FACT
        {
            get { return cONS_FACT; }
            set { cONS_FACT = value; }
        }
        protected int cONS_PART;
        public int CONS_PART
        {
            get { return cONS_PART; }
            set { cONS_PART = value; }
        }
        protected int cONS_SERI;
        public int CONS_SERI
        {
            get { return cONS_SERI; }
            set { cONS_SERI = value; }
        }
        /// <summary>
        /// The four string fields from here down also start as empty strings.
        /// </summary>
        protected string nUM_PART = string.Empty;
        public string NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        protected string mAR_MERC = string.Empty;
        public string MAR_MERC
        {
            get { return mAR_MERC; }
            set { mAR_MERC = value; }
        }
        protected string sUB_MODE = string.Empty;
        public string SUB_MODE
        {
            get { return sUB_MODE; }
            set { sUB_MODE = value; }
        }
        protected string nUM_SERI = string.Empty;
        public string NUM_SERI
        {
            get { return nUM_SERI; }
            set { nUM_SERI = value; }
        }

    }
}
