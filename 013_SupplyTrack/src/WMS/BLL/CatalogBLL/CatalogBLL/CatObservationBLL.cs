/*
 * Business-layer catalog for CatObservation. The generic catalog behaviour comes from the base,
 * which is built with the caller's LoginInfo. The insert and deactivate methods each create a
 * fresh CatObservationDAL and pass the observation straight through.
 */
namespace SupplyTrack.BLL
{
    public class CatObservationBLL : GenericCatalogBLL<SupplyTrack.Objects.CatObservation, SupplyTrack.DAL.CatObservationDAL, int, SupplyTrack.Objects.CatalogFinder>
    {
        public CatObservationBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {
        }

        public void SPInsertObservation(SupplyTrack.Objects.CatObservation param)
        {
            SupplyTrack.DAL.CatObservationDAL oDAL = new SupplyTrack.DAL.CatObservationDAL();
            oDAL.SPInsertObservation(param);
        }

        public void DesactivarObservacion(SupplyTrack.Objects.CatObservation param)
        {
            SupplyTrack.DAL.CatObservationDAL oDAL = new SupplyTrack.DAL.CatObservationDAL();
            oDAL.DesactivarObservacion(param);
        }
    }
}
