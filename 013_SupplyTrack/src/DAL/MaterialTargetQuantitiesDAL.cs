/*
 * Data access for material target quantities and their DataMassLoading_MaterialTargetQuantities
 * rows. The constructor registers only the insert and list-select statements for the inherited
 * GenericDAL paths. Every other operation calls a named iBATIS statement directly, and first fills
 * the mapper field from Mapper.Instance() when it is still null.
 */
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class MaterialTargetQuantitiesDAL : GenericDAL<MaterialTargetQuantity, Int32, MaterialTargetQuantity>
    {
        public MaterialTargetQuantitiesDAL():base()
        {
            this.insertString = "InsertMaterialTargetQuantitiesObject";
            this.selectString = "SelectTargetQuantitiesByPartNumber";
        }

        /// <summary>
        /// Returns the record that the SelectTargetQuantitiesExist statement finds for the given
        /// object's values. It goes through the inherited Map member instead of the lazily filled
        /// mapper field.
        /// </summary>
        public MaterialTargetQuantity SelectTargetQuantitiesExist(MaterialTargetQuantity objMaterialTargetQuantity)
        {
            return this.Map.QueryForObject<MaterialTargetQuantity>("SelectTargetQuantitiesExist", objMaterialTargetQuantity);
        }

        public void UpdateMaterialTargetQuantities(MaterialTargetQuantity objMaterialTargetQuantity)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateMaterialTargetQuantities", objMaterialTargetQuantity);
        }
        public IList<DataMassLoading_MaterialTargetQuantities> SelectDataMassLoadingMaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_MaterialTargetQuantities>("SelectDataMassLoadingMaterialTargetQuantities", obj);
        }
        /// <summary>
        /// Fetches a single DataMassLoading row that matches the filter object. QueryForObject
        /// yields null when no row matches, so callers must check for null before reading fields.
        /// </summary>
        public DataMassLoading_MaterialTargetQuantities SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(DataMassLoading_MaterialTargetQuantities obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_MaterialTargetQuantities>("SelectDataMassLoadingMaterialTargetQuantitiesUnprocess", obj);
        }
        public void UpdateDataMassLoadingMaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<DataMassLoading_MaterialTargetQuantities>("UpdateDataMassLoadingMaterialTargetQuantities", obj);
        }
        public void DeleteDataMassLoading_MaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_MaterialTargetQuantities", obj);
        }
    }
}
