using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatObservationDAL : GenericCatalogDAL<CatObservation, int, CatalogFinder>
    {
        public CatObservationDAL() : base()
        {
            selectString = "SelectObservation";
            selectObjectString = "SelectObjectObservation";
            insertString = "InsertObjectObservation";
            updateString = "UpdateObjectObservation";
            logicalDeleteString = "LogicalDeleteObjectObservation";
        }

        /// <summary>
        /// Método para llamar el stored procedure que inserta un nuevo registro
        /// </summary>
        /// <param name="param"></param>
        public void SPInsertObservation(CatObservation param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<CatObservation>("SPInsertObservation", param);
        }

        /// <summary>
        /// Método para desactivar un registro
        /// </summary>
        /// <param name="param"></param>
        public void DesactivarObservacion(CatObservation param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("LogicalDeleteObjectObservation", param);
        }
    }
}
