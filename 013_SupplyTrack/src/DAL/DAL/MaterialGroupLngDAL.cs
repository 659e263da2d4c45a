/*
 * Runs named iBATIS.NET SQL map statements for MaterialDescriptionLng records and for
 * DataMassLoading_MaterialGroup staging rows. The constructor sets the select, select-object,
 * insert and update statement ids that the inherited GenericDAL operations use. The other methods
 * each run one named statement directly, passing the given object as the statement parameter. Each
 * of them first assigns the inherited mapper from Mapper.Instance() when it is null, so any of
 * them can be called first.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase MaterialGroupLngDAL
    /// </summary>
    public class MaterialGroupLngDAL : GenericDAL<MaterialDescriptionLng, System.Int32, MaterialDescriptionLngFinder>
    {
        /// <summary>
        /// MaterialGroupLngDAL
        /// </summary>
        public MaterialGroupLngDAL()
            : base()
        {
            // Each id must match a statement in the loaded SQL map, or the call that uses it fails
            // at run time.
            selectString = "SelectMaterialGroupLng";
            selectObjectString = "SelectObjectMaterialGroupLng";
            insertString = "InsertMaterialGroupLng";
            updateString = "UpdateMaterialGroupLng";
        }

        public IList<DataMassLoading_MaterialGroup> SelectMaterialGroupLngDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            // Mapper.Instance() returns the mapper configured for the application, so this DAL
            // works against that one shared instance.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_MaterialGroup>("SelectMaterialGroupLngDataMassLoading", obj);
        }

        public DataMassLoading_MaterialGroup SelectUnprocessRecordMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // QueryForObject gives null when no row matches, so callers must check the result.
            return mapper.QueryForObject<DataMassLoading_MaterialGroup>("SelectUnprocessRecordMaterialGroupDataMassLoading", obj);
        }

        public void UpdateMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The affected-row count returned by Update is discarded, so an update that matches no
            // row passes without notice.
            mapper.Update("UpdateMaterialGroupDataMassLoading", obj);
        }

        public void DeleteMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // As with the update, the number of deleted rows is not passed back to the caller.
            mapper.Delete("DeleteMaterialGroupDataMassLoading", obj);
        }
        /// <summary>
        /// SelectMaterialGroupLngByCulture
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<MaterialDescriptionLng> SelectMaterialGroupLngByCulture(MaterialDescriptionLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // These list queries return every matching row, or an empty list when none match,
            // unlike the single-object select below.
            return mapper.QueryForList<MaterialDescriptionLng>("SelectMaterialGroupLngByCulture", obj);
        }

        /// <summary>
        /// SelectMaterialGroupLngByFields
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<MaterialDescriptionLng> SelectMaterialGroupLngByFields(MaterialDescriptionLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MaterialDescriptionLng>("SelectMaterialGroupLngByFields", obj);
        }

        /// <summary>
        /// SelectMaterialGroupLng
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public MaterialDescriptionLng SelectMaterialGroupLng(MaterialDescriptionLng obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialDescriptionLng>("SelectMaterialGroupLng", obj);
        }

    }
}
