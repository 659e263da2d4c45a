/*
 * Runs iBATIS.NET statements for two kinds of row: ConsumptionsByScrap, and the
 * DataMassLoading_ConsumptionsByScrap rows that are listed per processing file. Each method fills
 * the inherited mapper from Mapper.Instance() when it is null, then runs one named statement,
 * passing the entity or id straight through. Some method names and statement ids cross over, so
 * the string literal, not the method name, decides which SQL runs.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ConsumptionsByScrapDAL : GenericDAL<ConsumptionsByScrap, int, ConsumptionsByScrap>
    {
        public ConsumptionsByScrapDAL()
        {
            
        }

        #region Consumption By Scrap
        public ConsumptionsByScrap ExistConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

            ConsumptionsByScrap entity = new ConsumptionsByScrap();

            // The new entity is replaced by the query result, so the method returns the row
            // matched by the ExistConsumptionsByScrapDatamass statement rather than a flag.
            return entity = mapper.QueryForObject<ConsumptionsByScrap>("ExistConsumptionsByScrapDatamass", obj);
        }

        public void InsertConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertConsumptionsByScrap", obj);
        }

        public void UpdateConsumptionsByScrap(ConsumptionsByScrap obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Runs UpdateConsumptionsByScrapDatamass. UpdateDataMassLoading_ConsumptionsByScrap
            // below runs UpdateConsumptionsByScrap, so keep the two apart when editing either one.
            mapper.Update("UpdateConsumptionsByScrapDatamass", obj);
        }

        #endregion Consumption By Scrap

        #region DataMassLoading_ConsumptionsByScrap

        public DataMassLoading_ConsumptionsByScrap SelectDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            DataMassLoading_ConsumptionsByScrap result = new DataMassLoading_ConsumptionsByScrap();

            if (mapper == null) mapper = Mapper.Instance();

            return result = mapper.QueryForObject<DataMassLoading_ConsumptionsByScrap>("SelectDataMassLoading_ConsumptionsByScrap", obj);
        }

        public void UpdateDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
             mapper.Update("UpdateConsumptionsByScrap", obj);
        }

        public void InsertDataMassLoading_ConsumptionsByScrap(DataMassLoading_ConsumptionsByScrap obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Insert("InsertDataMassLoading_ConsumptionsByScrap", obj);
        }

        public IList<DataMassLoading_ConsumptionsByScrap> SelectDMLConsumptionsByScrapByIdProcessingFile(DataMassLoading_ConsumptionsByScrap obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns every staged row the statement matches for the processing file id carried in
            // obj.
            return mapper.QueryForList<DataMassLoading_ConsumptionsByScrap>("SelectDMLConsumptionsByScrapByIdProcessingFile", obj);
        }

        public void DeleteDataMassLoading_ConsumptionsByScrap(int IdDataMassLoadingConsumptionsByScrap)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The int id is boxed and passed as the parameter object for the delete statement.
            mapper.Delete("DeleteDataMassLoading_ConsumptionsByScrap", IdDataMassLoadingConsumptionsByScrap);
        }
        #endregion DataMassLoading_ConsumptionsByScrap
    }
}
