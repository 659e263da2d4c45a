/*
 * Holds the lookup values for a part's UMT conversion: part and company numbers, a UMT string, a
 * conversion id defaulting to -1 and a Type character. All strings start empty and every property
 * passes values through unchanged.
 */
namespace SupplyTrack.Objects
{
    public class ParteUMTFinder
    {
        protected string uMT = string.Empty;
        protected string partNumber = string.Empty;
        protected string companyNumber = string.Empty;
        protected int idConversion = -1;
        /// <summary>
        /// A plain char that can never be null and reads 'P' until a caller assigns another value.
        /// </summary>
        protected char type = 'P';

        #region Properties

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        public string CompanyNumber
        {
            get { return companyNumber; }
            set { companyNumber = value; }
        }

        public char Type
        {
            get { return type; }
            set { type = value; }
        }

        public string UMT
        {
            get { return uMT; }
            set { uMT = value; }
        }

        public int IdConversion
        {
            get { return idConversion; }
            set { idConversion = value; }
        }
        #endregion
    }
}
