/*
 * Only configures the GenericDAL base with five statement names, for select, single-object select,
 * insert, update and physical delete; all behaviour comes from the base.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PickupConfirmationDAL : GenericDAL<PickupConfirmation, int, PickupConfirmationFinder>
    {
        public PickupConfirmationDAL()
        {
            selectString = "SelectPickupConfirmation";
            selectObjectString = "SelectObjectPickupConfirmation";
            insertString = "InsertObjectPickupConfirmation";
            updateString = "UpdateObjectPickupConfirmation";
            physicalDeleteString = "PhysicalDeleteObjectPickupConfirmation";
        }
    }
}
