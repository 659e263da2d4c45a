namespace SupplyTrack.DAL
{
    /// <summary>
    /// Manages the database operations of Reception Locations
    /// </summary>
    public class RecepcionUbicacionDAL : GenericDAL<SupplyTrack.Objects.RecepcionUbicacion, int, SupplyTrack.Objects.RecepcionUbicacionFinder>
    {
        public RecepcionUbicacionDAL()
        {
            selectString = "SelectRecepcionUbicacion";
        }
    }
}
