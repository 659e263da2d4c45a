using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WWithdrawalDetailsDAL : GenericDAL<WWithdrawalDetails, int, WWithdrawalDetailFinder>
    {
        public WWithdrawalDetailsDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectWWithdrawalDetails";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectWWithdrawalDetails";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectWWithdrawalDetails";
            // the name of the operation that executes the stored proc
            this.updateString = "UpdateObjectWWithdrawalDetails";
            // the name of the operation that executes the stored proc
            this.physicalDeleteString = "PhysicalDeleteWWithdrawalDetails";
            // the name of the operation that executes the stored proc
            this.physicalDeleteObjectString = "PhysicalDeleteObjectWWithdrawalDetails";
        }
    }
}
