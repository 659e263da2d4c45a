namespace SupplyTrack.DAL {
    
    
    /// <summary>
    /// DAL object of <see cref="SupplyTrack.Objects.Railroad"/>.
    /// </summary>
    public class RailroadDAL : GenericDAL<SupplyTrack.Objects.Railroad, int, SupplyTrack.Objects.RailroadFinder> {

        public RailroadDAL() {
            //Usamos los stored procedures con el prefijo de la tabla.
            base.selectString = "SelectRailroad";
            base.selectObjectString = "SelectObjectRailroad";
            base.insertString = "InsertObjectRailroad";
            base.updateString = "UpdateObjectRailroad";
            base.physicalDeleteString = "PhysicalDeleteRailroad";
        }
    }
}
