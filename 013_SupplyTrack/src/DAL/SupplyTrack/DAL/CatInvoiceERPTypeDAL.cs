/*
 * Configures the generic catalog data access for invoice ERP types by naming the mapped statements
 * the base runs for list select, single-object select, insert, update and logical delete.
 */
#region Librarys
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.DAL
{
    public class CatInvoiceERPTypeDAL : GenericCatalogDAL<CatInvoiceERPType, Int32, CatInvoiceERPTypeFinder>
    {
        public CatInvoiceERPTypeDAL()
        {
            selectString = "SelectCatInvoiceERPType";
            selectObjectString = "SelectObjectCatInvoiceERPType";
            insertString = "InsertObjectCatInvoiceERPType";
            updateString = "UpdateObjectCatInvoiceERPType";
            logicalDeleteString = "LogicalDeleteObjectCatInvoiceERPType";
        }

    }
}
