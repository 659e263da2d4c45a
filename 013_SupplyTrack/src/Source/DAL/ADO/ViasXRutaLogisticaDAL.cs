using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part of the Data Access Layer that contains the insert, delete, update and select methods to the database.
    /// </summary>
    public class ViasXRutaLogisticaDAL : GenericDAL<SupplyTrack.Objects.ViasXRutaLogistica, int, SupplyTrack.Objects.ViasXRutaLogisticaFinder>
    {
        public ViasXRutaLogisticaDAL()
        {
            selectString = "SelectViasXRutaLogistica";
        }

        /// <summary>
        /// Inserts a record
        /// </summary>
        public void InsertViasXRutaLogistica(SupplyTrack.Objects.ViasXRutaLogistica param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            this.mapper.Insert("InsertViasXRutaLogistica", param);
        }
        
        public void DeleteViaXRutaLogistica(SupplyTrack.Objects.ViasXRutaLogistica param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            this.mapper.Delete("DeleteViaXRutaLogistica", param);
        }

        


    }
}
