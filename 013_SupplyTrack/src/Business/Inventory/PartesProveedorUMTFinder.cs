/*
 * Search criteria for supplier parts: supplier and company part numbers, company and supplier
 * numbers, a UMT string and a conversion id. Every property passes its value through unchanged.
 * The strings start empty and the conversion id starts at -1.
 */
namespace SupplyTrack.Objects
{
    #region PartesProveedorUMTFinder
    /// <summary>
    /// PartesProveedorUMTFinder
    /// </summary>  
    public class PartesProveedorUMTFinder
    {

        #region Definicion de propiedades

        /// <summary>
        /// Each backing field here sits beside an unrelated property; this one backs UMT, which is
        /// declared further down.
        /// </summary>
        private string uMT = string.Empty;
           public string SupplierPartNumber
           {
               get { return supplierPartNumber; }
               set { supplierPartNumber = value; }
           }
        private string supplierPartNumber = string.Empty;
           public string CompanyPartNumber
           {
               get { return companyPartNumber; }
               set { companyPartNumber = value; }
           }
        private string companyPartNumber = string.Empty;

        private string companyNumber = string.Empty;
            public string CompanyNumber
            {
                get { return companyNumber; }
                set { companyNumber = value; }
            }
        private string supplierNumber = string.Empty;
            public string SupplierNumber
            {
                get { return supplierNumber; }
                set { supplierNumber = value; }
            }
        /// <summary>
        /// Backs IdConversion below, not the UMT property that follows it.
        /// </summary>
        private int idConversion = -1;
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

    #endregion
}
