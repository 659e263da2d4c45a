/*
 * Carries an invoice detail id, an invoice id and a culture string as lookup values, with both ids
 * kept in one normalized form.
 */
namespace SupplyTrack.Objects
{
    public class TPSInvoiceDetailFinder
    {
        #region Constructors

        public TPSInvoiceDetailFinder()
        {
        }
        #endregion

        #region Attributes       

        protected int idTPSInvoiceDetail = -1;
        protected int idTPSInvoice = -1;
        protected string culture = string.Empty;
        #endregion        

        #region Properties                     

        public int IdTPSInvoiceDetail
        {
            get
            {
                // Normalized on both read and write: any value of 0 or less, for example 0 or -5,
                // becomes -1, so -1 is the only way either id shows as not set.
                return (idTPSInvoiceDetail > 0) ? idTPSInvoiceDetail : -1;
            }
            set
            {
                idTPSInvoiceDetail = (value > 0) ? value : -1;
            }
        }

        public int IdTPSInvoice
        {
            get
            {
                return (idTPSInvoice > 0) ? idTPSInvoice : -1;
            }
            set
            {
                idTPSInvoice = (value > 0) ? value : -1;
            }
        }

        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        #endregion
    }
}
