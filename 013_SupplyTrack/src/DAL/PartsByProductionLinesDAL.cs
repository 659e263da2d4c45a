/*
 * Data access for parts assigned to production lines and for the staging rows of their mass load.
 * Every method sets the shared mapper from Mapper.Instance() on first use. It then runs one named
 * mapped statement with the given object as its parameter.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public partial class PartsByProductionLinesDAL : GenericDAL<PartsByProductionLines, int, PartsByProductionLines>
    {
        public PartsByProductionLinesDAL()
        {
        }
        
        //Metodos publicos
        public IList<PartsByProductionLines> GetPartsByProductionLine(PartsByProductionLines param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns every row that the GetPartsByProductionLine statement matches for the filter
            // object.
            return mapper.QueryForList<SupplyTrack.Objects.PartsByProductionLines>("GetPartsByProductionLine", param);
        }
        public int InsertPartByProductionLine(PartsByProductionLines param) {
            if (mapper == null) mapper = Mapper.Instance();
            // Insert returns an object; the cast expects the statement to yield an int, and a null
            // or non-int result throws.
            return (int)mapper.Insert("InsertPartByProductionLine", param);
        }
        public void DeletePartByProductionLine(PartsByProductionLines param) {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeletePartByProductionLine", param);
        }
        public DataMassLoading_PartsByProductionLine SelectPartsByProductionLineUnprocessedRecord(DataMassLoading_PartsByProductionLine obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns a single unprocessed staging record matched by the object passed.
            return mapper.QueryForObject<SupplyTrack.Objects.DataMassLoading_PartsByProductionLine>("SelectPartsByProductionLineUnprocessedRecord", obj);
        }
        public void UpdateDataMassLoading_PartsByProductionLines(DataMassLoading_PartsByProductionLine obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
             mapper.Update("UpdateDataMassLoading_PartsByProductionLines", obj);
        }
        public IList<DataMassLoading_PartsByProductionLine> SelectPartsByProductionLineIdProcessingFile(DataMassLoading_PartsByProductionLine obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Lists the staging rows for the processing file that the object identifies.
            return mapper.QueryForList<SupplyTrack.Objects.DataMassLoading_PartsByProductionLine>("SelectPartsByProductionLineIdProcessingFile", obj);
        } 
        public void DeleteDataMassLoading_PartsByProductionLines(DataMassLoading_PartsByProductionLine obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Removes staging rows matched by the object, apart from DeletePartByProductionLine,
            // which removes assignments.
            mapper.Delete("DeleteDataMassLoading_PartsByProductionLines", obj);
        }
        public PartsByProductionLines SelectPartsByProductionLine(PartsByProductionLines obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<PartsByProductionLines>("SelectPartsByProductionLine", obj);

        }
        
    }
}
