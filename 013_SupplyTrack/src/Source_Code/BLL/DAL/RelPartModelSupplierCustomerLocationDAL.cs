/*
 * Binds RelPartModelSupplierCustomerLocation records to their IBatisNet statements. The
 * constructor only fills the statement-id fields, which the GenericDAL base then uses for select,
 * single-object select, insert, update and physical delete.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{    
    public class RelPartModelSupplierCustomerLocationDAL : GenericDAL<RelPartModelSupplierCustomerLocation, int, RelPartModelSupplierCustomerLocationFinder>
    {
        public RelPartModelSupplierCustomerLocationDAL()
        {
            selectString = "SelectRelPartModelSupplierCustomerLocation";
            selectObjectString = "SelectObjectRelPartModelSupplierCustomerLocation";
            insertString = "InsertObjectRelPartModelSupplierCustomerLocation";
            updateString = "UpdateObjectRelPartModelSupplierCustomerLocation";
            physicalDeleteString = "PhysicalDeleteRelPartModelSupplierCustomerLocation";
        }
    } 
}
