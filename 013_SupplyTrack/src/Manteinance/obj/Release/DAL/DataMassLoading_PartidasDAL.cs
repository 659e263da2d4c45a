/*
 * Queries, updates and deletes DataMassLoading_Partidas rows on top of GenericDAL. The read
 * methods go through the inherited Map member, while the update and delete methods use the mapper
 * field and create it on first use. The constructor sets none of the generic statement names.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.Common;


namespace SupplyTrack.DAL
{
    public class DataMassLoading_PartidasDAL : GenericDAL<DataMassLoading_Partidas, int, DataMassLoading_Partidas>
    {
        /// <summary>
        /// Passes the whole object as the query parameter, so the mapped statement decides which of
        /// its properties select the row.
        /// </summary>
        public DataMassLoading_Partidas SelectDataMassLoading_Partidas(DataMassLoading_Partidas Obj_DataMassLoading_Partidas)
        {
               
                 return Map.QueryForObject<DataMassLoading_Partidas>("SelectDataMassLoading_Partidas", Obj_DataMassLoading_Partidas);   
        }

        public void UpdateDataMassLoading_Partidas(DataMassLoading_Partidas obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Update("UpdateDataMassLoading_Partidas", obj);
        }

      /// <summary>
      /// Returns every row tied to one processing file id; an id with no rows gives an empty list.
      /// </summary>
      public IList<DataMassLoading_Partidas> SelectDMLPartidasByIdProcessingFile(int IdProcessingFile)
      {
                return Map.QueryForList<DataMassLoading_Partidas>("SelectDMLPartidasByIdProcessingFile", IdProcessingFile);
      }
        
      public void  DeleteDataMassLoading_Partidas(int IdDataMassLoadingPartidas)
      {
          if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
          mapper.Delete("DeleteDataMassLoading_Partidas", IdDataMassLoadingPartidas);
      }


      /// <summary>
      /// Runs the validity query with the full object as its parameter; the mapped statement
      /// decides which fields act as filters.
      /// </summary>
      public IList<DataMassLoading_Partidas> SelectDataMassLoading_Partidas_IsValid(DataMassLoading_Partidas obj)
      {
          return Map.QueryForList<DataMassLoading_Partidas>("SelectDataMassLoading_Partidas_IsValid", obj);
      }

        public DataMassLoading_PartidasDAL()               
        {
       }

    }
}
