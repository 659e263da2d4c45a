/*
 * Maps material variance records and their mass-loading staging rows to named statements. The
 * constructor names the statements that the inherited GenericDAL operations use for insert,
 * select, select object, update and physical delete. The extra methods run staging statements
 * either through Map or through the mapper field. Each method that uses the mapper field fills it
 * from Mapper.Instance() the first time it is needed.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class MaterialVariancesDAL : GenericDAL<MaterialVariances, Int32, MaterialVariancesFinder>
    {
        public MaterialVariancesDAL()
        {
            insertString = "InsertMaterialVariancesObject";
            selectString = "SelectMaterialVariance";
            selectObjectString = "SelectMaterialVarianceObject";
            updateString = "UpdateMaterialVarianceObject";
            physicalDeleteString = "PhysicalMaterialVariance";
        }

        public DataMassLoading_MaterialVariances SelectDataMassLoading_MaterialVariances(DataMassLoading_MaterialVariances obj)
        {
            return Map.QueryForObject<DataMassLoading_MaterialVariances>("SelectDataMassLoading_MaterialVariances", obj);
        }

        public void UpdateDataMassLoading_MaterialVariances(DataMassLoading_MaterialVariances param)
        {
            // Lazily fills the shared mapper field, so whichever of these methods runs first sets
            // it for later calls.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            mapper.Update("UpdateDataMassLoading_MaterialVariances", param);
        }

        public int InsertMaterialVariancesOrigin(MaterialVariances obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            return (int)mapper.Insert("InsertMaterialVariancesOrigin", obj);
        }

        public void DeleteDataMassLoading_MaterialVariances(DataMassLoading_MaterialVariances obj)
        {
            Map.Delete("DeleteDataMassLoading_MaterialVariances", obj);
        }

        public IList<DataMassLoading_MaterialVariances> SelectDMLMaterialVariancesByIdProcessingFile(DataMassLoading_MaterialVariances obj)
        {
            return Map.QueryForList<DataMassLoading_MaterialVariances>("SelectDMLMaterialVariancesByIdProcessingFile", obj);
        }
    }

}
