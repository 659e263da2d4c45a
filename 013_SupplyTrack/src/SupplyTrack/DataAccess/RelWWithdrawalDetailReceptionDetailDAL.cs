/*
 * Data access for RelWWithdrawalDetailReceptionDetail rows: the constructor names select, insert
 * and physical-delete statements, and one extra method runs the
 * UpdateRelWWithdrawalIdStorageWMStoNull mapped statement.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for RelWWithdrawalDetailReceptionDetailDAL.
    /// </summary>
    public class RelWWithdrawalDetailReceptionDetailDAL : GenericDAL<RelWWithdrawalDetailReceptionDetail, int, RelWWithdrawalDetailFinder>
    {
        public RelWWithdrawalDetailReceptionDetailDAL()
        {
            selectString = "SelectRelWWithdrawalDetailReceptionDetail";
            insertString = "InsertObjectRelWWithdrawalDetailReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelWWithdrawalDetailReceptionDetail";
        }


        /// <summary>
        /// Uses a literal statement id instead of a configured field, obtaining the shared
        /// Mapper.Instance on first call; the whole param object goes to the mapper, so the mapped
        /// statement picks the values it needs.
        /// </summary>
        public void UpdateRelWWithdrawalIdStorageWMStoNull(RelWWithdrawalDetailReceptionDetail param)
        {
            if (this.mapper == null) this.mapper = Mapper.Instance();
            mapper.Update("UpdateRelWWithdrawalIdStorageWMStoNull", param);
        }

    }
}
