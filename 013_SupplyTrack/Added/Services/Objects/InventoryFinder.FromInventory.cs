// Written for the build: the finder of the inventory level of an inventory record (InventoryLevel.asmx looks for
// the existing level of the record it received: same location, storehouse, part or model, supplier or customer, unit
// and WMS status), besides the empty finder the other callers make.
namespace SupplyTrack.Objects
{
    public partial class InventoryFinder
    {
        public InventoryFinder() { }

        public InventoryFinder(Inventory inventory)
        {
            IdLocation = inventory.IdLocation;
            IdStorehouse = inventory.IdStorehouse;
            IdPart = inventory.IdPart;
            IdModel = inventory.IdModel;
            IdSupplier = inventory.IdSupplier;
            IdCustomer = inventory.IdCustomer;
            IdCUM = inventory.IdCUM;
            IdStatusWMS = inventory.IdStatusWMS;
        }
    }
}
