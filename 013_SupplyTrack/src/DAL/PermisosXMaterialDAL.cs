/*
 * Data access for PermisosXMaterial records and their DataMassLoading_PermisosXMaterial
 * counterparts through iBATIS mapped statements. The constructor registers statement ids for the
 * inherited GenericDAL insert, select, update and delete paths. The explicit methods below call
 * those same ids directly, so both routes run identical SQL. Each explicit method fills the mapper
 * field from Mapper.Instance() on first use when it is still null.
 */
using SupplyTrack.Objects;
using System.Data.SqlTypes;
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PermisosXMaterialesDAL
    /// </summary>
    public class PermisosXMaterialDAL : GenericDAL<PermisosXMaterial, Int32, PermisosXMaterial>
    {
        #region CONSTRUCTORS ////////////////////////////////////////////////////////////////////////////////////////////

        public PermisosXMaterialDAL()
            : base()
        {
            this.insertString = "InsertPermisosXMaterial";
            this.selectString = "SelectPermisosXMaterial";
            this.updateString = "UpdatePermisosXMaterial";
            // This sets physicalDeleteString, the non-object delete slot. No single-object select
            // or delete statement is registered for this class.
            this.physicalDeleteString = "DeletePermisosXMaterial";

        }

        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////

        public IList<PermisosXMaterial> SelectPermisosXMaterial(PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PermisosXMaterial>("SelectPermisosXMaterial", obj);
        }
        /// <summary>
        /// Returns the value the insert statement yields, unboxed to Int32. A null or non-Int32
        /// result makes the cast throw, so the mapped statement must produce an integer key.
        /// </summary>
        public Int32 InsertPermisosXMaterial(PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (Int32)mapper.Insert("InsertPermisosXMaterial", obj);
        }
        public void DeletePermisosXMaterial(PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePermisosXMaterial", obj);
        }
        public void UpdatePermisosXMaterial(PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePermisosXMaterial", obj);
        }
        /// <summary>
        /// Returns one mass-loading record selected by the filter object, or null when the
        /// statement finds none.
        /// </summary>
        public DataMassLoading_PermisosXMaterial SelectUnprocessedRecord(DataMassLoading_PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_PermisosXMaterial>("SelectUnprocessedRecord", obj);
        }
        public void DeleteDataMassLoading_PermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_PermisosXMaterial", obj);
        }
        public void UpdateDataMassLoading_PermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_PermisosXMaterial", obj);
        }
        public IList<DataMassLoading_PermisosXMaterial> SelectDataMassLoadingPermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_PermisosXMaterial>("SelectDataMassLoadingPermisosXMaterial", obj);
        }
        /// <summary>
        /// Lists the permissions linked to the given prepedimento id, which is passed to the
        /// statement as a bare integer parameter.
        /// </summary>
        public IList<PermisosXMaterial> SelectPermisosXMaterialByIdPrepedimento(int param) {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PermisosXMaterial>("SelectPermisosXMaterialByIdPrepedimento", param);
        }
        /// <summary>
        /// Lists the permissions for one part id. When nothing matches, QueryForList returns an
        /// empty list, not null.
        /// </summary>
        public IList<PermisosXMaterial> SelectPermisosXMaterialByIdParte(Int32 IdParte)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PermisosXMaterial>("SelectPermisosXMaterialByIdParte", IdParte);
        }
    }
}
