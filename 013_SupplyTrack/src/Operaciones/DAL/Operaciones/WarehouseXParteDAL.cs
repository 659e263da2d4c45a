using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// This class makes the operations related with Warehouse by Part
    /// </summary>
    public class WarehouseXParteDAL : GenericDAL<WarehouseXParte, int, WarehouseXParteFinder>
    {
        #region Constructors

        public WarehouseXParteDAL() : base()
        {
            selectString = "SelectWarehouseXParte";
            insertString = "InsertObjectWarehouseXParte";
        }
        #endregion

       
    }
}
