/*
 * Search criteria for the payment error catalog: id, error code, description and culture, each a
 * property over a protected field. A new finder starts with int.MinValue for the id and null for
 * every string.
 */
namespace SupplyTrack.Objects
{
    public class PaymentErrorCatalogFinder
    {
        #region Properties

        public int IdPaymentErrorCatalog { get { return idPaymentErrorCatalog; } set { idPaymentErrorCatalog = value; } }

        public string ErrorCode { get { return errorCode; } set { errorCode = value; } }

        public string ErrorDescription { get { return errorDescription; } set { errorDescription = value; } }

        public string Culture { get { return culture; } set { culture = value; } }
        #endregion

        #region Fields
        protected int idPaymentErrorCatalog = int.MinValue;
        protected string errorCode = null;
        protected string errorDescription = null;
        protected string culture = null;
      
        #endregion
    }
}
