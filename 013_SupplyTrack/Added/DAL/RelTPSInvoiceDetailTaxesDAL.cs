// Written for the build: data access of RelTPSInvoiceDetailTaxes (its statements in the RelTPSInvoiceDetailTaxes SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelTPSInvoiceDetailTaxesDAL : GenericDAL<RelTPSInvoiceDetailTaxes, int, RelTPSInvoiceDetailTaxesFinder>
    {
        public RelTPSInvoiceDetailTaxesDAL()
        {
            selectString = "SelectRelTPSInvoiceDetailTaxes";
            selectObjectString = "SelectObjectRelTPSInvoiceDetailTaxes";
            insertString = "InsertObjectRelTPSInvoiceDetailTaxes";
            updateString = "UpdateObjectRelTPSInvoiceDetailTaxes";
            physicalDeleteString = "PhysicalDeleteRelTPSInvoiceDetailTaxes";
        }
    }
}
