/*
 * Business-layer class for the payment error catalog that adds one lookup beyond GenericBLL,
 * passing the finder to a new PaymentErrorCatalogDAL and returning the matching entry it gives
 * back.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class PaymentErrorCatalogBLL : GenericBLL<PaymentErrorCatalog, PaymentErrorCatalogDAL, int,  PaymentErrorCatalog >
    {
        public PaymentErrorCatalogBLL(LoginInfo info) : base(info)
        {

        }


        public PaymentErrorCatalog SelectPaymentErrorByCode(PaymentErrorCatalogFinder finder)
        {

            PaymentErrorCatalogDAL objDal = new PaymentErrorCatalogDAL();

            return objDal.SelectPaymentErrorByCode(finder);
        }


    }
}
