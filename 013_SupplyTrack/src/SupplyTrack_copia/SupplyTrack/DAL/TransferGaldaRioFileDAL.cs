/*
 * Binds the transfer-file entity to its iBATIS statements by setting the inherited select,
 * select-by-id, update, insert and physical-delete ids, and adds no methods of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class TransferGaldaRioFileDAL : GenericDAL<TransferGaldaRioFile, int, TransferGaldaRioFile>
    {
        public TransferGaldaRioFileDAL()
        {
            this.selectString = "SelectTranfer";
            this.selectObjectString = "SelectTranferById";
            this.updateString = "UpdateTransfer";
            this.insertString = "InsertTransfer";
            this.physicalDeleteString = "DeleteTransfer";
        }
    }
}
