/*
 * Stores customer-service links for parts through three statements: insert, select filtered by
 * PartXCustomerServiceFinder, and delete by object; no update or select-object name is set.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class PartXCustomerServiceDAL : GenericDAL<PartXCustomerService, int, PartXCustomerServiceFinder>
    {
        #region Constructors

        public PartXCustomerServiceDAL()
        {
            insertString = "InsertPartXCustomerService";
            selectString = "SelectPartXCustomerService";
            physicalDeleteObjectString = "DeletePartXCustomerService";
        }

        #endregion
    }
}
