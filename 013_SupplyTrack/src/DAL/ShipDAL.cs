/*
 * Data access for ships that names the select, single-object select, insert and update statements
 * used by the base class.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ShipDAL : GenericDAL<Ship, int, ShipFinder>
    {
        public ShipDAL() : base ()
        {
            selectString = "SelectShip";
            selectObjectString = "SelectObjectShip";
            insertString = "InsertShip";
            updateString = "UpdateShip";

        }       
    }
}
