/*
 * Serializable search criteria for invoice ERP types, holding three ids, an ERP type string and a
 * culture code. The id getters report -1 for anything that is not positive.
 */
using System;

namespace SupplyTrack.Objects
{
    #region CatInvoiceERPTypeFinder
    /// <summary>
    /// CatInvoiceERPTypeFinder
    /// </summary>  
    [Serializable]
    public class CatInvoiceERPTypeFinder
    {
        #region Definicion de propiedades	

        [KeyPropertyAttribute]
        
        public int IdInvoiceERPType
        {
            // Zero and negatives both read back as -1, so setting 0 yields -1 on the next read.
            get { return (idInvoiceERPType > 0) ? idInvoiceERPType : -1; }
            set { idInvoiceERPType = value; }
        }
        public int IdCompany
        {
            get { return (idCompany > 0) ? idCompany : -1; }
            set { idCompany = value; }
        }
        public int IdInvoiceType
        {
            get { return (idInvoiceType > 0) ? idInvoiceType : -1; }
            set { idInvoiceType = value; }
        }
        public string ERPType
        {
            get { return erpType; }
            set { erpType = value; }
        }
        public string Culture
        {
            get { return culture; }
            // Null is treated as empty, and then anything longer than two characters is cut to
            // two: "es-MX" gives "es", while "e" stays "e".
            set { string v = (value == null) ? string.Empty : value;
                culture = (v.Length > 2) ? v.Substring(0, 2) : v; }
        }

        #endregion

        #region Variables locales	

        protected int idInvoiceERPType = -1;
        protected int idCompany = -1;
        protected int idInvoiceType = -1;
        protected string erpType = string.Empty;
        protected string culture = string.Empty;

        #endregion
    }
    #endregion
}
