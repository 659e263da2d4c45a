/*
 * Data-access class for rows that relate package contents to invoices and orders. The constructor
 * sets the statement names the generic base uses. One extra query runs the
 * SelectInvoiceFromCargoRelease statement, setting the mapper lazily first.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelPackageContentInvoiceOrderDAL : GenericDAL<RelPackageContentInvoiceOrder, int, RelFinder>
    {
        #region Constructor...

        public RelPackageContentInvoiceOrderDAL()
        {
            // This class sets physicalDeleteObjectString, not physicalDeleteString, so it provides
            // the delete-by-object statement.
            this.insertString = "InsertObjectRelPackageContentInvoiceOrder";
            this.physicalDeleteObjectString = "DeleteObjectRelPackageContentInvoiceOrder";
            this.selectString = "SelectRelPackageContentInvoiceOrder";
            this.updateString = "UpdateObjectRelPackageContentInvoiceOrder";
        }

        #endregion

        public IList<RelPackageContentInvoiceOrder> SelectInvoiceFromCargoRelease(RelPackageContentInvoiceOrder param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }

            return mapper.QueryForList<RelPackageContentInvoiceOrder>("SelectInvoiceFromCargoRelease", param);
        }
    }
}
