/*
 * Configures data access for AdvancedPayment. The constructor only sets the select, insert, update
 * and physical-delete statement names in fields inherited from GenericDAL. The class adds no
 * methods of its own, so its operations come from GenericDAL.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions.DataBaseException.DALException;
using SupplyTrack.Exceptions.DataBaseException;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException;

namespace SupplyTrack.DAL
{
    public class AdvancedPaymentDAL : GenericDAL<AdvancedPayment, int, AdvancedPayment>
    {
        public AdvancedPaymentDAL()
        {
            selectString = "SelectAdvancedPayment";
            insertString = "InsertAdvancedPayment";
            updateString = "UpdateAdvancedPayment";
            physicalDeleteObjectString = "PhysicalDeleteAdvancedPayment";
        }
    }
}
