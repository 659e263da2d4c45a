// Written for the build: data access of PaymentErrorCatalog (its statements in the PaymentErrorCatalog SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PaymentErrorCatalogDAL : GenericDAL<PaymentErrorCatalog, int, PaymentErrorCatalog>
    {
        public PaymentErrorCatalogDAL()
        {
            selectString = "SelectPaymentErrorCatalog";
            selectObjectString = "SelectObjectPaymentErrorCatalog";
            insertString = "InsertObjectPaymentErrorCatalog";
            updateString = "UpdateObjectPaymentErrorCatalog";
            physicalDeleteString = "PhysicalDeletePaymentErrorCatalog";
        }

        public PaymentErrorCatalog SelectPaymentErrorByCode(PaymentErrorCatalogFinder finder)
        {
            return Map.QueryForObject<PaymentErrorCatalog>("SelectPaymentErrorByCode", finder);
        }
    }
}
