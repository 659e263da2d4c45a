/*
 * Runs named iBATIS statements for material groups and for staged mass-loading rows of part
 * groups. The constructor gives the generic base its select, single-object select, insert and
 * update statement names, and the added methods run their own statements. Each method first sets
 * the inherited mapper from Mapper.Instance() if it is still null, then passes its argument as the
 * statement parameter and returns the mapped result without catching errors.
 */
#region Librarys
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Logging;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Collections.Generic;


#endregion

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The base type arguments are MaterialDescription and its finder, so inherited operations work
    /// on those types, not on MaterialGroup.
    /// </summary>
    public class MaterialGroupDAL : GenericDAL<MaterialDescription, Int32, MaterialDescriptionFinder>
    {
       
        public MaterialGroupDAL()
        {
            selectString = "SelectMaterialGroup";
            selectObjectString = "SelectObjectMaterialGroup";
            insertString = "InsertMaterialGroup";
            updateString = "UpdateMaterialGroup";
        }

        /// <summary>
        /// Returns MaterialGroup objects mapped from SelectAllGroups, not the base entity type.
        /// </summary>
        public virtual IList<MaterialGroup> SelectAllGroups(MaterialGroupFinder finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<MaterialGroup> retValue = mapper.QueryForList<MaterialGroup>("SelectAllGroups", finder);
            return retValue;
        }
        public virtual IList<MaterialGroup> SelectGroup(MaterialGroupFinder finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<MaterialGroup> retValue = mapper.QueryForList<MaterialGroup>("SelectGroup", finder);
            return retValue;
        }
        /// <summary>
        /// Takes the same finder as SelectGroup but maps its own statement's rows to
        /// MaterialDescription.
        /// </summary>
        public virtual IList<MaterialDescription> SelectGroup2(MaterialGroupFinder finder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            IList<MaterialDescription> retValue = mapper.QueryForList<MaterialDescription>("SelectGroup2", finder);
            return retValue;
        }

        /// <summary>
        /// The mass-loading methods use the staged row object itself as the statement parameter.
        /// </summary>
        public IList<DataMassLoading_PartsGroup> SelectDataMassLoadingPartsGroup(DataMassLoading_PartsGroup obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_PartsGroup>("SelectDataMassLoadingPartsGroup", obj);
        }

        /// <summary>
        /// Returns one staged row, or null when the statement finds none.
        /// </summary>
        public DataMassLoading_PartsGroup SelectPartsGroupUnprocessedRecord(DataMassLoading_PartsGroup obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_PartsGroup>("SelectPartsGroupUnprocessedRecord", obj);
        }

        public void UpdateDataMassLoading_PartsGroup(DataMassLoading_PartsGroup obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_PartsGroup", obj);
        }

        public void DeleteDataMassLoadingPartsGroup(DataMassLoading_PartsGroup obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoadingPartsGroup", obj);
        }

        /// <summary>
        /// Single lookup through the MaterialDescription finder; null when nothing matches.
        /// </summary>
        public MaterialDescription SelectMaterialGroupById(MaterialDescriptionFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialDescription>("SelectMaterialGroupById", obj);
        }

        /// <summary>
        /// The group id alone is the parameter, and the statement's single value is mapped to bool.
        /// </summary>
        public bool IsPartType(int idGroup)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsPartType", idGroup);
        }

        public IList<MaterialDescription> SelectMaterialGroupByCompany(MaterialDescriptionFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MaterialDescription>("SelectMaterialGroupByCompany", obj);
        }

        /// <summary>
        /// Internal, so it is callable only from within this assembly; the whole group object is
        /// the parameter.
        /// </summary>
        internal bool ExistMaterialGroup(MaterialGroup obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistMaterialGroup", obj);
        }
    }
}
