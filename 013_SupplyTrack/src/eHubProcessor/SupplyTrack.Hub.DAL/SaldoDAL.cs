/*
 * Binds Saldo data access to named iBATIS statements by setting the inherited statement-id fields;
 * this class adds no methods of its own.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
namespace SupplyTrack.DAL
{
    public class SaldoDAL : GenericDAL<Saldo, int, SaldoFinder>
    {
        public SaldoDAL()
        {
            selectString = "SelectSaldo";
            selectObjectString = "SelectObjectSaldo";
            insertString = "InsertObjectSaldo";
            updateString = "UpdateObjectSaldo";
            physicalDeleteString = "PhysicalDeleteObjectSaldo";
        }
    }
}
