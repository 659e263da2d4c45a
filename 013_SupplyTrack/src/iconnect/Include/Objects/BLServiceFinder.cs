/*
 * Carries a quotation id, a BL id and a culture string as settable values, with both ids
 * defaulting to -1.
 */
using System;

namespace SupplyTrack.Objects
{
    public class BLServiceFinder
    {
        public int IdQuotation
        {
            get { return idQuotation; }
            set { idQuotation = value; }
        }

        public string Culture
        {
            get { return culture; }
            set
            {
                // Keeps only the first two characters, the first upper-cased and the second
                // lower-cased, so "EN-us" becomes "En". Values of one character or fewer store an
                // empty string.
                if (value.Length > 1)
                {
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else { culture = ""; }
            }
        }


        public int IdBL
        {
            get { return idBL; }
            set { idBL = value; }
        }
        
        protected int idQuotation = -1;

        protected string culture = string.Empty;

        protected int idBL = -1;

    }
}
