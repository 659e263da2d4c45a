/*
 * Names the generic select, single-object select and insert statements for payments. It also adds
 * direct mapper calls for two lookups and for reading and deleting a temporary payment set.
 */
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PaymentDAL : GenericDAL<SupplyTrack.Objects.Payment, int, SupplyTrack.Objects.PaymentFinder>
    {
        #region Constructor
        public PaymentDAL()
        {
            selectString = "SelectPayments";
            selectObjectString = "SelectObjectPayment";
            insertString = "InsertPayment";
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Reads one Payment rather than a list, using the finder as the statement parameter.
        /// </summary>
        public Payment SelectObjectPaymentDocumentType(PaymentFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            Objects.Payment objReturn = mapper.QueryForObject<Objects.Payment>("SelectObjectPaymentDocumentType", finder);
            return objReturn;
        }

        public IList<Payment> SelectPaymentsXInvoicesId(PaymentFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<Objects.Payment> lstReturn = mapper.QueryForList<Objects.Payment>("SelectPaymentsXInvoicesId", finder);
            return lstReturn;
        }

        #region Temp
        /// <summary>
        /// A fresh PaymentFinder with default values is passed, so the caller cannot narrow which
        /// temporary payments come back.
        /// </summary>
        public IList<Payment> SelectTempPayments()
        {
            PaymentFinder finder = new PaymentFinder(); 
            if (mapper == null) mapper = Mapper.Instance();
            IList<Objects.Payment> lstReturn = mapper.QueryForList<Objects.Payment>("SelectTempPayments", finder);
            return lstReturn;
        }

        /// <summary>
        /// Removes whatever rows the statement targets, using a default finder; the affected-row
        /// count returned by Delete is discarded.
        /// </summary>
        public void PhysicalDeleteTempPayments()
        {
            Objects.PaymentFinder finder = new Objects.PaymentFinder();
            if (mapper == null) mapper = Mapper.Instance();
             mapper.Delete("PhysicalDeleteTempPayments", finder);
        }
        #endregion

        #endregion
    }

}
