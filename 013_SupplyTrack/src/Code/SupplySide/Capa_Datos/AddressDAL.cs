/*
 * Reads and updates Address rows through iBATIS.NET mapped statements. The constructor names the
 * update, insert and delete statements in fields inherited from GenericCatalogDAL. Two extra
 * methods run a single-row select and a separate update statement directly, each with the passed
 * Address as the parameter.
 */
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions.DataBaseException.DALException;
using SupplyTrack.Exceptions.DataBaseException;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions.DataBaseException.DALException.DALSelectException;

namespace SupplyTrack.DAL
{
    public class AddressDAL : GenericCatalogDAL<Address, int, Address>
    {
        public AddressDAL() 
        {
            updateString = "updateAddress";
            insertString = "insertAddess";
            physicalDeleteString = "deleteAddress";
        }
        public Address selectAddres(Address objAddressF)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Address>("selectAddres", objAddressF);
        }
        public int UpdateAddresByWS(Address objAddressF)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns the row count the mapper reports for the update, which is zero when nothing
            // matched.
            return mapper.Update("UpdateAddresByWS", objAddressF);
        }
    }
}
